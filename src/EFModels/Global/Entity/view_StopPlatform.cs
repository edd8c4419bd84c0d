/*
 * Combines transport point columns and platform columns in one flat row. It carries separate
 * platform and stop external keys, and its Number is a string, unlike the short Number of
 * view_Platform.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class view_StopPlatform
{
    public Guid TransportPointId { get; set; }

    public string? Name { get; set; }

    public float? Latitude { get; set; }

    public float? Longitude { get; set; }

    public int TransportPointTypeId { get; set; }

    public Guid? AgencyId { get; set; }

    public int? CityTransportId { get; set; }

    public int? MunicipalityId { get; set; }

    public int? TripPlannerId { get; set; }

    public string? PlatformExternalKey { get; set; }

    public Guid? ParentId { get; set; }

    public Guid PlatformId { get; set; }

    public string Number { get; set; } = null!;

    public string? Expr3 { get; set; }

    /// <summary>
    /// Separate from TransportPointTypeId above; both are non-nullable ints.
    /// </summary>
    public int TPSTransportPointTypeId { get; set; }

    public Guid? Expr7 { get; set; }

    public int? Expr8 { get; set; }

    public int? Expr9 { get; set; }

    public int? Expr10 { get; set; }

    public string? StopExternalKey { get; set; }
}
