/*
 * Platform identified by a string Number within one TransportPoint, taking part in zones through
 * PlatformZone, in TripStop rows, and in StopShape rows from either side.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Platform
{
    public Guid PlatformId { get; set; }

    public string Number { get; set; } = null!;

    public Guid TransportPointId { get; set; }

    public virtual ICollection<PlatformZone> PlatformZone { get; set; } = new List<PlatformZone>();

    /// <summary>
    /// The two StopShape collections separate shapes whose PlatformFromId is this platform from
    /// those whose PlatformToId is.
    /// </summary>
    public virtual ICollection<StopShape> StopShapePlatformFrom { get; set; } = new List<StopShape>();

    public virtual ICollection<StopShape> StopShapePlatformTo { get; set; } = new List<StopShape>();

    public virtual TransportPoint TransportPoint { get; set; } = null!;

    public virtual ICollection<TripStop> TripStop { get; set; } = new List<TripStop>();
}
