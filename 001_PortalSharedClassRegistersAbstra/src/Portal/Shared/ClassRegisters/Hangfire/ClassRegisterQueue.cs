/*
 * Shared queue name; as a const, referencing code embeds its value when compiled.
 */
namespace Portal.Shared.ClassRegisters.Hangfire;

public static class ClassRegisterQueue
{
  public const string Name = "classregister";
}
