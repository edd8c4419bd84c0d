/*
 * Line belonging to one TimeTableData and optionally to a Network, with required LineType and
 * TransportType references keyed by bytes. Its LineDirection children hold the directions.
 * ValidFrom is required, while ValidTo may be null.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Line
{
    public Guid LineId { get; set; }

    public int Number { get; set; }

    public string? NumberText { get; set; }

    public string Name { get; set; } = null!;

    public DateOnly ValidFrom { get; set; }

    public DateOnly? ValidTo { get; set; }

    public string? ExternalKey { get; set; }

    public byte LineTypeID { get; set; }

    public int? NetworkId { get; set; }

    public Guid TimeTableDataId { get; set; }

    public byte TransportTypeId { get; set; }

    /// <summary>
    /// CityTransportId has no navigation property on this class, unlike NetworkId, which is paired
    /// with Network.
    /// </summary>
    public int? CityTransportId { get; set; }

    public virtual ICollection<LineDirection> LineDirection { get; set; } = new List<LineDirection>();

    public virtual LineType LineType { get; set; } = null!;

    public virtual Network? Network { get; set; }

    public virtual TimeTableData TimeTableData { get; set; } = null!;

    public virtual TransportType TransportType { get; set; } = null!;
}
