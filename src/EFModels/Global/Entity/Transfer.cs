/*
 * Joins two transport points through separate foreign keys, each with its own inverse collection
 * on TransportPoint; the short Time is optional.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class Transfer
{
    public Guid TransferId { get; set; }

    public short? Time { get; set; }

    public Guid TransportPoint1Id { get; set; }

    public Guid TransportPoint2Id { get; set; }

    public virtual TransportPoint TransportPoint1 { get; set; } = null!;

    public virtual TransportPoint TransportPoint2 { get; set; } = null!;
}
