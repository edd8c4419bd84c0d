/*
 * Numbered agency zone, optionally inside a network, with its sub-zones, tariff areas and platform
 * links. Zone routes and unit counts reference a zone as origin or as destination through separate
 * keys, so each of those has a From and a To collection here.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class Zone
{
    public Guid ZoneId { get; set; }

    public int Number { get; set; }

    public string? Name { get; set; }

    /// <summary>
    /// An int here, unlike the string ExternalKey on TransportPoint and Trip.
    /// </summary>
    public int ExternalKey { get; set; }

    public Guid AgencyId { get; set; }

    public int? NetworkId { get; set; }

    public virtual Agency Agency { get; set; } = null!;

    public virtual Network? Network { get; set; }

    public virtual ICollection<PlatformZone> PlatformZone { get; set; } = new List<PlatformZone>();

    public virtual ICollection<SubZone> SubZone { get; set; } = new List<SubZone>();

    public virtual ICollection<TariffArea> TariffArea { get; set; } = new List<TariffArea>();

    public virtual ICollection<ZoneRouteZone> ZoneRouteZone { get; set; } = new List<ZoneRouteZone>();

    public virtual ICollection<ZoneRoute> ZoneRouteZoneFromNavigation { get; set; } = new List<ZoneRoute>();

    public virtual ICollection<ZoneRoute> ZoneRouteZoneToNavigation { get; set; } = new List<ZoneRoute>();

    public virtual ICollection<ZoneUnitCount> ZoneUnitCountZoneFromNavigation { get; set; } = new List<ZoneUnitCount>();

    public virtual ICollection<ZoneUnitCount> ZoneUnitCountZoneToNavigation { get; set; } = new List<ZoneUnitCount>();
}
