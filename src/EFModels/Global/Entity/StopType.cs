/*
 * Stop type keyed by a byte, with a name, an optional description, a required BitMaskDescription
 * string and the Stop rows of that type.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class StopType
{
    public byte StopTypeId { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public string BitMaskDescription { get; set; } = null!;

    public virtual ICollection<Stop> Stop { get; set; } = new List<Stop>();
}
