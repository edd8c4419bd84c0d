/*
 * Mapping target for agencies that adds nothing to the entity.
 */
namespace td_timetable_lib.EFModels.Global.Entity;

public class AgencyDto : Agency
{
}
