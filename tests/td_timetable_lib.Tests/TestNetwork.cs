/*
 * Builds the whole test network as an object graph linked through navigation properties, then adds
 * the lookup rows and that graph in one context and saves once. Keys are only known after that
 * save, so tests read them from these properties afterwards. Each instance gets its own in-memory
 * database, because CreateOptions opens a new connection each time. Every validity window is set
 * relative to the fixed Today, so date filters give the same result on any run.
 */
using AutoMapper;
using td_timetable_lib.EFModels.Global.Entity;
using td_timetable_lib.Models.Interface;
using td_timetable_lib.Stubs;

namespace td_timetable_lib.Tests;

// The library on a fresh stand-in database, with a small network added through lib.CreateDbContext()
public class TestNetwork
{
    /// <summary>
    /// Fixed instead of the clock, so the line and trip validity windows below stay stable.
    /// </summary>
    public static readonly DateOnly Today = new(2026, 6, 15);

    public ITDTimetableLib Lib { get; }
    /// <summary>
    /// Created in initializers, so they already exist when the constructor passes them to the stops
    /// and lines; agency 1 has type 1 and agency 2 has type 2.
    /// </summary>
    public Agency Agency1 { get; } = NewAgency(1, 1);
    public Agency Agency2 { get; } = NewAgency(2, 2);
    public Stop Square { get; }
    public Stop Market { get; }
    public Stop Lonely { get; }
    public Platform A { get; }
    public Platform B { get; }
    public Platform C { get; }
    public Line Line10 { get; }
    public Line Line2 { get; }
    public Trip Trip100 { get; }

