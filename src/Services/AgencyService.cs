/*
 * Reads agencies from the global database as AgencyDto objects. For each query it opens a fresh
 * context from the injected factory and disposes of it once the list is loaded.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using td_timetable_lib.EFModels.Global;
using td_timetable_lib.EFModels.Global.Entity;
using td_timetable_lib.Services.Interface;

namespace td_timetable_lib.Services
{
    internal class AgencyService : IAgencyService
    {
        private readonly Func<GlobalDbContext> _GlobalDbContextFactory;
        private readonly IMapper _mapper;
        public AgencyService(Func<GlobalDbContext> GlobalDbContextFactory, IMapper mapper)
        {
            _GlobalDbContextFactory = GlobalDbContextFactory;
            _mapper = mapper;
        }
        public async Task<List<AgencyDto>> GetAgenciesAsync(int agencyNumber = 0, int agencyType = 0, Guid AgencyId = default(Guid))
        {
            using var Global = _GlobalDbContextFactory();
            // A zero or empty Guid argument turns that filter off. For example, agencyType 3 with
            // the other arguments left at their defaults returns every agency of Type 3.
            return await Global.Agency.AsQueryable()
                .ProjectTo<AgencyDto>(_mapper.ConfigurationProvider)
                .Where(x => (x.Type == agencyType || agencyType == 0) &&
                            (x.Number == agencyNumber || agencyNumber == 0) &&
                            (x.AgencyId == AgencyId || AgencyId == default(Guid))
                ).ToListAsync();
        }
    }
}
