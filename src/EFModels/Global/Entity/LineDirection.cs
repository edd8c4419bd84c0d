/*
 * One direction of a Line, identified by a byte Direction value, grouping the LineStop rows and
 * the Trip rows attached to it.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class LineDirection
{
    public Guid LineDirectionId { get; set; }

    public Guid LineId { get; set; }

    public byte Direction { get; set; }

    public virtual Line Line { get; set; } = null!;

    public virtual ICollection<LineStop> LineStop { get; set; } = new List<LineStop>();

    public virtual ICollection<Trip> Trip { get; set; } = new List<Trip>();
}
