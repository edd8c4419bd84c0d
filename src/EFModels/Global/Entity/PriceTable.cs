/*
 * Price table under one TariffValidity, distinguished by four integer type ids (day of week, part
 * of day, payment, LoyalityTypeId) and an integer TimeFrom–TimeTo range. It holds the
 * TariffAreaPrice rows that give a decimal price per tariff area for that combination.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class PriceTable
{
    public Guid PriceTableId { get; set; }

    public Guid TariffValidityId { get; set; }

    public int DayOfWeekId { get; set; }

    public int PartOfDayId { get; set; }

    public int PaymentTypeId { get; set; }

    public int LoyalityTypeId { get; set; }

    public int TimeFrom { get; set; }

    public int TimeTo { get; set; }

    public virtual ICollection<TariffAreaPrice> TariffAreaPrice { get; set; } = new List<TariffAreaPrice>();

    public virtual TariffValidity TariffValidity { get; set; } = null!;
}
