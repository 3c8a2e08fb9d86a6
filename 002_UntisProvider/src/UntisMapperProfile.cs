/*
 * Translates Untis records read from GPU exports and XML into the portal's time-table DTOs using
 * AutoMapper. Room, teacher, subject, lesson and substitution IDs go through
 * UntisPrefix.AddIfNeeded with a type-specific prefix, while initials keep the raw short name.
 * Substitution motives are first converted from flags by a custom converter, then adjusted from
 * the substitution type in an after-map step. Supervision mapping checks each entry against a time
 * table that the caller must pass in the mapping context under the key "timeTable". CreateMapper
 * builds a ready mapper from this profile.
 */
using AutoMapper;
using Enbrea.Untis.Gpu;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using UntisProvider.UntisFixes;
using UntisProvider.Xml;

namespace UntisProvider
{
    /// <summary>
    /// Provides profiles that are used by the AutoMapper mapping library.
    /// </summary>
    public class UntisMapperProfile : Profile
    {
        /// <summary>
        /// Instantiates a new <see cref="UntisMapperProfile"/>.
        /// </summary>
        public UntisMapperProfile()
        {
            // The same ShortName feeds two members: Id gets the room prefix and Initials keeps the
            // unprefixed value.
            CreateMap<GpuRoom, Room>()
                .ForMember(room => room.Id, conf => conf.MapFrom(room => UntisPrefix.AddIfNeeded(UntisPrefix.Room, room.ShortName)))
                .ForMember(room => room.Name, conf => conf.MapFrom(room => room.LongName))
                .ForMember(room => room.Initials, conf => conf.MapFrom(room => room.ShortName));

            CreateMap<GpuTeacherAix, Teacher>()
                .ForMember(teacher => teacher.Id, conf => conf.MapFrom(teacher => UntisPrefix.AddIfNeeded(UntisPrefix.Teacher, teacher.ShortName)))
                .ForMember(teacher => teacher.MailAddress, conf => conf.MapFrom(teacher => teacher.Email))
                .ForMember(teacher => teacher.Initials, conf => conf.MapFrom(teacher => teacher.ShortName));

            CreateMap<GpuSubject, Course>()
                .ForMember(subject => subject.Id, conf => conf.MapFrom(subject => UntisPrefix.AddIfNeeded(UntisPrefix.Subject, subject.ShortName)))
                .ForMember(subject => subject.Name, conf => conf.MapFrom(subject => subject.LongName))
                .ForMember(subject => subject.Initials, conf => conf.MapFrom(subject => subject.ShortName));

            // No member is configured here, so AutoMapper matches same-named members by convention
            // and no prefix is added.
            CreateMap<GpuClassAix, Class>();

            // Unlike rooms, teachers and subjects, the holiday Id is the raw ShortName with no
            // prefix.
            CreateMap<GpuHoliday, Holiday>()
                .ForMember(holiday => holiday.Id, conf => conf.MapFrom(holiday => holiday.ShortName))
                .ForMember(holiday => holiday.Name, conf => conf.MapFrom(holiday => holiday.LongName))
                .ForMember(holiday => holiday.Start, conf => conf.MapFrom(holiday => holiday.From))
                .ForMember(holiday => holiday.End, conf => conf.MapFrom(holiday => holiday.To));

            CreateMap<GpuSubstitutionAix, Substitution>()
                .ForMember(subst => subst.LessonId, conf => conf.MapFrom(subst => UntisPrefix.AddIfNeeded(UntisPrefix.Lesson, subst.LessonId)))
                .ForMember(subst => subst.AbsentTeacherId, conf => conf.MapFrom(subst => UntisPrefix.AddIfNeeded(UntisPrefix.Teacher, subst.AbsentTeacher)))
                .ForMember(subst => subst.TeacherId, conf => conf.MapFrom(subst => UntisPrefix.AddIfNeeded(UntisPrefix.Teacher, subst.StandInTeacher)))
                .ForMember(subst => subst.ClassNames, conf => conf.MapFrom(subst => subst.StandInSchoolClasses.Concat(subst.SchoolClasses).Distinct()))
                .ForMember(subst => subst.ReplaceLesson, conf => conf.MapFrom(subst => UntisPrefix.AddIfNeeded(UntisPrefix.Subject, subst.StandInSubject)))
                .ForMember(subst => subst.RoomId, conf => conf.MapFrom(subst => UntisPrefix.AddIfNeeded(UntisPrefix.Room, subst.StandInRoom)))
                .ForMember(subst => subst.Motive, conf => conf.MapFrom(subst => subst.Flags))
                .AfterMap(RepairMotiveIfNeeded);

            // This converter is what the Motive member above uses to turn GpuSubstitutionFlags
            // into SubstitutionMotive.
            CreateMap<GpuSubstitutionFlags, SubstitutionMotive>()
                .ConvertUsing<Converters.SubstitionMotiveConverter>();

            // Description joins Reason and Text through Combine, so a blank part adds no extra
            // space; Reason "Ill" with Text null gives "Ill". Target is converted by the
            // EventTargetConverter registered below.
            CreateMap<GpuAbsence, Event>()
                .ForMember(absence => absence.Target, conf => conf.MapFrom(absence => absence.Type))
                .ForMember(absence => absence.TargetName, conf => conf.MapFrom(absence => absence.ShortName))
                .ForMember(absence => absence.Description, conf => conf.MapFrom(absence => Combine(absence.Reason, absence.Text)))
                .ForMember(absence => absence.StartDate, conf => conf.MapFrom(absence => absence.StartDate))
                .ForMember(absence => absence.StartTimeSlot, conf => conf.MapFrom(absence => absence.FirstTimeSlot))
                .ForMember(absence => absence.EndDate, conf => conf.MapFrom(absence => absence.EndDate))
                .ForMember(absence => absence.EndTimeSlot, conf => conf.MapFrom(absence => absence.LastTimeSlot));

            CreateMap<GpuAbsenceType, EventTarget>()
                .ConvertUsing<Converters.EventTargetConverter>();

            // The result is midnight of that day with DateTimeKind.Unspecified. AutoMapper applies
            // this to any DateOnly source member mapped onto a DateTime destination.
            CreateMap<DateOnly, DateTime>()
                .ConvertUsing(dateOnly => new DateTime(dateOnly.Year, dateOnly.Month, dateOnly.Day));

            // Id is not configured, so it comes from convention; the start and end values are
            // parsed by the AsUntisDate extension.
            CreateMap<XmlHoliday, Holiday>()
                .ForMember(holiday => holiday.Name, conf => conf.MapFrom(holiday => holiday.Longname))
                .ForMember(holiday => holiday.Start, conf => conf.MapFrom(holiday => holiday.Starttime.AsUntisDate()))
                .ForMember(holiday => holiday.End, conf => conf.MapFrom(holiday => holiday.Endtime.AsUntisDate()));

            // Name falls back through HandleUntisTimeTableNamingBug when the XML slot has no
            // label.
            CreateMap<XmlTimegridSlot, TimeTableSlot>()
                .ForMember(slot => slot.Day, conf => conf.MapFrom(slot => slot.Day.AsUntisDay()))
                .ForMember(slot => slot.Name, conf => conf.MapFrom(slot => HandleUntisTimeTableNamingBug(slot)))
                .ForMember(slot => slot.Start, conf => conf.MapFrom(slot => slot.Starttime.AsUntisTime()))
                .ForMember(slot => slot.End, conf => conf.MapFrom(slot => slot.Endtime.AsUntisTime()));

            // Class, room and subject IDs are copied as they are into name-like members, without
            // any UntisPrefix handling.
            CreateMap<UntisCalendarEntry, Lesson>()
                .ForMember(lesson => lesson.ClassNames, conf => conf.MapFrom(entry => entry.ClassIds))
                .ForMember(lesson => lesson.Room, conf => conf.MapFrom(entry => entry.RoomId))
                .ForMember(lesson => lesson.Subject, conf => conf.MapFrom(entry => entry.SubjectId))
                .ForMember(lesson => lesson.Teacher, conf => conf.MapFrom(entry => entry.TeacherShortName));

            CreateMap<GpuSupervision, Supervision>()
                .ForMember(supervision => supervision.Location, conf => conf.MapFrom(supervision => supervision.Corridor))
                .AfterMap((untisSupervision, _, context) =>
                {
                    // The caller must supply this collection through the mapping options' Items.
                    // The cast fails if a value of another type is stored under this key.
                    var timeTable = (IReadOnlyCollection<TimeTableSlot>)context.Items["timeTable"];

                    // A slot matches only on Period equality with the supervision's TimeSlot. If
                    // no slot matches, the exception aborts the whole Map call rather than
                    // skipping the entry.
                    if (timeTable.FirstOrDefault(slot => slot.Period == untisSupervision.TimeSlot) == null)
                    {
                        throw new InvalidOperationException(PrepareSupervisionUnknownTimeSlotErrorMessage(untisSupervision, timeTable));
                    }
                });
        }

