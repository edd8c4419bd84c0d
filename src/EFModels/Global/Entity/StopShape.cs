/*
 * Versioned shape between two platforms under one TimeTableData, valid from ValidFrom and, when
 * set, until ValidTo, made up of StopShapePoint rows.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class StopShape
{
    public Guid StopShapeId { get; set; }

    /// <summary>
    /// Both platform ends are nullable, so a shape may lack a start or end platform; the matching
    /// Platform collections are StopShapePlatformFrom and StopShapePlatformTo.
    /// </summary>
    public Guid? PlatformFromId { get; set; }

    public Guid? PlatformToId { get; set; }

    public DateOnly ValidFrom { get; set; }

    public DateOnly? ValidTo { get; set; }

    public byte Version { get; set; }

    public Guid TimeTableDataId { get; set; }

    public virtual Platform? PlatformFrom { get; set; }

    public virtual Platform? PlatformTo { get; set; }

    public virtual ICollection<StopShapePoint> StopShapePoint { get; set; } = new List<StopShapePoint>();

    public virtual TimeTableData TimeTableData { get; set; } = null!;
}
