/*
 * Carries one dated lesson occurrence (teacher, classes, subject, room, colour, start and end
 * times) and a readable one-line summary.
 */
namespace UntisProvider.Xml;

public class UntisCalendarEntry
{
    public string LessonId { get; set; }

    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    public string TeacherShortName { get; set; }

    public string TeacherMail { get; set; }

    public IEnumerable<string> ClassIds { get; set; }

    public IEnumerable<string> ClassNames { get; set; }

    public string SubjectId { get; set; }

    public string SubjectName { get; set; }

    public string RoomId { get; set; }

    public string RoomName { get; set; }

    public string Color { get; set; }

    public override string ToString()
    {
        // ClassNames must be set, since string.Join throws on a null sequence; only StartDate's
        // date is printed, so EndDate adds its time alone.
        return $"{TeacherShortName}, {TeacherMail}: {SubjectName} for {string.Join(", ", ClassNames)} in {RoomName} on {StartDate.ToShortDateString()} from {StartDate.ToShortTimeString()} to {EndDate.ToShortTimeString()}";
    }
}