    public TestNetwork()
    {
        // Loads the library assembly's profiles the same way the service registration does.
        var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(TDTimetableLib).Assembly)).CreateMapper();
        Lib = new TDTimetableLib(SqlServerStandIn.CreateOptions(), mapper);

        // Square and Market are a few tens of metres apart, while Lonely and Far lie more than a
        // kilometre away; Bridge is close to Square but belongs to the second agency.
        Square = NewStop("Square", 48.1486f, 17.1077f, Agency1);
        Market = NewStop("Market", 48.1489f, 17.1081f, Agency1);
        Lonely = NewStop("Lonely", 48.1400f, 17.1000f, Agency1);
        var far = NewStop("Far", 48.1586f, 17.1077f, Agency1);
        var bridge = NewStop("Bridge", 48.1487f, 17.1076f, Agency2);
        // A belongs to Square, B and C to Market, D to Far and E to Bridge; Lonely gets none. From
        // A, B lies 0.0003 degrees north and 0.0004 degrees east, about 33 m and 30 m, so roughly
        // 44.5 m away.
        A = NewPlatform("A", 48.1486f, 17.1078f, Square);
        B = NewPlatform("B", 48.1489f, 17.1082f, Market);
        C = NewPlatform("C", 48.1490f, 17.1080f, Market);
        var platforms = new[] { A, B, C, NewPlatform("D", 48.1586f, 17.1078f, far), NewPlatform("E", 48.1487f, 17.1076f, bridge) };

        Line10 = NewLine("10", Agency1, Today.AddDays(-10), null);
        Line2 = NewLine("2", Agency1, Today.AddDays(-10), new DateOnly(2080, 1, 1));
        var lines = new[]
        {
            Line10, Line2,
            NewLine("3", Agency1, Today.AddDays(-10), Today.AddDays(-1)),
            NewLine("4", Agency1, Today.AddDays(1), null),
            NewLine("1", Agency2, Today.AddDays(-10), null)
        };
        Trip100 = NewTrip(Line10, 0, 100, Square, Market);
        var trips = new[] { Trip100, NewTrip(Line10, 1, 200, Market, Square), NewTrip(Line2, 0, 300, Square) };
        // Only trip 100 has a sign.
        Trip100.TripSign.Add(new TripSign { Symbol = "X" });
        // Three consecutive days starting at Today, so an unbounded validity query for trip 100
        // returns three dates.
        foreach (var days in new[] { 0, 1, 2 })
            Trip100.TripValidity.Add(new TripValidity { ValidDate = Today.AddDays(days) });
        // trips[1] is trip 200, valid on Today only.
        trips[1].TripValidity.Add(new TripValidity { ValidDate = Today });

        // Lookup ids are set explicitly to match the ids the helpers hard-code: point type 1 for
        // stops, 3 for platforms, and line and transport type 1. The agency types match the
        // agencies' Type values. The agencies themselves are not added directly; they are reached
        // through the points and the timetable data.
        using var db = Lib.CreateDbContext();
        db.AgencyType.AddRange(new AgencyType { AgencyTypeId = 1, Name = "Urban" }, new AgencyType { AgencyTypeId = 2, Name = "Regional" });
        db.LineType.Add(new LineType { LineTypeId = 1, Name = "Regular" });
        db.TransportType.Add(new TransportType { TransportTypeId = 1, Name = "Bus" });
        db.TransportPointType.AddRange(new TransportPointType { TransportPointTypeId = 1, Name = "Stop" }, new TransportPointType { TransportPointTypeId = 3, Name = "Platform" });
        db.StopType.Add(new StopType { StopTypeId = 0, Name = "Stop", BitMaskDescription = "" });
        db.AddRange(Square, Market, Lonely, far, bridge);
        db.AddRange(platforms);
        db.AddRange(lines);
        db.AddRange(trips);
        // The only transfer links platforms A and B, so only that pair reports an existing
        // transfer.
        db.Transfer.Add(new Transfer { TransportPoint1 = A.TransportPoint, TransportPoint2 = B.TransportPoint });
        // After this save the generated keys are set on the objects held by the properties above.
        db.SaveChanges();
    }

    private static Agency NewAgency(int number, int type) => new()
    {
        Number = number, Type = type, Name = $"Agency {number}", ShortName = $"A{number}", AddressStreet = "Main 1", AddressCity = "Town",
        AddressPostalCode = "10000", AddressCountry = "SK", IdentificationNumber = $"{number}", TaxIdentificationNumber = $"{number}"
    };

    /// <summary>
    /// A stop is a point of type 1 owned by the given agency.
    /// </summary>
    private static Stop NewStop(string name, float latitude, float longitude, Agency agency) => new()
    {
        TransportPoint = new TransportPoint { Name = name, Latitude = latitude, Longitude = longitude, TransportPointTypeId = 1, Agency = agency }
    };

    /// <summary>
    /// The platform name is the stop name plus the number, as in "Market B"; the platform takes its
    /// stop's agency and has the stop's point as its parent.
    /// </summary>
    private static Platform NewPlatform(string number, float latitude, float longitude, Stop stop) => new()
    {
        Number = number,
        TransportPoint = new TransportPoint
        {
            Name = $"{stop.TransportPoint.Name} {number}", Latitude = latitude, Longitude = longitude,
            TransportPointTypeId = 3, Agency = stop.TransportPoint.Agency, Parent = stop.TransportPoint
        }
    };

    /// <summary>
    /// NumberText keeps the text while Number holds its parsed value, which the ordering of lines
    /// relies on.
    /// </summary>
    private static Line NewLine(string number, Agency agency, DateOnly validFrom, DateOnly? validTo) => new()
    {
        Number = int.Parse(number), NumberText = number, Name = $"Line {number}", ValidFrom = validFrom, ValidTo = validTo,
        LineTypeID = 1, TransportTypeId = 1,
        TimeTableData = new TimeTableData { Agency = agency, AgencyNumber = agency.Number, Created = DateTime.Now }
    };

    /// <summary>
    /// Each call creates its own line direction, even for the same line and direction. The stops
    /// get StopOrder 1, 2, … in argument order, and stop i arrives and departs at minute i past
    /// eight.
    /// </summary>
    private static Trip NewTrip(Line line, byte direction, int number, params Stop[] stops)
    {
        var lineDirection = new LineDirection { Line = line, Direction = direction };
        var trip = new Trip { Number = number, LineDirection = lineDirection };
        for (int i = 0; i < stops.Length; i++)
        {
            var lineStop = new LineStop { LineDirection = lineDirection, Stop = stops[i], StopOrder = i + 1 };
            trip.TripStop.Add(new TripStop { LineStop = lineStop, Arrival = new TimeOnly(8, i), Departure = new TimeOnly(8, i) });
        }
        return trip;
    }
}
