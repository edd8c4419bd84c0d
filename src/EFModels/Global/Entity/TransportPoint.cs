/*
 * Central location record that stops, platforms and points of interest hang from, with optional
 * coordinates, agency, city transport, municipality and external keys. Points form a tree through
 * ParentId, and each point carries two transfer collections.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class TransportPoint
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

    public string? ExternalKey { get; set; }

    /// <summary>
    /// Self-reference: a null ParentId marks a top-level point, and its children appear in the
    /// parent's InverseParent.
    /// </summary>
    public Guid? ParentId { get; set; }

    public DateTime Changed { get; set; }

    public virtual Agency? Agency { get; set; }

    public virtual CityTransport? CityTransport { get; set; }

    public virtual Municipality? Municipality { get; set; }

    public virtual TransportPoint? Parent { get; set; }

    public virtual TransportPointType TransportPointType { get; set; } = null!;

    public virtual ICollection<TransportPoint> InverseParent { get; set; } = new List<TransportPoint>();

    public virtual ICollection<Platform> Platform { get; set; } = new List<Platform>();

    public virtual ICollection<Poi> Poi { get; set; } = new List<Poi>();

    public virtual ICollection<Stop> Stop { get; set; } = new List<Stop>();

    /// <summary>
    /// Holds transfers where this point is TransportPoint1; those where it is TransportPoint2 are
    /// in the next collection, so both must be read to get every transfer touching the point.
    /// </summary>
    public virtual ICollection<Transfer> TransferTransportPoint1 { get; set; } = new List<Transfer>();

    public virtual ICollection<Transfer> TransferTransportPoint2 { get; set; } = new List<Transfer>();
}
