/*
 * Decimal price for one TariffArea within one PriceTable. The area is held both as its Guid key
 * and as the separate int TariffAreaNumber.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class TariffAreaPrice
{
    public Guid TariffAreaPriceId { get; set; }

    public int TariffAreaNumber { get; set; }

    public Guid PriceTableId { get; set; }

    public Guid TariffAreaId { get; set; }

    public decimal Price { get; set; }

    public virtual PriceTable PriceTable { get; set; } = null!;

    public virtual TariffArea TariffArea { get; set; } = null!;
}