        /// <summary>
        /// Create a new mapper instance with a <see cref="UntisMapperProfile"/>.
        /// </summary>
        /// <returns>The new mapper instance.</returns>
        public static IMapper CreateMapper()
        {
            // Each call builds a new MapperConfiguration holding only this profile, so callers
            // that map often can keep and reuse the returned mapper.
            return new MapperConfiguration(config => config.AddProfile<UntisMapperProfile>()).CreateMapper();
        }

        /// <summary>
        /// Repair a substitution's motive in case nothing meaningful has been provided by Untis.
        /// </summary>
        /// <param name="src">The source substitution provided by Untis.</param>
        /// <param name="dest">The destination substitution, which is the result of the mapping source => target.</param>
        public static void RepairMotiveIfNeeded(GpuSubstitutionAix src, Substitution dest)
        {
            // A null Type becomes the enum's default value, which lands in the discard arm unless
            // that value is one of the listed cases. Any unlisted type maps to Cancellation.
            var situation = src.Type.GetValueOrDefault() switch
            {
                GpuSubstitutionType.MissingAbsence => SubstitutionMotive.Absence,
                GpuSubstitutionType.FormalOfficialWork => SubstitutionMotive.School,
                GpuSubstitutionType.Duty => SubstitutionMotive.Studies,
                GpuSubstitutionType.Pregnancy => SubstitutionMotive.Studies,
                GpuSubstitutionType.Preparatory => SubstitutionMotive.Courses,
                GpuSubstitutionType.PreparatoryFebruary => SubstitutionMotive.Courses,
                GpuSubstitutionType.PreparatoryAugust => SubstitutionMotive.Cancellation,
                GpuSubstitutionType.OfficialWork => SubstitutionMotive.Training,
                GpuSubstitutionType.Recreation => SubstitutionMotive.Home,
                GpuSubstitutionType.Seminar => SubstitutionMotive.Reserve,
                GpuSubstitutionType.Overtime => SubstitutionMotive.Studies,
                GpuSubstitutionType.Excursion => SubstitutionMotive.Studies,
                _ => SubstitutionMotive.Cancellation,
            };

            // Cancellation from the flag conversion is treated as "no meaningful motive" and is
            // replaced outright; any other motive is combined bitwise. For example, Absence with
            // Type Seminar gives Absence | Reserve, while Cancellation with an unlisted Type stays
            // Cancellation.
            dest.Motive = dest.Motive == SubstitutionMotive.Cancellation
                ? situation
                : dest.Motive | situation;
        }

