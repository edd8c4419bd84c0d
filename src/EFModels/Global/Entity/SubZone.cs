/*
 * Numbered subdivision of one Zone, holding Stop rows and acting as either end of ZoneRoute rows
 * through two separate collections.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class SubZone
{
    public Guid SubZoneId { get; set; }

    public Guid ZoneId { get; set; }

    public int Number { get; set; }

    public string Name { get; set; } = null!;

    public int ExternalKey { get; set; }

    public virtual ICollection<Stop> Stop { get; set; } = new List<Stop>();

    /// <summary>
    /// The From and To collections are distinct, so a route starting here appears only in the first
    /// and one ending here only in the second.
    /// </summary>
    public virtual ICollection<ZoneRoute> ZoneRouteSubZoneFromNavigation { get; set; } = new List<ZoneRoute>();

    public virtual ICollection<ZoneRoute> ZoneRouteSubZoneToNavigation { get; set; } = new List<ZoneRoute>();

    public virtual Zone Zone { get; set; } = null!;
}
