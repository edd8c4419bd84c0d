/*
 * Register entry for a stop: a number, a type, up to three names plus an urban name, and a
 * validity window, with the platform codes under it.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class StopRegister
{
    public Guid StopRegisterID { get; set; }

    public int StopRegisterNumber { get; set; }

    public int StopRegisterType { get; set; }

    public string? District { get; set; }

    public string? Name1 { get; set; }

    public string? Name2 { get; set; }

    public string? Name3 { get; set; }

    public string? UrbanName { get; set; }

    /// <summary>
    /// When a row is saved with these left at their defaults, the database's column defaults fill
    /// in the schema's validity window, as RegistrationTests checks.
    /// </summary>
    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }

    public virtual ICollection<PlatformRegister> PlatformRegister { get; set; } = new List<PlatformRegister>();
}
