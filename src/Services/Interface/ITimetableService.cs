/*
 * Contract for timetable reads and stop writes on GlobalDbContext. It covers lines for an agency
 * and date, trip stops, trip validity dates, stops, platforms, stop transfers within a radius, and
 * adding stops.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using td_timetable_lib.EFModels.Global;
using td_timetable_lib.EFModels.Global.Entity;


namespace td_timetable_lib.Services.Interface
{
    public interface ITimetableService
    {
        GlobalDbContext CreateDbContext();
        Task<List<LineDto>> GetLines(Guid agencyId, DateOnly date = default);
        Task<List<TripStop>> GetTripStops(Guid lineId, byte direction);
        Task<List<TripValidity>> GetTripValidity(Guid tripId, DateOnly? dateFrom, DateOnly? dateTo);
        Task<List<Stop>> GetStops();
        Task<List<PlatformDto>> GetPlatforms(Guid StopId, Guid? agencyID);
        Task<List<PlatformPairDto>> GetStopTransfers(Guid stopId, Guid? agencyId, double radius);
        void AddStops(IEnumerable<Stop> stops);
        /// <summary>
        /// Unlike the other members, this GetPlatforms overload takes a GlobalDbContext from the
        /// caller, such as one made by CreateDbContext, so the caller supplies and keeps that
        /// context.
        /// </summary>
        Task<List<Platform>> GetPlatforms(Guid agencyId, GlobalDbContext context);
    }
}
