/*
 * Geometry helpers for the timetable, currently the distance between two coordinates on a
 * spherical Earth of fixed radius.
 */
namespace td_timetable_lib.Helpers;

public static class TDMath
{
    /// <summary>
    /// Mean Earth radius; all distances scale linearly with it.
    /// </summary>
    private const double EarthRadiusMeters = 6371000;

    // Great-circle (haversine) distance in metres between two points given in degrees
    public static double GetDistanceMeters(double lat1, double lon1, double lat2, double lon2)
    {
        double dLat = ToRadians(lat2 - lat1);
        double dLon = ToRadians(lon2 - lon1);
        double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                   Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
        // Atan2 of sqrt(a) and sqrt(1 - a) gives half the central angle; doubled and multiplied by
        // the radius it gives the arc length in metres.
        return EarthRadiusMeters * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
    }

    private static double ToRadians(double degrees) => degrees * Math.PI / 180;
}
