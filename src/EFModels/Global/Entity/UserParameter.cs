/*
 * Value of a Parameter for one user; only the parameter has a navigation here, UserId does not.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class UserParameter
{
    public Guid UserId { get; set; }

    public Guid ParameterId { get; set; }

    public string Value { get; set; } = null!;

    public virtual Parameter Parameter { get; set; } = null!;
}
