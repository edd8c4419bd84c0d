/*
 * Lookup of transport kinds keyed by a byte, so ids run from 0 to 255, with the lines of each
 * kind.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TransportType
{
    public byte TransportTypeId { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public virtual ICollection<Line> Line { get; set; } = new List<Line>();
}
