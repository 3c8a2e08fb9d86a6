/*
 * Turns a combined set of export substitution flags into one portal substitution motive, which is
 * itself OR-combined from the mapped flags. Cancellation outranks every other flag, and the
 * remaining flags are split apart and mapped one by one.
 */
using AutoMapper;
using Enbrea.Untis.Gpu;
using EnumsNET;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Converters;

public class SubstitionMotiveConverter : ITypeConverter<GpuSubstitutionFlags, SubstitutionMotive>
{
    public SubstitutionMotive Convert(GpuSubstitutionFlags source, SubstitutionMotive destination, ResolutionContext context)
    {
        // No flags at all means the export gave no reason, reported as Unknown.
        if (source == GpuSubstitutionFlags.None)
        {
            return SubstitutionMotive.Unknown;
        }

        // Cancellation wins outright: Cancellation | Sickness yields just Cancellation, and the
        // other reasons are dropped.
        if (source.HasFlag(GpuSubstitutionFlags.Cancellation))
        {
            return SubstitutionMotive.Cancellation;
        }

        // GetFlags splits the value into single flags, and each flag is mapped, with the results
        // OR-ed together starting from Unknown. For example, Work | Sickness gives WorkplaceChange
        // | Sickness, and Duty | Conference collapses to OtherEvents alone because both map to it.
        return source
            .GetFlags()
            .Select(Convert)
            .Aggregate(SubstitutionMotive.Unknown, (a, v) => a | v, a => a);
    }

    /// <summary>
    /// Maps a single flag; flags without a portal equivalent contribute Unknown, which leaves the
    /// OR-ed result unchanged.
    /// </summary>
    private SubstitutionMotive Convert(GpuSubstitutionFlags source) => source switch
    {
        GpuSubstitutionFlags.None => SubstitutionMotive.Unknown,
        GpuSubstitutionFlags.Work => SubstitutionMotive.WorkplaceChange,
        GpuSubstitutionFlags.Duty => SubstitutionMotive.OtherEvents,
        GpuSubstitutionFlags.Meeting => SubstitutionMotive.Meeting,
        GpuSubstitutionFlags.Miscellaneous => SubstitutionMotive.OtherEvents,
        GpuSubstitutionFlags.Holiday => SubstitutionMotive.Holiday,
        GpuSubstitutionFlags.Sickness => SubstitutionMotive.Sickness,
        GpuSubstitutionFlags.Conference => SubstitutionMotive.OtherEvents,
        GpuSubstitutionFlags.WorkSection => SubstitutionMotive.RoomExchange,
        GpuSubstitutionFlags.Excursions => SubstitutionMotive.ExcursionsProjectsCompetitions,
        _ => SubstitutionMotive.Unknown
    };
}
