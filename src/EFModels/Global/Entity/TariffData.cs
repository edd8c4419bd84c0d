/*
 * Groups one batch of tariff records for an agency over a ValidFrom to ValidTo window. Price
 * lists, tariff groups, tariff validities, zone routes, zone unit counts and common properties all
 * point back to it through their TariffDataId.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TariffData
{
    public Guid TariffDataId { get; set; }

    public Guid AgencyId { get; set; }

    public int AgencyNumber { get; set; }

    public DateTime Created { get; set; }

    public int BatchNumber { get; set; }

    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }

    /// <summary>
    /// Set to null! only to satisfy nullable analysis; it stays null until EF Core loads or assigns
    /// the related Agency.
    /// </summary>
    public virtual Agency Agency { get; set; } = null!;

    public virtual ICollection<CommonProperty> CommonProperty { get; set; } = new List<CommonProperty>();

    public virtual ICollection<PriceList> PriceList { get; set; } = new List<PriceList>();

    public virtual ICollection<TariffGroup> TariffGroup { get; set; } = new List<TariffGroup>();

    public virtual ICollection<TariffValidity> TariffValidity { get; set; } = new List<TariffValidity>();

    public virtual ICollection<ZoneRoute> ZoneRoute { get; set; } = new List<ZoneRoute>();

    public virtual ICollection<ZoneUnitCount> ZoneUnitCount { get; set; } = new List<ZoneUnitCount>();
}
