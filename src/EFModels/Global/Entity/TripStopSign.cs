/*
 * Symbol with an optional note on one trip stop; unlike TripSign, Symbol is declared non-nullable
 * here.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TripStopSign
{
    public Guid TripStopSignId { get; set; }

    public Guid TripStopId { get; set; }

    public string Symbol { get; set; } = null!;

    public string? Note { get; set; }

    public virtual TripStop TripStop { get; set; } = null!;
}
