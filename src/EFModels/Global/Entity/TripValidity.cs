/*
 * One row for each date on which a trip is valid, stored as a DateOnly with no time part.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TripValidity
{
    public Guid TripValidityId { get; set; }

    public Guid TripId { get; set; }

    public DateOnly ValidDate { get; set; }

    public virtual Trip Trip { get; set; } = null!;
}
