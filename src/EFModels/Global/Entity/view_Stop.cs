/*
 * Stop row with an optional sub-zone, a byte StopType, OnDemand and Seasonal flags and its owning
 * transport point.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class view_Stop
{
    public Guid StopId { get; set; }

    public Guid? SubZoneId { get; set; }

    public byte StopType { get; set; }

    public bool OnDemand { get; set; }

    public bool Seasonal { get; set; }

    public Guid TransportPointId { get; set; }
}
