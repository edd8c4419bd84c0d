/*
 * Entry point of the library: fresh database contexts plus the timetable and agency services.
 */
using td_timetable_lib.EFModels.Global;
using td_timetable_lib.Services.Interface;

namespace td_timetable_lib.Models.Interface;

public interface ITDTimetableLib
{
    GlobalDbContext CreateDbContext();
    ITimetableService Timetable { get; }
    IAgencyService Agency { get; }
}
