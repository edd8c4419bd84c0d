// One short example of a caller: the library on the SQL Server stand-in, a small network, then each job once.
using AutoMapper;
using td_timetable_lib;
using td_timetable_lib.EFModels.Global.Entity;
using td_timetable_lib.Models.Interface;
using td_timetable_lib.Stubs;

// Scans the library's assembly for AutoMapper profiles, so every mapping the library needs comes
// from there.
var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(TDTimetableLib).Assembly)).CreateMapper();
// The options hold one open in-memory SQLite connection whose schema is already created, so the
// database lasts as long as these options.
ITDTimetableLib lib = new TDTimetableLib(SqlServerStandIn.CreateOptions(), mapper);

// The dates below are set around the local date: the line's validity starts 30 days back, and the
// trip runs today and tomorrow.
var today = DateOnly.FromDateTime(DateTime.Now);
var agency = new Agency
{
    Number = 1, Type = 1, Name = "City Transit", ShortName = "CT", AddressStreet = "Main 1", AddressCity = "Town",
    AddressPostalCode = "10000", AddressCountry = "SK", IdentificationNumber = "123", TaxIdentificationNumber = "456"
};
// Every point gets the same agency. Stops use point type 1 and platforms use type 3, which match
// the type rows seeded below. A platform passes its stop's point as Parent.
TransportPoint Point(string name, float lat, float lon, int type, TransportPoint? parent = null) =>
    new() { Name = name, Latitude = lat, Longitude = lon, TransportPointTypeId = type, Agency = agency, Parent = parent };
var square = new Stop { TransportPoint = Point("Square", 48.1486f, 17.1077f, 1) };
var market = new Stop { TransportPoint = Point("Market", 48.1489f, 17.1081f, 1) };
var squareA = new Platform { Number = "A", TransportPoint = Point("Square A", 48.1486f, 17.1078f, 3, square.TransportPoint) };
var marketB = new Platform { Number = "B", TransportPoint = Point("Market B", 48.1489f, 17.1082f, 3, market.TransportPoint) };
// The line, the trip and both line stops share this one instance, so EF saves a single direction
// row that they all reference.
var direction = new LineDirection { Direction = 0 };
var line = new Line
{
    Number = 1, NumberText = "1", Name = "Square - Market", ValidFrom = today.AddDays(-30), LineTypeID = 1, TransportTypeId = 1,
    TimeTableData = new TimeTableData { Agency = agency, AgencyNumber = 1, Created = DateTime.Now, ValidFrom = DateTime.Today, ValidTo = DateTime.Today.AddYears(1) },
    LineDirection = { direction }
};
var trip = new Trip { Number = 101, LineDirection = direction, TripSign = { new TripSign { Symbol = "X" } } };
// StopOrder puts Square first and Market second on this direction.
var squareStop = new LineStop { LineDirection = direction, Stop = square, StopOrder = 1 };
var marketStop = new LineStop { LineDirection = direction, Stop = market, StopOrder = 2 };
// The trip leaves platform A at 8:00 and reaches platform B at 8:03.
trip.TripStop.Add(new TripStop { LineStop = squareStop, Platform = squareA, Arrival = new TimeOnly(8, 0), Departure = new TimeOnly(8, 0) });
trip.TripStop.Add(new TripStop { LineStop = marketStop, Platform = marketB, Arrival = new TimeOnly(8, 3), Departure = new TimeOnly(8, 3) });
trip.TripValidity.Add(new TripValidity { ValidDate = today });
trip.TripValidity.Add(new TripValidity { ValidDate = today.AddDays(1) });

// The lookup rows get explicit ids because the entities above hold only those numbers: line type
// 1, transport type 1 and point types 1 and 3. Everything is written by one SaveChanges.
using (var db = lib.CreateDbContext())
{
    db.AgencyType.Add(new AgencyType { AgencyTypeId = 1, Name = "Urban" });
    db.LineType.Add(new LineType { LineTypeId = 1, Name = "Regular" });
    db.TransportType.Add(new TransportType { TransportTypeId = 1, Name = "Bus" });
    db.TransportPointType.AddRange(new TransportPointType { TransportPointTypeId = 1, Name = "Stop" }, new TransportPointType { TransportPointTypeId = 3, Name = "Platform" });
    db.StopType.Add(new StopType { StopTypeId = 0, Name = "Stop", BitMaskDescription = "" });
    // Adding the line and the trip also adds the objects they reach: the agency, the timetable
    // data, points, stops, platforms, line stops, trip stops, signs and validity. The transfer
    // links the two platform points.
    db.AddRange(line, trip, new Transfer { TransportPoint1 = squareA.TransportPoint, TransportPoint2 = marketB.TransportPoint, Time = 2 });
    // After the save, EF writes the keys that were not set, such as AgencyId, StopId, LineId and
    // TripId, back onto the objects that the calls below use.
    db.SaveChanges();
}

foreach (var a in await lib.Agency.GetAgenciesAsync())
    Console.WriteLine($"Agency: {a.Number} {a.Name} ({a.AgencyId})");
foreach (var l in await lib.Timetable.GetLines(agency.AgencyId))
    Console.WriteLine($"Line: {l.LineWithName}");
foreach (var s in await lib.Timetable.GetStops())
    Console.WriteLine($"Stop: {s.TransportPoint.Name} of {s.TransportPoint.Agency?.Name}");
foreach (var p in await lib.Timetable.GetPlatforms(square.StopId, agency.AgencyId))
    Console.WriteLine($"Platform of Square: {p.Number} {p.Name}, {p.AgencyName}");
// This overload takes the caller's context, which stays open until the loop ends and is then
// disposed.
using (var db = lib.CreateDbContext())
    foreach (var p in await lib.Timetable.GetPlatforms(agency.AgencyId, db))
        Console.WriteLine($"Platform of the agency: {p.Number} {p.TransportPoint.Name}");
foreach (var ts in await lib.Timetable.GetTripStops(line.LineId, 0))
    Console.WriteLine($"Trip {ts.Trip.Number} {string.Join("", ts.Trip.TripSign.Select(s => s.Symbol))}: {ts.LineStop.Stop.TransportPoint.Name} {ts.Departure}");
foreach (var v in await lib.Timetable.GetTripValidity(trip.TripId, null, null))
    Console.WriteLine($"Trip {trip.Number} runs on {v.ValidDate:yyyy-MM-dd}");
foreach (var pair in await lib.Timetable.GetStopTransfers(square.StopId, agency.AgencyId, 200))
    Console.WriteLine($"Transfer: {pair.Name} -> {pair.Name2}, {pair.DistanceMeters:F1} m, HasTransfer {pair.HasTransfer}");
// The new stop refers to its agency only by AgencyId, with no Agency object. The next line reads
// the stops again to print every name.
lib.Timetable.AddStops(new[] { new Stop { TransportPoint = new TransportPoint { Name = "Park", TransportPointTypeId = 1, AgencyId = agency.AgencyId } } });
Console.WriteLine($"Stops after AddStops: {string.Join(", ", (await lib.Timetable.GetStops()).Select(s => s.TransportPoint.Name))}");
