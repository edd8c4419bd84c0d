/*
 * Integer Time for one day of the week within one tariff area, keyed by DayOfWeekId and
 * TariffAreaId.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class ValidityTime
{
    public Guid ValidityTimeId { get; set; }

    public int DayOfWeekId { get; set; }

    public Guid TariffAreaId { get; set; }

    public int Time { get; set; }

    public virtual TariffArea TariffArea { get; set; } = null!;
}
