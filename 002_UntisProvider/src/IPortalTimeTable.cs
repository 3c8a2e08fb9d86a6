/*
 * RestEase client for the portal timetable API; both Send overloads post a body with the same
 * fixed Authorization and User-Agent headers.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using RestEase;

namespace UntisProvider;

[Header("Authorization", "ApiKey")]
[Header("User-Agent", "TimeTableProvider")]
public interface IPortalTimeTable
{
    [Post("classRegister/timeTable")]
    public Task Send([Body] PlannedPeriod plannedPeriod);

    [Post("classRegister/timeTable/support")]
    public Task Send([Body] SupportRequest supportRequest);
}
