/*
 * Tariff area inside one PriceList and one Zone, carrying a Number, an optional Name and two int
 * fields, UnitCountTo and AreaFrom. It receives prices per price table through TariffAreaPrice and
 * also owns SpecialPrice and ValidityTime rows.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class TariffArea
{
    public Guid TariffAreaId { get; set; }

    public Guid PriceListId { get; set; }

    public Guid ZoneId { get; set; }

    public int Number { get; set; }

    public string? Name { get; set; }

    public int UnitCountTo { get; set; }

    public int AreaFrom { get; set; }

    public virtual PriceList PriceList { get; set; } = null!;

    public virtual ICollection<SpecialPrice> SpecialPrice { get; set; } = new List<SpecialPrice>();

    public virtual ICollection<TariffAreaPrice> TariffAreaPrice { get; set; } = new List<TariffAreaPrice>();

    public virtual Zone Zone { get; set; } = null!;

    public virtual ICollection<ValidityTime> ValidityTime { get; set; } = new List<ValidityTime>();
}
