using AutoMapper;
using Enbrea.Untis.Gpu;
using EnumsNET;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Converters;

public class SubstitionMotiveConverter : ITypeConverter<GpuSubstitutionFlags, SubstitutionMotive>
{
    public SubstitutionMotive Convert(GpuSubstitutionFlags source, SubstitutionMotive destination, ResolutionContext context)
    {
        // No flags at all means the export gave no reason, reported as Undefined rather than as an
        // empty combination.
        if (source == GpuSubstitutionFlags.None)
        {
            return SubstitutionMotive.Undefined;
        }

        // A cancellation wins over every other flag set with it, so a cancelled substitution never
        // carries other motives.
        if (source.HasFlag(GpuSubstitutionFlags.Cancellation))
        {
            return SubstitutionMotive.Canceled;
        }

        // Each set flag is mapped on its own and the results are OR-ed, e.g. Sickness|Meeting
        // gives Sickness|Meeting. Duty, Miscellaneous and Conference all collapse to OtherEvents.
        return source
            .GetFlags()
            .Select(Convert)
            .Aggregate(SubstitutionMotive.None, (a, v) => a | v, a => a);
    }

    /// <summary>
    /// Maps a single flag; flags without a portal equivalent contribute None, which leaves the
    /// OR-ed result unchanged.
    /// </summary>
    private SubstitutionMotive Convert(GpuSubstitutionFlags source) => source switch
    {
        GpuSubstitutionFlags.None => SubstitutionMotive.Undefined,
        GpuSubstitutionFlags.Work => SubstitutionMotive.WorkplaceChange,
        GpuSubstitutionFlags.Duty => SubstitutionMotive.OtherEvents,
        GpuSubstitutionFlags.Meeting => SubstitutionMotive.Meeting,
        GpuSubstitutionFlags.Miscellaneous => SubstitutionMotive.OtherEvents,
        GpuSubstitutionFlags.Holiday => SubstitutionMotive.Holiday,
        GpuSubstitutionFlags.Sickness => SubstitutionMotive.Sickness,
        GpuSubstitutionFlags.Conference => SubstitutionMotive.OtherEvents,
        GpuSubstitutionFlags.WorkSection => SubstitutionMotive.RoomChange,
        GpuSubstitutionFlags.Excursions => SubstitutionMotive.ExcursionsProjectsCompetitions,
        _ => SubstitutionMotive.None
    };
}
