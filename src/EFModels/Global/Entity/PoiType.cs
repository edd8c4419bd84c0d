/*
 * Category for Poi rows, with optional name, color, icon link and integer ExternalKey; Enabled is
 * a nullable bool, so it may be unset as well as true or false.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class PoiType
{
    public int PoiTypeId { get; set; }

    public string? Name { get; set; }

    public string? Color { get; set; }

    public string? IconLink { get; set; }

    public bool? Enabled { get; set; }

    public int? ExternalKey { get; set; }

    public virtual ICollection<Poi> Poi { get; set; } = new List<Poi>();
}
