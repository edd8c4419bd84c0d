/*
 * Priced route between two zones and their sub-zones in one TariffData batch under a price list.
 * It keeps both a Guid key and an int number for each end, and lists the zones it passes in
 * ZoneRouteZone.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class ZoneRoute
{
    public Guid ZoneRouteId { get; set; }

    public Guid TariffDataId { get; set; }

    public Guid PriceListId { get; set; }

    public int PriceListNumber { get; set; }

    public Guid ZoneToId { get; set; }

    /// <summary>
    /// Int number kept beside ZoneToId; only the Guid backs the navigation, so changing one does
    /// not update the other, and the same holds for the From and sub-zone pairs.
    /// </summary>
    public int ZoneTo { get; set; }

    public Guid ZoneFromId { get; set; }

    public int ZoneFrom { get; set; }

    public Guid SubZoneFromId { get; set; }

    public int SubZoneFrom { get; set; }

    public Guid SubZoneToId { get; set; }

    public int SubZoneTo { get; set; }

    public int Number { get; set; }

    public string Name { get; set; } = null!;

    /// <summary>
    /// Nullable string held apart from the ZoneRouteZone collection; the two are stored separately.
    /// </summary>
    public string? ZoneList { get; set; }

    public virtual PriceList PriceList { get; set; } = null!;

    public virtual SubZone SubZoneFromNavigation { get; set; } = null!;

    public virtual SubZone SubZoneToNavigation { get; set; } = null!;

    public virtual TariffData TariffData { get; set; } = null!;

    public virtual Zone ZoneFromNavigation { get; set; } = null!;

    public virtual Zone ZoneToNavigation { get; set; } = null!;

    public virtual ICollection<ZoneRouteZone> ZoneRouteZone { get; set; } = new List<ZoneRouteZone>();
}
