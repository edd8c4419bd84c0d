/*
 * Join row recording one zone that a zone route passes through, linking ZoneRouteId to ZoneId.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class ZoneRouteZone
{
    public Guid ZoneRouteZoneId { get; set; }

    public Guid ZoneRouteId { get; set; }

    public Guid ZoneId { get; set; }

    public virtual Zone Zone { get; set; } = null!;

    public virtual ZoneRoute ZoneRoute { get; set; } = null!;
}
