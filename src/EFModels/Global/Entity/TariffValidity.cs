/*
 * Links a Tariff to one TariffData batch and optionally to a PriceList. It is the parent of the
 * price tables, products, per-language names and typed properties that apply under that link.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TariffValidity
{
    public Guid TariffValidityId { get; set; }

    public Guid TariffDataId { get; set; }

    public Guid TariffId { get; set; }

    /// <summary>
    /// Nullable, so a validity may have no price list, in which case the PriceList navigation is
    /// null as well.
    /// </summary>
    public Guid? PriceListId { get; set; }

    public virtual PriceList? PriceList { get; set; }

    public virtual Tariff Tariff { get; set; } = null!;

    public virtual TariffData TariffData { get; set; } = null!;

    public virtual ICollection<PriceTable> PriceTable { get; set; } = new List<PriceTable>();

    public virtual ICollection<Product> Product { get; set; } = new List<Product>();

    public virtual ICollection<TariffLanguage> TariffLanguage { get; set; } = new List<TariffLanguage>();

    public virtual ICollection<TariffProperty> TariffProperty { get; set; } = new List<TariffProperty>();
}
