/*
 * Optional string value of one integer-typed property, attached to one TariffData row through
 * TariffDataId.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class CommonProperty
{
    public Guid CommonPropertyId { get; set; }

    public Guid TariffDataId { get; set; }

    public string? Value { get; set; }

    public int CommponPropertyTypeId { get; set; }

    public virtual TariffData TariffData { get; set; } = null!;
}
