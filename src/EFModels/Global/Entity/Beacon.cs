/*
 * Beacon keyed by an int id, carrying a MAC string, a status and the time that status changed; it
 * belongs to one Agency through AgencyId and owns its BeaconHistory rows.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Beacon
{
    public int BeaconId { get; set; }

    public string MAC { get; set; } = null!;

    public Guid AgencyId { get; set; }

    public int BIN { get; set; }

    public int DoorNumber { get; set; }

    public int BeaconStatus { get; set; }

    public DateTime StatusChanged { get; set; }

    public virtual ICollection<BeaconHistory> BeaconHistory { get; set; } = new List<BeaconHistory>();

    public virtual Agency Agency { get; set; } = null!;
}
