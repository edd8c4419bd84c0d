/*
 * Platform subclass exposing the transport point name and agency name, returning null when those
 * navigations are not set.
 */
using System;

namespace td_timetable_lib.EFModels.Global.Entity
{
    public class PlatformDto : Platform
    {
        public PlatformDto()
        {

        }

        /// <summary>
        /// Pre-creates a TransportPoint with TransportPointTypeId 3 and the given AgencyId, so Name
        /// and AgencyName have a point to read from the start.
        /// </summary>
        public PlatformDto(Guid agencyId)
        {
            TransportPoint = new TransportPoint
            {
                TransportPointTypeId = 3,
                AgencyId = agencyId
            };
        }

        public string? Name { get { return TransportPoint?.Name; } }
        public string? AgencyName { get { return TransportPoint?.Agency?.Name; } }
    }
}
