/*
 * Time-bounded snapshot of one Beacon's settings, where ValidFrom and ValidTo frame the period and
 * the other fields copy the configuration found on BeaconDefault. Unlike Beacon it carries
 * PersonalNumber and the timing fields, and it has no MAC or AgencyId of its own.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity;

public class BeaconHistory
{
    public Guid BeaconHistoryId { get; set; }

    public int BeaconId { get; set; }

    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }

    public int BIN { get; set; }

    public int DoorNumber { get; set; }

    public int PersonalNumber { get; set; }

    public int BeaconStatus { get; set; }

    public int AdvIntervalS1 { get; set; }

    public int AdvIntervalS2 { get; set; }

    public int AdvIntervalS3 { get; set; }

    public int AdvDurationS1 { get; set; }

    public int AdvDurationS2 { get; set; }

    public int AdvDurationS3 { get; set; }

    public int StandbyDurationS1 { get; set; }

    public int StandbyDurationS2 { get; set; }

    public int StandbyDurationS3 { get; set; }

    public int RssiData { get; set; }

    public int TxPower { get; set; }

    public virtual Beacon Beacon { get; set; } = null!;
}
