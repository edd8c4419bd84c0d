/*
 * Network keyed by int with an optional integer ExternalKey, grouping Line rows (through the
 * nullable Line.NetworkId) and Zone rows.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Network
{
    public int NetworkId { get; set; }

    public string Name { get; set; } = null!;

    public int? ExternalKey { get; set; }

    public virtual ICollection<Line> Line { get; set; } = new List<Line>();

    public virtual ICollection<Zone> Zone { get; set; } = new List<Zone>();
}
