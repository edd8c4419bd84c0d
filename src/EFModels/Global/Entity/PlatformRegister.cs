/*
 * Platform code in the register, optionally tied to its stop register entry.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class PlatformRegister
{
    public Guid PlatfomRegisterID { get; set; }

    public string? Code { get; set; }

    public Guid? StopRegisterID { get; set; }

    public virtual StopRegister? StopRegister { get; set; }
}
