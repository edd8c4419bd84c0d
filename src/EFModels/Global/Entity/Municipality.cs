/*
 * Municipality keyed by int, with full and short names and the TransportPoint rows linked to it.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Municipality
{
    public int MunicipalityId { get; set; }

    public string Name { get; set; } = null!;

    public string ShortName { get; set; } = null!;

    public virtual ICollection<TransportPoint> TransportPoint { get; set; } = new List<TransportPoint>();
}
