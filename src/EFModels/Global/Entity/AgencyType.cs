/*
 * Lookup row for agency kinds, with the agencies that refer to it.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class AgencyType
{
    public int AgencyTypeId { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public virtual ICollection<Agency> Agency { get; set; } = new List<Agency>();
}
