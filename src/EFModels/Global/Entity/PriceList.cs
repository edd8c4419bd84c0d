/*
 * Price list under one TariffData, carrying a Number, an optional Name and an integer Type. Its
 * children are tariff areas, tariff validities, zone routes and special prices.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class PriceList
{
    public Guid PriceListId { get; set; }

    public Guid TariffDataId { get; set; }

    /// <summary>
    /// NetworkId is a plain int with no Network navigation here, whereas CityTransportId is paired
    /// with the CityTransport reference.
    /// </summary>
    public int NetworkId { get; set; }

    public int CityTransportId { get; set; }

    public int Number { get; set; }

    public string? Name { get; set; }

    public int Type { get; set; }

    public virtual CityTransport CityTransport { get; set; } = null!;

    public virtual ICollection<SpecialPrice> SpecialPrice { get; set; } = new List<SpecialPrice>();

    public virtual TariffData TariffData { get; set; } = null!;

    public virtual ICollection<TariffArea> TariffArea { get; set; } = new List<TariffArea>();

    public virtual ICollection<TariffValidity> TariffValidity { get; set; } = new List<TariffValidity>();

    public virtual ICollection<ZoneRoute> ZoneRoute { get; set; } = new List<ZoneRoute>();
}
