/*
 * Product tying one TariffValidity and one TariffGroup to a CityTransport. Only those three keys
 * have navigations; the group and tariff numbers, type of sales, network id and tariff type id are
 * plain ints.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Product
{
    public Guid ProductId { get; set; }

    public Guid TariffValidityId { get; set; }

    public Guid TariffGroupId { get; set; }

    public int TypeOfSales { get; set; }

    public int NetworkId { get; set; }

    public int CityTransportId { get; set; }

    public int TariffGroupNumber { get; set; }

    public int TariffNumber { get; set; }

    public int TariffTypeId { get; set; }

    public virtual CityTransport CityTransport { get; set; } = null!;

    public virtual TariffGroup TariffGroup { get; set; } = null!;

    public virtual TariffValidity TariffValidity { get; set; } = null!;
}
