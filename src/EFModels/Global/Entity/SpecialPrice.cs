/*
 * Special price for a line number and trip number between two stops, set inside one PriceList,
 * TariffArea and Tariff.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class SpecialPrice
{
    public Guid SpecialPriceId { get; set; }

    public int LineNumber { get; set; }

    public int TripNumber { get; set; }

    public Guid PriceListId { get; set; }

    public Guid TariffAreaId { get; set; }

    public int TariffAreaNumber { get; set; }

    public Guid TariffId { get; set; }

    public int TariffNumber { get; set; }

    /// <summary>
    /// Stops appear twice: the Guid keys back StopFromNavigation and StopToNavigation, while
    /// StopFrom, StopTo, StopOrderFrom and StopOrderTo are plain ints with no reference. TariffArea
    /// and Tariff likewise pair a Guid key with a number.
    /// </summary>
    public Guid StopFromId { get; set; }

    public int StopFrom { get; set; }

    public Guid StopToId { get; set; }

    public int StopTo { get; set; }

    public int StopOrderFrom { get; set; }

    public int StopOrderTo { get; set; }

    public virtual PriceList PriceList { get; set; } = null!;

    public virtual Stop StopFromNavigation { get; set; } = null!;

    public virtual Stop StopToNavigation { get; set; } = null!;

    public virtual Tariff Tariff { get; set; } = null!;

    public virtual TariffArea TariffArea { get; set; } = null!;
}
