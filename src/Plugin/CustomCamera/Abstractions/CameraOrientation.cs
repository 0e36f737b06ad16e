/*
 * Camera rotation in degrees; None and Rotation0 share the value 0, and Automatic is -1.
 */
namespace Plugin.CustomCamera.Abstractions
{
    public enum CameraOrientation
    {
        None = 0,
        Automatic = -1,
        Rotation0 = 0,
        Rotation90 = 90,
        Rotation180 = 180,
        Rotation270 = 270,
    }
}
