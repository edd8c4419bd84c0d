/*
 * One call of a trip at a line stop, with arrival and departure times, an optional platform,
 * distances, a Passing byte and the signs at that call.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TripStop
{
    public Guid TripStopId { get; set; }

    public Guid TripId { get; set; }

    public Guid LineStopId { get; set; }

    public Guid? PlatformId { get; set; }

    /// <summary>
    /// TimeOnly carries no date and only spans 00:00 to just before 24:00, so a time after midnight
    /// is a small value and cannot by itself be ordered after earlier calls.
    /// </summary>
    public TimeOnly Arrival { get; set; }

    public TimeOnly Departure { get; set; }

    /// <summary>
    /// As a short, each distance is capped at 32767.
    /// </summary>
    public short Distance { get; set; }

    public short TariffDistance { get; set; }

    public byte Passing { get; set; }

    public virtual LineStop LineStop { get; set; } = null!;

    public virtual Platform? Platform { get; set; }

    public virtual Trip Trip { get; set; } = null!;

    public virtual ICollection<TripStopSign> TripStopSign { get; set; } = new List<TripStopSign>();
}
