/*
 * Lists the wheel layouts a car's drive can use.
 */
namespace UnityStandardAssets.Vehicles.Car
{
    enum CarDriveType
    {
        FrontWheelDrive,
        RearWheelDrive,
        FourWheelDrive
    }
}
