/*
 * Named group of Stop rows, with an optional connection count and an optional integer ExternalKey.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class StopGroup
{
    public Guid StopGroupId { get; set; }

    public string Name { get; set; } = null!;

    public int? NumberOfConnections { get; set; }

    public int? ExternalKey { get; set; }

    public virtual ICollection<Stop> Stop { get; set; } = new List<Stop>();
}
