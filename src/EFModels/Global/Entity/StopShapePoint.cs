/*
 * A point that belongs to one stop shape through a required reference.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class StopShapePoint
{
    public Guid StopShapePointId { get; set; }

    public Guid StopShapeId { get; set; }

    public virtual StopShape StopShape { get; set; } = null!;
}
