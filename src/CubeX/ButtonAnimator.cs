/*
 * Turns a view into a press button driven by raw touch events. A press plays the down animation,
 * and lifting the finger plays the up animation and then runs the supplied action. A static lock
 * shared by every instance lets only one button be held at a time, and each instance's own lock
 * marks which button holds it. Dragging out of the view's bounds, or a cancelled gesture, plays
 * the up animation and drops the press without running the action.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Java.Lang;
using System;
using static Xamarin.Essentials.Platform;

namespace CubeX
{
    public class ButtonAnimator : Java.Lang.Object, View.IOnTouchListener
    {
        public enum AnimaionStyles
        {
            Spotify, MinUpDown
        }

        private Rect ButtonBoundary;
        private readonly Action OnPress;
        private readonly Context mContext;
        private readonly Android.Views.Animations.Animation ButtonUpAnimation;
        private readonly Android.Views.Animations.Animation ButtonDownAnimation;

        public bool LocalLock;
        /// <summary>
        /// Shared by all instances. It is set on an accepted Down and cleared on Up, Cancel or
        /// drag-out, so a Down on a second button is ignored while another button is held.
        /// </summary>
        public static bool GlobalLock;
        public ButtonAnimator(Context mContext, Action OnPress, AnimaionStyles Style)
        {
            this.OnPress = OnPress;
            this.mContext = mContext;
            if (Style == AnimaionStyles.Spotify)
            {
                ButtonUpAnimation = AnimationUtils.LoadAnimation(mContext, Resource.Animation.Upp);
                ButtonDownAnimation = AnimationUtils.LoadAnimation(mContext, Resource.Animation.Down);
            }
            else if (Style == AnimaionStyles.MinUpDown)
            {
                ButtonUpAnimation = AnimationUtils.LoadAnimation(mContext, Resource.Animation.MinUp);
                ButtonDownAnimation = AnimationUtils.LoadAnimation(mContext, Resource.Animation.MinDown);
            }

            LocalLock = false;
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    if (!GlobalLock)
                    {
                        v.StartAnimation(ButtonDownAnimation);
                        // Left, Top, Right and Bottom are in the parent's coordinates, so the
                        // bounds are captured in that space at press time.
                        ButtonBoundary = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                        GlobalLock = true;
                        LocalLock = true;
                    }
                    break;
                case MotionEventActions.Up:
                    if (GlobalLock && LocalLock)
                    {
                        v.StartAnimation(ButtonUpAnimation);
                        // OnPress runs before the locks are cleared, so this button still counts
                        // as held while it executes.
                        OnPress();
                        GlobalLock = false;
                        LocalLock = false;
                    }
                    break;
                case MotionEventActions.Move:
                    if (GlobalLock && LocalLock && ButtonBoundary != null)
                    {
                        // GetX and GetY are relative to the view, so adding Left and Top moves
                        // them into the boundary's space. With bounds (100,200)-(300,260), a touch
                        // at x=250, y=30 maps to (350,230), which lies past Right and releases the
                        // press.
                        if (!ButtonBoundary.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                        {
                            v.StartAnimation(ButtonUpAnimation);
                            GlobalLock = false;
                            LocalLock = false;
                        }
                    }
                    break;
                case MotionEventActions.Cancel:
                    if (GlobalLock && LocalLock)
                    {
                        v.StartAnimation(ButtonUpAnimation);
                        GlobalLock = false;
                        LocalLock = false;
                    }
                    break;
            }
            // Returning true consumes the Down, which is what keeps the later Move, Up and Cancel
            // events coming to this listener.
            return true;
        }
    }
}
