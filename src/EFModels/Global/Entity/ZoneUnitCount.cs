/*
 * Stores an integer UnitCount for a from-zone and to-zone pair within one TariffData batch, with
 * each zone held both as a Guid key and as an int number.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class ZoneUnitCount
{
    public Guid ZoneUnitCountId { get; set; }

    public Guid TariffDataId { get; set; }

    public Guid ZoneFromId { get; set; }

    public int ZoneFrom { get; set; }

    public Guid ZoneToId { get; set; }

    public int ZoneTo { get; set; }

    public int UnitCount { get; set; }

    public virtual TariffData TariffData { get; set; } = null!;

    public virtual Zone ZoneFromNavigation { get; set; } = null!;

    public virtual Zone ZoneToNavigation { get; set; } = null!;
}
