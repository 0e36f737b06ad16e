// Plain stand-in for Android.Views.Animations and Android.Animation: every animation ends at once and
// calls its listeners (start, then end), so code that waits on them goes on.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public class AnimationStartEventArgs : EventArgs { }
        public class AnimationEndEventArgs : EventArgs { }
        public Animation() { }
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        internal void Run()
        {
            AnimationStart?.Invoke(this, new AnimationStartEventArgs());
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs());
        }
    }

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
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public long Duration { get; set; }
        public virtual Animator SetDuration(long d) { Duration = d; return this; }
        public virtual void Start()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            Apply();
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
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
        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator a) { Animation = a; }
            public ValueAnimator Animation { get; }
        }
        public event EventHandler<AnimatorUpdateEventArgs> Update;
        internal object Value;
        protected override void Apply() => Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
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
            if (target is View v)
            {
                if (property == "backgroundColor") v.SetBackgroundColor(new Android.Graphics.Color((int)Value));
                else if (property == "alpha") v.Alpha = (float)Value;
                else if (property == "translationX") v.TranslationX = (float)Value;
                else if (property == "translationY") v.TranslationY = (float)Value;
            }
            base.Apply();
        }
    }
}
