/*
 * Tariff keyed by Guid, with a ticket type id, number, external key, full and optional short name,
 * a DateTime validity range and an optional price list number. Its TariffValidity and SpecialPrice
 * rows reference it.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Tariff
{
    public Guid TariffId { get; set; }

    public int TicketTypeId { get; set; }

    public int Number { get; set; }

    public int ExternalKey { get; set; }

    public string Name { get; set; } = null!;

    public string? NameShort { get; set; }

    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }

    /// <summary>
    /// PriceListNumber is a plain optional int, not a key with a PriceList navigation.
    /// </summary>
    public int? PriceListNumber { get; set; }

    public virtual ICollection<SpecialPrice> SpecialPrice { get; set; } = new List<SpecialPrice>();

    public virtual ICollection<TariffValidity> TariffValidity { get; set; } = new List<TariffValidity>();
}
