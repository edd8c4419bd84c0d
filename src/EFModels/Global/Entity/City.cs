/*
 * City keyed by an int id, with a name and a collection of Stop rows.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class City
{
    public int CityId { get; set; }

    public string Name { get; set; } = null!;

    public virtual ICollection<Stop> Stop { get; set; } = new List<Stop>();
}
