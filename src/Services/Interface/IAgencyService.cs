/*
 * Asynchronous agency lookup returning AgencyDto lists; each filter parameter is optional and
 * defaults to 0 or Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using td_timetable_lib.EFModels.Global.Entity;


namespace td_timetable_lib.Services.Interface
{
    public interface IAgencyService
    {
        Task<List<AgencyDto>> GetAgenciesAsync(int agencyNumber = 0, int agencyType = 0, Guid AgencyId = default);
    }
}
