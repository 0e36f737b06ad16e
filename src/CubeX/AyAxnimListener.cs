/*
 * Plays a show animation on the first two children of a layout when a press starts, and a hide
 * animation when the finger lifts or drags out of the touched view. Releasing inside the view also
 * runs the supplied action, while a drag-out cancels the press until the next release clears the
 * flag.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Animation;

namespace CubeX
{
    class AyAxnimListener : Java.Lang.Object, View.IOnTouchListener
    {
        readonly Action OnPress;
        /// <summary>
        /// Static, so every instance shares it, and each Down overwrites it.
        /// </summary>
        private static Rect rect;
        private bool Cancelled = false;
        private Context mContext;
        private View view1, view2;

        public AyAxnimListener(Context C, LinearLayout P, Action A)
        {
            mContext = C;
            OnPress = A;
            view1 = P.GetChildAt(0);
            view2 = P.GetChildAt(1);
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    view1.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.fab_show));
                    view2.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.fab_show));
                    // Bounds are in parent coordinates, matching the conversion used on Move.
                    rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
                    break;
                case MotionEventActions.Up:
                    if (!Cancelled)
                    {
                        view1.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.fab_hideanim));
                        view2.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.fab_hideanim));
                        OnPress();
                    }
                    else
                        Cancelled = false;
                    break;
                case MotionEventActions.Move:
                    if (!Cancelled)
                    {
                        // GetX/GetY are view-relative, so adding Left/Top maps them to parent
                        // coordinates: with Left 100 and width 50, x 60 gives 160, outside
                        // 100–150.
                        if (!rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
                        {
                            view1.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.fab_hideanim));
                            view2.StartAnimation(AnimationUtils.LoadAnimation(mContext.ApplicationContext, Resource.Animation.fab_hideanim));
                            Cancelled = true;
                        }
                    }
                    break;
            }

            // Returning true consumes Down, so Move and Up keep arriving.
            return true;
        }
    }
}
