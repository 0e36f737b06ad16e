/*
 * Gives callers access to the custom camera's view.
 */
namespace Plugin.CustomCamera.Abstractions
{
    public interface ICustomCamera
    {
        ICustomCameraView CustomCameraView { get; }
    }
}
