/*
 * Chooses which camera to use: none, the front one or the back one.
 */
namespace Plugin.CustomCamera.Abstractions
{
    public enum CameraSelection
    {
        None = 0,
        Front = 1,
        Back = 2,
    }
}
