/*
 * Data holder pairing textual details of a support request with raw byte data.
 */
namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

public class SupportRequest
{
  public string Affected { get; set; }

  public string Occurence { get; set; }

  public byte[] RawData { get; set; }

  public string Reason { get; set; }
}
