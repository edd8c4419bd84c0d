/*
 * Stop built on one TransportPoint, optionally placed in a SubZone and typed by a byte StopType.
 * It links to line directions through LineStop, to special prices at either end, to tpl_TripStop
 * rows and to StopGroup.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Stop
{
    public Guid StopId { get; set; }

    public Guid? SubZoneId { get; set; }

    public byte? StopTypeId { get; set; }

    /// <summary>
    /// OnDemand and Seasonal are non-null bools, so both default to false on a new Stop.
    /// </summary>
    public bool OnDemand { get; set; }

    public bool Seasonal { get; set; }

    public Guid TransportPointId { get; set; }

    public virtual ICollection<LineStop> LineStop { get; set; } = new List<LineStop>();

    public virtual ICollection<SpecialPrice> SpecialPriceStopFromNavigation { get; set; } = new List<SpecialPrice>();

    public virtual ICollection<SpecialPrice> SpecialPriceStopToNavigation { get; set; } = new List<SpecialPrice>();

    public virtual StopType? StopType { get; set; }

    public virtual SubZone? SubZone { get; set; }

    public virtual TransportPoint TransportPoint { get; set; } = null!;

    public virtual ICollection<tpl_TripStop> tpl_TripStop { get; set; } = new List<tpl_TripStop>();

    /// <summary>
    /// Neither Stop nor StopGroup holds a key to the other, and each exposes a collection of the
    /// other, which makes this a many-to-many link.
    /// </summary>
    public virtual ICollection<StopGroup> StopGroup { get; set; } = new List<StopGroup>();
}
