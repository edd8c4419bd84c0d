using AutoMapper;
using td_timetable_lib.EFModels.Global.Entity;

namespace td_timetable_lib;

// Found by AddTDTimetableLib's cfg.AddMaps; the DTOs derive from the entities, so the default maps carry every member
public class MappingProfile : Profile
{
    public MappingProfile()
    {
        // RegistrationTests checks these maps with AssertConfigurationIsValid.
        CreateMap<Line, LineDto>();
        CreateMap<Platform, PlatformDto>();
        CreateMap<Agency, AgencyDto>();
    }
}
