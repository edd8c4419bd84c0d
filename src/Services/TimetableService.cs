/*
 * Reads timetable data (lines, trip stops, trip validity, stops, platforms and nearby transfers)
 * from a GlobalDbContext and can insert new stops. Most methods create a fresh context from the
 * injected factory and dispose it when the method ends, while one GetPlatforms overload works on a
 * context the caller supplies. Results come back either as entities with related data eagerly
 * loaded or as DTOs projected through AutoMapper's configuration. GetStopTransfers combines a
 * database query, in-memory distance filtering with TDMath.GetDistanceMeters and a per-pair
 * transfer lookup.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using td_timetable_lib.EFModels.Global;
using td_timetable_lib.EFModels.Global.Entity;
using td_timetable_lib.Helpers;
using td_timetable_lib.Services.Interface;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace td_timetable_lib.Services;

public class TimetableService : ITimetableService
{
    private readonly Func<GlobalDbContext> _globalDbContextFactory;
    private readonly IMapper _mapper;

    /// <summary>
    /// Each call returns a new context from the factory that the caller owns and must dispose, for
    /// example when passing it to GetPlatforms(Guid, GlobalDbContext).
    /// </summary>
    public GlobalDbContext CreateDbContext() => _globalDbContextFactory();

    public TimetableService(Func<GlobalDbContext> globalDbContextFactory, IMapper mapper)
    {
        _globalDbContextFactory = globalDbContextFactory;
        _mapper = mapper;
    }

    public async Task<List<LineDto>> GetLines(Guid agencyId, DateOnly date = default)
    {

        using var _context = _globalDbContextFactory();

        // An unset date (default(DateOnly), which equals DateOnly.MinValue) is replaced by today's
        // local date, so callers cannot ask for the minimum date itself.
        if (date == default) date = DateOnly.FromDateTime(DateTime.Now);

        // The Where is applied after ProjectTo, so it filters on LineDto members; a line counts as
        // valid when ValidFrom <= date and ValidTo is either null (open-ended) or >= date.
        var query = _context.Line
            .Include(a => a.TimeTableData)
            .Include(a => a.TimeTableData.Agency)
            .Include(a => a.LineDirection)
            .ProjectTo<LineDto>(_mapper.ConfigurationProvider)
            .Where(x => x.TimeTableData.AgencyId == agencyId && x.ValidFrom <= date && (x.ValidTo == null || x.ValidTo >= date));
        var result = await query.ToListAsync();

        if (result != null)
        {
            // Left-padding with zeros gives numeric-looking order for text numbers: "9" becomes
            // "0000000009" and sorts before "12" ("0000000012"); "9A" becomes "000000009A" and
            // sorts after "9".
            return result
                .OrderBy(x => x.NumberText.PadLeft(10, '0'))
                .ToList();
        }

        return new List<LineDto>();
    }
    public async Task<List<TripStop>> GetTripStops(Guid lineId, byte direction)
    {

        using var _context = _globalDbContextFactory();

        // SelectMany flattens the TripStop rows of every trip in the given line direction, and the
        // Includes that follow load each TripStop's LineStop, Stop, TransportPoint, Trip and
        // TripSign; no ordering is applied.
        var query = _context.Trip
            .Include(a => a.TripStop)
            .Include(a => a.LineDirection)
            .Where(x => x.LineDirection.LineId == lineId && x.LineDirection.Direction == direction)
            .SelectMany(t => t.TripStop)
            .Include(a => a.LineStop)
            .Include(a => a.LineStop.Stop)
            .Include(a => a.LineStop.Stop.TransportPoint)
            .Include(a => a.Trip)
            .Include(a => a.Trip.TripSign);

        return await query.ToListAsync();
    }
    public async Task<List<TripValidity>> GetTripValidity(Guid tripId, DateOnly? dateFrom, DateOnly? dateTo)
    {

        using var _context = _globalDbContextFactory();

        // A null bound becomes DateOnly.MinValue or DateOnly.MaxValue, which leaves that side of
        // the inclusive range open.
        DateOnly From = dateFrom ?? DateOnly.MinValue;
        DateOnly To = dateTo ?? DateOnly.MaxValue;

        var query = _context.TripValidity
            .Where(x => x.TripId == tripId && x.ValidDate >= From && x.ValidDate <= To);

        var result = await query.ToListAsync();
        if (result != null) return result;

        return new List<TripValidity>();
    }

    public async Task<List<Stop>> GetStops()
    {

        using var _context = _globalDbContextFactory();

        var query = _context.Stop
            .Include(x => x.TransportPoint)
            .Include(x => x.TransportPoint.Agency);
        var result = await query.ToListAsync();

        return result;
    }

    /// <summary>
    /// Uses the caller's context and does not dispose it, so its lifetime and any tracked entities
    /// stay with the caller.
    /// </summary>
    public async Task<List<Platform>> GetPlatforms(Guid agencyId, GlobalDbContext context)
    {

        var query = context.Platform
            .Include(x => x.TransportPoint)
            .Include(x => x.TransportPoint.Agency)
            .Where(x => x.TransportPoint.AgencyId == agencyId);
        var result = await query.ToListAsync();

        return result;
    }

    /// <summary>
    /// Matches platforms whose TransportPoint's Parent has a Stop with the given StopId; a null
    /// agencyID turns off the agency filter.
    /// </summary>
    public async Task<List<PlatformDto>> GetPlatforms(Guid StopId, Guid? agencyID)
    {

        using var _context = _globalDbContextFactory();

        var query = _context.Platform
            .Include(x => x.TransportPoint)
            .Include(x => x.TransportPoint.Agency)
            .Where(x =>
                x.TransportPoint.Parent.Stop.Any(y => y.StopId == StopId) &&
                (agencyID == null || x.TransportPoint.AgencyId == agencyID))
            .ProjectTo<PlatformDto>(_mapper.ConfigurationProvider);

        var result = await query.ToListAsync();

        if (result != null) return result;
        return new List<PlatformDto>();
    }

    public async Task<List<PlatformPairDto>> GetStopTransfers(Guid stopId, Guid? agencyId, double radiusMeters)
    {

        using var _context = _globalDbContextFactory();

        // 1️⃣ Načíst platformy daného stopu
        var myPlatformsDto = await _context.Platform
            .Include(x => x.TransportPoint)
            .Include(x => x.TransportPoint.Agency)
            .Include(tp => tp.TransportPoint.Parent)
            .Where(x =>
                x.TransportPoint.Parent.Stop.Any(y => y.StopId == stopId) &&
                (agencyId == null || x.TransportPoint.AgencyId == agencyId))
            .ProjectTo<PlatformDto>(_mapper.ConfigurationProvider)
            .ToListAsync();

        if (myPlatformsDto?.Count==0) return new List<PlatformPairDto>();

        // 2️⃣ Referenční bod = první platforma
        Guid? refAgencyId = myPlatformsDto.First().TransportPoint.Parent.AgencyId;
        // The first platform's parent coordinates are preferred, then the platform's own, then 0;
        // the candidate search is limited to the parent's agency.
        double refLat = myPlatformsDto.First().TransportPoint.Parent.Latitude ?? myPlatformsDto.First().TransportPoint.Latitude ?? 0;
        double refLon = myPlatformsDto.First().TransportPoint.Parent.Longitude ?? myPlatformsDto.First().TransportPoint.Longitude ?? 0;

        // 3️⃣ Načíst všechny platformy v agenturách (mohou patřit kamkoliv)
        var allPlatforms = await _context.Platform
            .Include(x => x.TransportPoint)
            .ThenInclude(tp => tp.Parent) // pro Parent coordinates
            .Include(x => x.TransportPoint.Agency)
            .Where(x => x.TransportPoint.AgencyId == refAgencyId  //same agency (transit operator)
                        && x.TransportPoint != null
                        && x.TransportPoint.Latitude.HasValue
                        && x.TransportPoint.Longitude.HasValue
                        && !(x.TransportPoint.Latitude.Value == 0 && x.TransportPoint.Longitude.Value == 0))
            .ToListAsync();

        // 4️⃣ Filtrace podle vzdálenosti radiusMeters
        var platformsInRadius = allPlatforms
            .Where(p =>
                TDMath.GetDistanceMeters(refLat, refLon, p.TransportPoint.Latitude.Value,
                    p.TransportPoint.Longitude.Value) <= radiusMeters)
            .ToList();

        if (!platformsInRadius.Any()) return new List<PlatformPairDto>();

        // 5️⃣ Udělat všechny páry a spočítat vzdálenost
        var result = new List<PlatformPairDto>();

        // Pairs are ordered, so A→B and B→A are both added; three qualifying platforms give up to
        // six pairs.
        foreach (var from in platformsInRadius)
        {
            foreach (var to in platformsInRadius)
            {
                if (from.PlatformId == to.PlatformId) continue; // vynech stejnou platformu
                // Two nearby platforms that both belong to other stops are never paired with each
                // other.
                if (!(myPlatformsDto.Any(s=>s.PlatformId==from.PlatformId) || myPlatformsDto.Any(s=>s.PlatformId==to.PlatformId))) continue; // at least one param must be from defined stop (myPlatformsDto)

                // This distance is measured between the two platforms themselves, whereas the
                // radius filter measured from the reference point.
                double distance = TDMath.GetDistanceMeters(from.TransportPoint.Latitude.Value, from.TransportPoint.Longitude.Value, to.TransportPoint.Latitude.Value, to.TransportPoint.Longitude.Value);

                // přidej pár
                var Transfer = await _context.Transfer.Where(t => t.TransportPoint1Id == from.TransportPointId && t.TransportPoint2Id == to.TransportPointId).FirstOrDefaultAsync();
                // The transfer lookup matches only a row stored as from→to (a to→from row is not
                // found), runs one query per pair and leaves Transfer null when no row exists.
                result.Add(new PlatformPairDto
                {
                    From = from,
                    To = to,
                    DistanceMeters = distance,
                    Transfer = Transfer
                });
            }
        }

        
        return result.OrderBy(x => x.Number).ThenBy(x => x.Number2).ToList();
    }

    public void AddStops(IEnumerable<Stop> stops)
    {
        // Null or empty input returns before any context is created.
        if (stops == null || !stops.Any()) return;

        using var db = _globalDbContextFactory();
        db.Stop.AddRange(stops);
        // The added stops are saved in a single synchronous SaveChanges on this context, which is
        // disposed when the method returns.
        db.SaveChanges();
    }
}
