/*
 * Unpacks the decimal-digit integers used in Untis XML into dates, clock times and weekdays.
 */
namespace UntisProvider.Xml;

public static class UntisConvertExtensions
{
    public static DateOnly AsUntisDate(this int date)
    {
        // Read as yyyyMMdd: 20240915 gives 2024-09-15; an impossible month or day makes DateOnly
        // throw.
        var day = date % 100;
        var month = (date / 100) % 100;
        var year = date / 10000;
        return new DateOnly(year, month, day);
    }

    public static DateTime AsUntisTime(this int time)
    {
        var today = DateTime.Today;
        int second, minute, hour; // web untis is a total mess
        // From 2400 up the value is read as HHmmss (143005 is 14:30:05), below it as HHmm (745 is
        // 07:45); the date part is always today.
        if (time >= 2400)
        {
            second = time % 100;
            minute = (time / 100) % 100;
            hour = (time / 10000);
            return new DateTime(today.Year, today.Month, today.Day, hour, minute, second);
        }

        minute = time % 100;
        hour = (time / 100) % 100;
        return new DateTime(today.Year, today.Month, today.Day, hour, minute, 0);
    }

    public static DayOfWeek AsUntisDay(this int day)
    {
        // Untis counts days 1 to 7 from Monday; 7 and any unknown value become Sunday.
        return day switch
        {
            1 => DayOfWeek.Monday,
            2 => DayOfWeek.Tuesday,
            3 => DayOfWeek.Wednesday,
            4 => DayOfWeek.Thursday,
            5 => DayOfWeek.Friday,
            6 => DayOfWeek.Saturday,
            _ => DayOfWeek.Sunday,
        };
    }
}
