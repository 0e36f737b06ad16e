// Plain stand-in for the camera device (Plugin.CustomCamera): the camera view with the members the app
// calls (Start, CloseCamera, SetFlashLight, isFalshAvailable, textureView, ScaleFactor). No camera
// exists: what the camera sees is a picture file (PNG or JPEG) named by FramePath, or else by the
// CUBEX_CAMERA_FRAME environment variable; the launcher's `camera FILE` command and tests set it.
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Plugin.CustomCamera.Abstractions;

namespace Plugin.CustomCamera
{
    /// <summary>
    /// The camera preview. The last view created is the one the camera shows on (as
    /// CrossCustomCamera.Current.CustomCameraView); the static members act on it.
    /// </summary>
    public class CustomCameraView : FrameLayout, ICustomCameraView
    {
        /// <summary>
        /// The preview is 4:3 (a 1440 x 1080 camera held upright), so at the view's width its
        /// natural height is 4/3 of the width.
        /// </summary>
        const int PreviewLong = 4, PreviewShort = 3;

        static CustomCameraView current;
        static string framePath;
        static readonly object frameLock = new object();
        static string decodedPath;
        static DateTime decodedTime;
        static Bitmap decodedFrame;
        bool started;

        public CustomCameraView(Context context) : base(context) { current = this; }
        public CustomCameraView(Context context, IAttributeSet attrs) : base(context, attrs) { current = this; }

        internal static CustomCameraView Current => current;

        public CameraSelection SelectedCamera { get; set; }
        public CameraOrientation CameraOrientation { get; set; }

        /// <summary>True between Start and CloseCamera; frames come only while it is open.</summary>
        public static bool IsOpen { get; private set; }

        public static bool FlashLightOn { get; private set; }

        /// <summary>The stand-in's back camera has a flash.</summary>
        public static bool isFalshAvailable { get; set; } = true;

        /// <summary>The picture the camera sees; null falls back to CUBEX_CAMERA_FRAME.</summary>
        public static string FramePath
        {
            get => framePath ?? Environment.GetEnvironmentVariable("CUBEX_CAMERA_FRAME");
            set => framePath = value;
        }

        /// <summary>
        /// The height in px the preview has when shown at its own aspect ratio across the view's
        /// width (view width x 4 / 3, 1440 for a 1080 px view). The app stretches the view by
        /// ScaleFactor / holder height. 0 until the camera has been started.
        /// </summary>
        public static int ScaleFactor
        {
            get
            {
                var view = current;
                return view != null && view.started ? view.Width * PreviewLong / PreviewShort : 0;
            }
        }

        /// <summary>The preview surface; its Bitmap is the current frame.</summary>
        public static FrameTexture textureView { get; } = new FrameTexture();

        public void Start(CameraSelection selectedCamera = CameraSelection.Back)
        {
            SelectedCamera = selectedCamera;
            started = true;
            IsOpen = true;
        }

        /// <summary>Closing the camera also turns the flash off.</summary>
        public static void CloseCamera()
        {
            IsOpen = false;
            FlashLightOn = false;
        }

        public static void SetFlashLight(bool on) => FlashLightOn = on && isFalshAvailable;

        /// <summary>The picture file, decoded once per path and change time; null when there is none.</summary>
        static Bitmap Frame()
        {
            string path = FramePath;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            lock (frameLock)
            {
                DateTime time = File.GetLastWriteTimeUtc(path);
                if (path != decodedPath || time != decodedTime)
                {
                    try
                    {
                        decodedFrame = BitmapFactory.DecodeFile(path);
                    }
                    catch (IOException)
                    {
                        decodedFrame = null;
                    }
                    decodedPath = path;
                    decodedTime = time;
                }
                return decodedFrame;
            }
        }

        /// <summary>Stands in for the plugin's TextureView, of which the app reads Bitmap only.</summary>
        public class FrameTexture
        {
            /// <summary>
            /// A new bitmap of the current frame, scaled to the camera view's Width x Height; null
            /// when the camera is closed, the view has no size or there is no picture.
            /// </summary>
            public Bitmap Bitmap
            {
                get
                {
                    var view = current;
                    if (!IsOpen || view == null || view.Width <= 0 || view.Height <= 0)
                        return null;
                    Bitmap frame = Frame();
                    return frame == null ? null : Bitmap.CreateScaledBitmap(frame, view.Width, view.Height, true);
                }
            }
        }
    }
}
