/*
 * A named parameter with a declared data type, and the user-specific values that refer to it.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Parameter
{
    public Guid ParameterId { get; set; }

    public string Key { get; set; } = null!;

    public string DataType { get; set; } = null!;

    public virtual ICollection<UserParameter> UserParameter { get; set; } = new List<UserParameter>();
}
