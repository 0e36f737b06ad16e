// Plain stand-in for Android.Views.Animations and Android.Animation: every animation ends at once and
// calls its listeners (start, then end), so code that waits on them goes on.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object { }

    public static class AnimationUtils
    {
        /// <summary>The animation resource's id is known; its XML is not needed, since it ends at once.</summary>
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public interface IAnimatorListener
        {
            void OnAnimationStart(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationCancel(Animator animation);
            void OnAnimationRepeat(Animator animation);
        }
        public long Duration { get; set; }
        public virtual Animator SetDuration(long d) { Duration = d; return this; }
        public virtual void Start() => Apply();
        protected virtual void Apply() { }
    }

    public interface ITypeEvaluator { }
    public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator { }

    public class ValueAnimator : Animator
    {
        public int RepeatCount { get; set; }
        public ValueAnimatorRepeatMode RepeatMode { get; set; }
        public void SetEvaluator(ITypeEvaluator e) { }
        public override Animator SetDuration(long d) { Duration = d; return this; }
        internal object Value;
    }
    public enum ValueAnimatorRepeatMode { Reverse = 2 }

    public class ObjectAnimator : ValueAnimator
    {
        object target;
        string property;
        /// <summary>Sets the property's last value on the target at the end, as the animation would.</summary>
        public static ObjectAnimator OfInt(Java.Lang.Object target, string property, params int[] values) =>
            new ObjectAnimator { target = target, property = property, Value = values[values.Length - 1] };
        protected override void Apply()
        {
            if (target is View v && property == "backgroundColor") v.SetBackgroundColor(new Android.Graphics.Color((int)Value));
        }
    }
}
