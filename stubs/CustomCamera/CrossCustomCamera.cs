// Plain stand-in for the camera device (Plugin.CustomCamera): CrossCustomCamera.Current, whose
// CustomCameraView is the camera view the app last inflated (see CustomCameraView.cs).
using Plugin.CustomCamera.Abstractions;

namespace Plugin.CustomCamera
{
    public static class CrossCustomCamera
    {
        public static ICustomCamera Current { get; } = new CustomCameraImplementation();

        class CustomCameraImplementation : ICustomCamera
        {
            public ICustomCameraView CustomCameraView => Plugin.CustomCamera.CustomCameraView.Current;
        }
    }
}
