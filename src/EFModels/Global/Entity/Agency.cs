/*
 * Agency record with identity, address, tax and bank details, plus nullable contact and payment
 * fields. Its collections link it to beacons, beacon defaults, tariff data, timetable data,
 * transport points and zones. A single reference, TypeNavigation, points to an AgencyType.
 */
using System;
using System.Collections.Generic;

namespace td_timetable_lib.EFModels.Global.Entity;

public class Agency
{
    public Guid AgencyId { get; set; }

    public int Number { get; set; }

    public int Type { get; set; }

    /// <summary>
    /// The null-forgiving initializer only silences nullable warnings, so a freshly constructed
    /// Agency still holds null in each required string until it is assigned or loaded.
    /// </summary>
    public string Name { get; set; } = null!;

    public string ShortName { get; set; } = null!;

    public string AddressStreet { get; set; } = null!;

    public string AddressCity { get; set; } = null!;

    public string AddressPostalCode { get; set; } = null!;

    public string AddressCountry { get; set; } = null!;

    public string IdentificationNumber { get; set; } = null!;

    public string TaxIdentificationNumber { get; set; } = null!;

    public string? VatIdentificationNumber { get; set; }

    public string? CommercialRegister { get; set; }

    public string? Telephone { get; set; }

    public string? Email { get; set; }

    public string? Url { get; set; }

    public string? IBAN { get; set; }

    public string? SWIFT { get; set; }

    public string? BankName { get; set; }

    public string? CreditorName { get; set; }

    public byte? MemberSDP { get; set; }

    public byte? PaymentOwnTicket { get; set; }

    /// <summary>
    /// Each collection starts as an empty List, so code that adds child rows to a new Agency needs
    /// no null check first.
    /// </summary>
    public virtual ICollection<Beacon> Beacon { get; set; } = new List<Beacon>();

    public virtual ICollection<BeaconDefault> BeaconDefault { get; set; } = new List<BeaconDefault>();

    public virtual AgencyType TypeNavigation { get; set; } = null!;

    public virtual ICollection<TariffData> TariffData { get; set; } = new List<TariffData>();

    public virtual ICollection<TimeTableData> TimeTableData { get; set; } = new List<TimeTableData>();

    public virtual ICollection<TransportPoint> TransportPoint { get; set; } = new List<TransportPoint>();

    public virtual ICollection<Zone> Zone { get; set; } = new List<Zone>();
}
