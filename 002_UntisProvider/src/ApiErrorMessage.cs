using System.Text.Json.Serialization;

namespace UntisProvider;

/// <summary>
/// Maps a JSON error body with a single "message" field.
/// </summary>
internal class ApiErrorMessage
{
    /// <summary>
    ///     Gets or sets the error message.
    /// </summary>
    [JsonPropertyName("message")]
    public string? Message { get; set; }
}
