/*
 * Integer-keyed lookup of transport point kinds by required Name, with the points that use each
 * kind.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TransportPointType
{
    public int TransportPointTypeId { get; set; }

    public string Name { get; set; } = null!;

    public virtual ICollection<TransportPoint> TransportPoint { get; set; } = new List<TransportPoint>();
}
