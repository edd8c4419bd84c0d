/*
 * Tests the timetable service against the seeded network. xUnit creates a new class instance for
 * each test, so each test gets its own TestNetwork and database; the stop added by AddStops and
 * the coordinates cleared in GetStopTransfers do not reach other tests.
 */
using Microsoft.EntityFrameworkCore;
using td_timetable_lib.EFModels.Global.Entity;
using Xunit;

namespace td_timetable_lib.Tests;

public class TimetableTests
{
    private readonly TestNetwork _net = new();

    [Fact]
    public async Task GetLines_GivesTheAgencysLinesValidOnTheDate_OrderedByPaddedNumber()
    {
        var lines = await _net.Lib.Timetable.GetLines(_net.Agency1.AgencyId, TestNetwork.Today);

        // By text "10" would sort before "2"; the expected order shows that sorting uses the
        // padded number.
        Assert.Equal(new[] { "2", "10" }, lines.Select(l => l.NumberText));
        Assert.EndsWith(" - >>", lines[0].LineWithName);
        Assert.Equal("", lines[1].ValidToFormated);
    }

    [Fact]
    public async Task GetTripStops_GivesThatLineDirectionsStops_WithStopAndSignsLoaded()
    {
        var tripStops = await _net.Lib.Timetable.GetTripStops(_net.Line10.LineId, 0);

        Assert.Equal(2, tripStops.Count);
        Assert.All(tripStops, ts => Assert.Equal(100, ts.Trip.Number));
        Assert.All(tripStops, ts => Assert.Equal("X", Assert.Single(ts.Trip.TripSign).Symbol));
        // Sorted before comparing because the test does not fix the order of the returned stops.
        Assert.Equal(new[] { "Market", "Square" }, tripStops.Select(ts => ts.LineStop.Stop.TransportPoint.Name).Order());
    }

    [Fact]
    public async Task GetTripValidity_GivesTheTripsDatesInsideTheRange_NullBoundsGiveAll()
    {
        var day = TestNetwork.Today.AddDays(1);

        // Passing the same day as both bounds returns that day, so both bounds are inclusive.
        Assert.Equal(day, Assert.Single(await _net.Lib.Timetable.GetTripValidity(_net.Trip100.TripId, day, day)).ValidDate);
        Assert.Equal(3, (await _net.Lib.Timetable.GetTripValidity(_net.Trip100.TripId, null, null)).Count);
    }

    [Fact]
    public async Task GetStops_GivesEveryStopWithItsPointAndAgency()
    {
        var stops = await _net.Lib.Timetable.GetStops();

        // All five seeded stops, with either agency, including Lonely, which has no platforms.
        Assert.Equal(5, stops.Count);
        Assert.Equal("Agency 1", stops.Single(s => s.StopId == _net.Square.StopId).TransportPoint.Agency!.Name);
    }

    [Fact]
    public async Task GetPlatforms_OfAStopAndOfAnAgency()
    {
        var timetable = _net.Lib.Timetable;

        var ofMarket = await timetable.GetPlatforms(_net.Market.StopId, _net.Agency1.AgencyId);
        Assert.Equal(new[] { "Market B", "Market C" }, ofMarket.Select(p => p.Name).Order());
        Assert.All(ofMarket, p => Assert.Equal("Agency 1", p.AgencyName));
        // Market's platforms belong to agency 1, so asking for agency 2 returns none.
        Assert.Empty(await timetable.GetPlatforms(_net.Market.StopId, _net.Agency2.AgencyId));

        using var db = _net.Lib.CreateDbContext();
        // This overload takes the caller's context, which the test disposes; only platform E
        // belongs to agency 2.
        Assert.Equal("E", Assert.Single(await timetable.GetPlatforms(_net.Agency2.AgencyId, db)).Number);
    }

    [Fact]
    public async Task GetStopTransfers_PairsThePlatformsInRadiusWithTheStops()
    {
        // With a 200 m radius, D at about 1.1 km and E of the other agency drop out. A is paired
        // with B and C in both directions.
        var pairs = await _net.Lib.Timetable.GetStopTransfers(_net.Square.StopId, _net.Agency1.AgencyId, 200);

        Assert.Equal(new[] { "A-B", "A-C", "B-A", "C-A" }, pairs.Select(p => $"{p.Number}-{p.Number2}"));
        Assert.Equal(new[] { true, false, false, false }, pairs.Select(p => p.HasTransfer));
        // Tolerance of 1 m, because the coordinates are stored as floats; A to C is about 44.5 m
        // north and 15 m east.
        Assert.Equal(44.47, pairs[0].DistanceMeters, 1.0);
        Assert.Equal(46.55, pairs[1].DistanceMeters, 1.0);
        // Lonely has no platforms, so nothing is paired even without an agency filter.
        Assert.Empty(await _net.Lib.Timetable.GetStopTransfers(_net.Lonely.StopId, null, 200));

        // ExecuteUpdate writes Square's coordinates straight to the database without tracked
        // entities; the same pairs still come back, so the pairing does not use the stop's own
        // point.
        using (var db = _net.Lib.CreateDbContext())
            db.TransportPoint.Where(tp => tp.TransportPointId == _net.Square.TransportPointId)
                .ExecuteUpdate(s => s.SetProperty(tp => tp.Latitude, (float?)null).SetProperty(tp => tp.Longitude, (float?)null));
        var withoutStopPoint = await _net.Lib.Timetable.GetStopTransfers(_net.Square.StopId, _net.Agency1.AgencyId, 200);
        Assert.Equal(new[] { "A-B", "A-C", "B-A", "C-A" }, withoutStopPoint.Select(p => $"{p.Number}-{p.Number2}"));
    }

    [Fact]
    public async Task AddStops_SavesTheStopsWithKeysFromTheDatabase_NullOrEmptySavesNothing()
    {
        var stop = new Stop { TransportPoint = new TransportPoint { Name = "Park", TransportPointTypeId = 1, AgencyId = _net.Agency1.AgencyId } };

        // A null or empty input must neither throw nor add anything; the count of 6 is the 5
        // seeded stops plus Park.
        _net.Lib.Timetable.AddStops(new[] { stop });
        _net.Lib.Timetable.AddStops(null!);
        _net.Lib.Timetable.AddStops(new List<Stop>());

        // The key generated on save is written back to the object passed in.
        Assert.NotEqual(Guid.Empty, stop.StopId);
        var stops = await _net.Lib.Timetable.GetStops();
        Assert.Equal(6, stops.Count);
        Assert.Equal("Park", stops.Single(s => s.StopId == stop.StopId).TransportPoint.Name);
    }
}
