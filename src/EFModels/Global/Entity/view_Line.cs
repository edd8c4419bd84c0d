/*
 * Mirrors TripStop's columns and adds a nullable StopOrder; it declares no navigation properties,
 * so related rows need their own queries.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class view_Line
{
    public Guid TripStopId { get; set; }

    public Guid TripId { get; set; }

    public Guid LineStopId { get; set; }

    public Guid? PlatformId { get; set; }

    public TimeOnly Arrival { get; set; }

    public TimeOnly Departure { get; set; }

    public short Distance { get; set; }

    public short TariffDistance { get; set; }

    public byte Passing { get; set; }

    public int? StopOrder { get; set; }
}
