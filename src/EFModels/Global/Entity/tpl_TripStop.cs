/*
 * Gives a trip's stop at position StopOrder, with a DateOnly span from ValidFrom to ValidTo and
 * the agency, linked to its Stop.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class tpl_TripStop
{
    public Guid TripId { get; set; }

    public int StopOrder { get; set; }

    public Guid StopId { get; set; }

    public DateOnly ValidFrom { get; set; }

    public DateOnly ValidTo { get; set; }

    public Guid AgencyId { get; set; }

    public virtual Stop Stop { get; set; } = null!;
}
