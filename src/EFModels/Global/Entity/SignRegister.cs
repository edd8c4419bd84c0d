/*
 * Register of symbols, each with an optional image held as raw bytes and an optional note,
 * referenced by TripSign rows.
 */
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class SignRegister
{
    public int SignRegisterID { get; set; }

    public string Symbol { get; set; } = null!;

    public byte[]? Image { get; set; }

    public string? Note { get; set; }

    public virtual ICollection<TripSign> TripSign { get; set; } = new List<TripSign>();
}
