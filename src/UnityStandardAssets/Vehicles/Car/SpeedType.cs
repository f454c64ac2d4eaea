/*
 * Lists the two speed units: miles or kilometres per hour.
 */
namespace UnityStandardAssets.Vehicles.Car
{
    enum SpeedType
    {
        MPH,
        KPH
    }
}
