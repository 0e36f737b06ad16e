/*
 * Defines a camera view that holds a chosen camera and orientation and can be started, using the
 * back camera by default.
 */
namespace Plugin.CustomCamera.Abstractions
{
    public interface ICustomCameraView
    {
        CameraSelection SelectedCamera { get; set; }

        CameraOrientation CameraOrientation { get; set; }

        void Start(CameraSelection selectedCamera = CameraSelection.Back);
        
    }
}
