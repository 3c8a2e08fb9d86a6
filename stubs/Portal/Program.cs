// Stand-in for the school portal's REST API, a server that can't be had here. It listens on the
// address in appsettings.json, checks "Authorization: ApiKey <key>" against its ApiKey, stores each
// accepted request as JSON in its StorageFolder (support raw data also as a .zip beside it) and
// prints one line a request.
using System.Text.Json;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

var app = WebApplication.CreateBuilder(args).Build();
var apiKey = app.Configuration["ApiKey"];
var storage = Directory.CreateDirectory(app.Configuration["StorageFolder"] ?? "received").FullName;

app.MapPost("classRegister/timeTable", (HttpRequest request) => Receive<PlannedPeriod>(request, "timeTable", (period, _) =>
    $"{period.TimeTable.Count} slots, {period.Lessons.Count} lessons, {period.Holidays.Count} holidays, " +
    $"{period.Rooms.Count} rooms, {period.Teachers.Count} teachers, {period.Courses.Count} courses, " +
    $"{period.Classes.Count} classes, {period.Substitutions.Count} substitutions, {period.Events.Count} events, " +
    $"{period.Supervisions.Count} supervisions"));

app.MapPost("classRegister/timeTable/support", (HttpRequest request) => Receive<SupportRequest>(request, "support",
    (support, file) =>
    {
        File.WriteAllBytes(file + ".zip", support.RawData ?? []);
        return $"{support.RawData?.Length ?? 0} bytes of raw data";
    }));

app.Run();

async Task<IResult> Receive<T>(HttpRequest request, string name, Func<T, string, string> handle)
{
    if (request.Headers.Authorization.ToString() != $"ApiKey {apiKey}")
    {
        return Results.Json(new { message = "The api key is missing or wrong." }, statusCode: 401);
    }

    T? body;
    try
    {
        body = await request.ReadFromJsonAsync<T>();
    }
    catch (Exception exception) when (exception is JsonException or InvalidOperationException)
    {
        body = default;
    }

    if (body is null)
    {
        return Results.Json(new { message = $"The body is no {typeof(T).Name}." }, statusCode: 400);
    }

    var file = Path.Combine(storage, $"{name}-{DateTime.Now:yyyyMMdd-HHmmss-fff}");
    await File.WriteAllTextAsync(file + ".json", JsonSerializer.Serialize(body));
    Console.WriteLine($"{request.Path} {request.Headers.UserAgent}: {handle(body, file)}");
    return Results.Ok();
}
