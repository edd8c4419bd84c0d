/*
 * Stop subclass whose only constructor starts it with a TransportPoint of TransportPointTypeId 1,
 * then reads name, agency name and external key through that point, giving null when it is
 * missing.
 */
namespace td_timetable_lib.EFModels.Global.Entity
{
    public class StopDto : Stop
    {
        public StopDto()
        {
            TransportPoint = new TransportPoint
            {
                TransportPointTypeId = 1
            };
        }

        public string? Name { get { return TransportPoint?.Name; } }
        public string? AgencyName { get { return TransportPoint?.Agency?.Name; } }
        public string? ExternalKey { get { return TransportPoint?.ExternalKey; } }

    }
}
