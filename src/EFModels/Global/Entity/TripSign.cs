/*
 * Attaches a symbol and a note to a trip, optionally tied to a SignRegister entry through the
 * nullable SignRegisterID.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TripSign
{
    public Guid TripSignId { get; set; }

    public Guid TripId { get; set; }

    public int? SignRegisterID { get; set; }

    public string? Symbol { get; set; }

    public string? Note { get; set; }

    public virtual SignRegister? SignRegister { get; set; }

    public virtual Trip Trip { get; set; } = null!;
}
