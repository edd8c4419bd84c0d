/*
 * Provides the library's entry point, which holds EF Core options for GlobalDbContext and a shared
 * mapper, and hands out the agency and timetable services. Each service gets a factory that calls
 * CreateDbContext, so every query opens its own context. The services themselves are created once,
 * on first access. The extension method registers AutoMapper profiles from this assembly and a
 * single TDTimetableLib instance, which can be resolved both by its class and by ITDTimetableLib.
 */
using AutoMapper;

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

using System.Reflection;

using td_timetable_lib.EFModels.Global;
using td_timetable_lib.Models.Interface;
using td_timetable_lib.Services.Interface;

namespace td_timetable_lib
{
    public class TDTimetableLib : ITDTimetableLib
    {
        private DbContextOptions<GlobalDbContext> _options;
        private readonly IMapper _mapper;
        private ITimetableService _timetableService;
        private IAgencyService _agencyService;

        public TDTimetableLib(string connectionString, IMapper mapper)
        {
            // Blank or whitespace strings are rejected before any options are built, and the
            // options are fixed to the SQL Server provider.
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                throw new ArgumentException("Connection string cannot be null or empty.", nameof(connectionString));
            }
            // Build and store EF options
            var optionsBuilder = new DbContextOptionsBuilder<GlobalDbContext>();
            optionsBuilder.UseSqlServer(connectionString);
            _options = optionsBuilder.Options;
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        // Runs the library on any EF Core provider's options
        public TDTimetableLib(DbContextOptions<GlobalDbContext> options, IMapper mapper)
        {
            _options = options;
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        // Public method for repositories to create DbContext per operation
        public GlobalDbContext CreateDbContext()
        {
            if (_options == null)
                throw new InvalidOperationException("Library not initialized. Call Init() first.");
            // Returns a new context on every call. The caller owns it and must dispose of it, as
            // AgencyService does with its using declaration.
            return new GlobalDbContext(_options);
        }
        public ITimetableService Timetable
        {
            get
            {
                // Created on first read and reused afterwards. The lambda defers CreateDbContext
                // until the service actually runs a query.
                if (_timetableService == null)
                {
                    _timetableService = new Services.TimetableService(() => CreateDbContext(), _mapper);
                }
                return _timetableService;
            }
        }
        public IAgencyService Agency
        {
            get
            {
                if (_agencyService == null)
                {
                    _agencyService = new Services.AgencyService(() => CreateDbContext(), _mapper);
                }
                return _agencyService;
            }
        }
    }
    public static class TDTimetableLibExtensions
    {
        public static IServiceCollection AddTDTimetableLib(this IServiceCollection services, string connectionString)
        {
            services.AddAutoMapper(cfg => {
                // Scan the assembly where the TDTimetableLib class is defined
                cfg.AddMaps(typeof(TDTimetableLib).Assembly);
            });
            // Register as singleton, since it holds options and per-request DbContext
            services.AddSingleton(provider =>
            {
                // The mapper comes from the AddAutoMapper registration earlier in this method, so
                // it is available whenever the singleton is first resolved.
                var mapper = provider.GetRequiredService<IMapper>();
                return new TDTimetableLib(connectionString, mapper);
            });

            // Expose the same instance through the interface
            services.AddSingleton<ITDTimetableLib>(provider =>
                provider.GetRequiredService<TDTimetableLib>()
            );
            return services;
        }
    }

}
