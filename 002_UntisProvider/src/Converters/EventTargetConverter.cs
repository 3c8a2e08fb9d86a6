using AutoMapper;
using Enbrea.Untis.Gpu;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Converters;

public class EventTargetConverter : ITypeConverter<GpuAbsenceType, EventTarget>
{
    /// <summary>
    /// Only class, room and teacher absences have a portal target; any other absence type maps to
    /// EventTarget.Unknown.
    /// </summary>
    public EventTarget Convert(GpuAbsenceType source, EventTarget destination, ResolutionContext context) =>
        source switch
        {
            GpuAbsenceType.Class => EventTarget.Class,
            GpuAbsenceType.Room => EventTarget.Room,
            GpuAbsenceType.Teacher => EventTarget.Teacher,
            _ => EventTarget.Unknown
        };
}
