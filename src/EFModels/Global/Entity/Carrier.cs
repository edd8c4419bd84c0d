/*
 * Carrier with a name, an integer ExternalKey and a collection of Line rows.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Carrier
{
    public Guid CarrierId { get; set; }

    public string Name { get; set; } = null!;

    public int ExternalKey { get; set; }

    public virtual ICollection<Line> Line { get; set; } = new List<Line>();
}
