/*
 * Point of interest attached to one TransportPoint and categorised by a required PoiType. The
 * descriptive fields, including the float Price, are optional, while Disabled is a plain non-null
 * bool that defaults to false.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Poi
{
    public Guid PoiId { get; set; }

    public string? Description { get; set; }

    public string? Address { get; set; }

    public string? Phone { get; set; }

    public string? Web { get; set; }

    public bool Disabled { get; set; }

    public float? Price { get; set; }

    public string? Area { get; set; }

    public int PoiTypeId { get; set; }

    public Guid TransportPointId { get; set; }

    public virtual PoiType PoiType { get; set; } = null!;

    public virtual TransportPoint TransportPoint { get; set; } = null!;
}