        /// <summary>
        /// Combine some strings.
        /// </summary>
        /// <param name="elements">The <see cref="string"/>s that should be combined.</param>
        /// <returns>The combined <see cref="string"/>s.</returns>
        private static string Combine(params string[] elements)
        {
            // Null, empty and whitespace-only elements are dropped before joining. If every
            // element is blank, the result is an empty string.
            return string.Join(" ", elements.Where(element => !string.IsNullOrWhiteSpace(element)));
        }

        /// <summary>
        /// Some Untis installations can't name the first time slot '0'
        /// </summary>
        /// <param name="slot">Untis name for a TimeTableSlot.</param>
        /// <returns>A common name for a TimeTableSlot.</returns>
        private static string? HandleUntisTimeTableNamingBug(XmlTimegridSlot slot)
        {
            // A non-null Label always wins, even an empty one. Without a label, period 1 is named
            // "0" and every other period gets null; for example, Label null with Period 3 yields
            // null.
            return slot.Label ?? (slot.Period == 1 ? "0" : null);
        }

        /// <summary>
        /// Prepares an error message for an unknown supervision time slot.
        /// </summary>
        /// <param name="untisSupervision">A supervision provided by untis.</param>
        /// <param name="timeTable">A list of all possible time table slots.</param>
        /// <returns>An error message as text.</returns>
        private static string PrepareSupervisionUnknownTimeSlotErrorMessage(GpuSupervision untisSupervision, IReadOnlyCollection<TimeTableSlot> timeTable)
        {
            // Arguments are passed in this order: corridor, day, teacher, requested time slot,
            // then a comma-separated list of known slots. Each entry in that list looks like 1 =>
            // "0", with duplicate entries removed, so the resource text must use placeholders that
            // match this order.
            return string.Format(Properties.Resources.SupervisionUnknownTimeSlot,
                untisSupervision.Corridor,
                untisSupervision.Day,
                untisSupervision.Teacher,
                untisSupervision.TimeSlot,
                string.Join(", ", timeTable.Select(slot => $"{slot.Period} => \"{slot.Name}\"").Distinct()));
        }
    }
}
