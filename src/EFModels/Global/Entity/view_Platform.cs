/*
 * Platform id, short number and owning transport point, without navigation properties.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public partial class view_Platform
{
    public Guid PlatformId { get; set; }

    public short Number { get; set; }

    public Guid TransportPointId { get; set; }
}
