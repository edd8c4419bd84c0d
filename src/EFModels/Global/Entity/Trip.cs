/*
 * One numbered run within a line direction, holding its stop calls, signs and the dates on which
 * it operates.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class Trip
{
    public Guid TripId { get; set; }

    public Guid LineDirectionId { get; set; }

    public int Number { get; set; }

    public string? ExternalKey { get; set; }

    public int? TripPlannerId { get; set; }

    /// <summary>
    /// A plain nullable Guid with no navigation property declared here, so the following trip has
    /// to be looked up by its id.
    /// </summary>
    public Guid? NextTripId { get; set; }

    public virtual LineDirection LineDirection { get; set; } = null!;

    public virtual ICollection<TripSign> TripSign { get; set; } = new List<TripSign>();

    public virtual ICollection<TripStop> TripStop { get; set; } = new List<TripStop>();

    public virtual ICollection<TripValidity> TripValidity { get; set; } = new List<TripValidity>();
}
