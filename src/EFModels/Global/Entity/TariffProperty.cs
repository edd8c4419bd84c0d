/*
 * Stores one string Value of a given TariffPropertyTypeId for a tariff validity; Value is declared
 * non-nullable.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TariffProperty
{
    public Guid TariffPropertyId { get; set; }

    public Guid TariffValidityId { get; set; }

    public string Value { get; set; } = null!;

    public int TariffPropertyTypeId { get; set; }

    public virtual TariffValidity TariffValidity { get; set; } = null!;
}
