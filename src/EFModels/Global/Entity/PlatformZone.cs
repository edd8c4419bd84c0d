/*
 * Link row joining one Platform to one Zone, with its own Guid key.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class PlatformZone
{
    public Guid PlatformZoneId { get; set; }

    public Guid PlatformId { get; set; }

    public Guid ZoneId { get; set; }

    public virtual Platform Platform { get; set; } = null!;

    public virtual Zone Zone { get; set; } = null!;
}
