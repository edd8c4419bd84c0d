/*
 * Places one Stop on one LineDirection and carries the TripStop rows for that placement. StopOrder
 * and TariffGroupNumber are nullable, so order and tariff group may be absent.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class LineStop
{
    public Guid LineStopId { get; set; }

    public Guid LineDirectionId { get; set; }

    public Guid StopId { get; set; }

    public int? StopOrder { get; set; }

    public int? TariffGroupNumber { get; set; }

    public virtual LineDirection LineDirection { get; set; } = null!;

    public virtual Stop Stop { get; set; } = null!;

    public virtual ICollection<TripStop> TripStop { get; set; } = new List<TripStop>();
}
