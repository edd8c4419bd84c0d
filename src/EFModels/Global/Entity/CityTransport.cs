/*
 * Named city transport keyed by int, gathering PriceList, Product and TransportPoint rows;
 * PriceList and Product each carry a matching CityTransportId.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class CityTransport
{
    public int CityTransportId { get; set; }

    public string Name { get; set; } = null!;

    public virtual ICollection<PriceList> PriceList { get; set; } = new List<PriceList>();

    public virtual ICollection<Product> Product { get; set; } = new List<Product>();

    public virtual ICollection<TransportPoint> TransportPoint { get; set; } = new List<TransportPoint>();
}
