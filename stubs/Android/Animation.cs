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
        public interface IAnimationListener
        {
            void OnAnimationStart(Animation a);
            void OnAnimationEnd(Animation a);
            void OnAnimationRepeat(Animation a);
        }
        public class AnimationStartEventArgs : EventArgs { }
        public class AnimationEndEventArgs : EventArgs { }
        public class AnimationRepeatEventArgs : EventArgs { }
        public Animation() { }
        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public bool FillEnabled { get; set; }
        public long StartOffset { get; set; }
        public int RepeatCount { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public IInterpolator Interpolator { get; set; }
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public event EventHandler<AnimationRepeatEventArgs> AnimationRepeat;
        IAnimationListener listener;
        public void SetAnimationListener(IAnimationListener l) => listener = l;
        public void SetInterpolator(IInterpolator i) => Interpolator = i;
        public void SetDuration(long d) => Duration = d;
        public void Cancel() { }
        public void Reset() { }
        internal void Run()
        {
            AnimationStart?.Invoke(this, new AnimationStartEventArgs());
            listener?.OnAnimationStart(this);
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs());
            listener?.OnAnimationEnd(this);
        }
    }
    public enum RepeatMode { Restart = 1, Reverse = 2 }
    public interface IInterpolator { }
    public class LinearInterpolator : Java.Lang.Object, IInterpolator { }
    public class AccelerateInterpolator : Java.Lang.Object, IInterpolator { public AccelerateInterpolator() { } public AccelerateInterpolator(float f) { } }
    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator { public DecelerateInterpolator() { } public DecelerateInterpolator(float f) { } }
    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator { }
    public class OvershootInterpolator : Java.Lang.Object, IInterpolator { public OvershootInterpolator() { } public OvershootInterpolator(float f) { } }
    public class BounceInterpolator : Java.Lang.Object, IInterpolator { }
    public class AlphaAnimation : Animation { public AlphaAnimation(float from, float to) { } }
    public class TranslateAnimation : Animation { public TranslateAnimation(float a, float b, float c, float d) { } }
    public class RotateAnimation : Animation { public RotateAnimation(float a, float b) { } }
    public class ScaleAnimation : Animation { public ScaleAnimation(float a, float b, float c, float d) { } }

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
        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
        public void AddListener(IAnimatorListener l) => listeners.Add(l);
        public long Duration { get; set; }
        public virtual Animator SetDuration(long d) { Duration = d; return this; }
        public void SetInterpolator(Java.Lang.Object i) { }
        public long StartDelay { get; set; }
        public virtual void Start()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            foreach (var l in listeners) l.OnAnimationStart(this);
            Apply();
            AnimationEnd?.Invoke(this, EventArgs.Empty);
            foreach (var l in listeners) l.OnAnimationEnd(this);
        }
        protected virtual void Apply() { }
        public void Cancel() { }
        public void End() { }
    }

    public interface ITypeEvaluator { }
    public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator { }
    public class LayoutTransition : Java.Lang.Object { }

    public class ValueAnimator : Animator
    {
        public const int Infinite = -1;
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
        public Java.Lang.Object AnimatedValue => Value is int i ? i : Value is float f ? (Java.Lang.Object)f : null;
        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { Value = values[values.Length - 1] };
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { Value = values[values.Length - 1] };
        protected override void Apply() => Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
    }
    public enum ValueAnimatorRepeatMode { Restart = 1, Reverse = 2 }

    public class ObjectAnimator : ValueAnimator
    {
        object target;
        string property;
        /// <summary>Sets the property's last value on the target at the end, as the animation would.</summary>
        public static ObjectAnimator OfInt(Java.Lang.Object target, string property, params int[] values) =>
            new ObjectAnimator { target = target, property = property, Value = values[values.Length - 1] };
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string property, params float[] values) =>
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

    public class AnimatorSet : Animator
    {
        readonly List<Animator> items = new List<Animator>();
        public void PlayTogether(params Animator[] a) => items.AddRange(a);
        public void PlaySequentially(params Animator[] a) => items.AddRange(a);
        protected override void Apply() { foreach (var a in items) a.Start(); }
    }
}
