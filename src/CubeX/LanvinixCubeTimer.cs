using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace CubeX
{
    /// <summary>
    /// Turns the touches on the cube timer's two pads into the steps of a timed solve: put both
    /// hands on the pads, hold them for holdMillis, lift a hand to start, touch a pad to stop.
    /// The timing itself is left to the caller; this class only reports the steps through its
    /// events, all raised on the UI thread.
    /// </summary>
    public class LanvinixCubeTimer
    {
        public enum LanvinixTimerStates
        {
            /// <summary>Nothing held: no hold is under way, nothing is timed.</summary>
            Idle,
            /// <summary>Both pads are held, but not yet for holdMillis.</summary>
            Uninitiated,
            /// <summary>Held long enough: lifting a hand starts the solve.</summary>
            Initiated,
            Running,
            /// <summary>Stopped by a touch or by StopTimer; the next touch after all fingers are off starts afresh.</summary>
            Stopped
        }

        public enum GuideStates
        {
            PlaceHands, PlaceBothHands, Hold, ReleaseToStart, PlaceToStop
        }

        public event Action InitiationStarted;
        public event Action InitiationCancelled;
        public event Action Initiated;
        public event Action Started;
        public event Action Stopped;
        public event Action GuideStateChanged;
        public event Action ThreeFingerWarningOccured;

        volatile LanvinixTimerStates timerState = LanvinixTimerStates.Idle;
        public LanvinixTimerStates CurrentTimerState => timerState;
        public GuideStates CurrentGuideState { get; private set; } = GuideStates.PlaceHands;

        readonly Activity activity;
        readonly int holdMillis;
        readonly Handler handler = new Handler(Looper.MainLooper);
        readonly object stopLock = new object();

        /// <summary>Fingers now down on each pad.</summary>
        int leftFingers, rightFingers;
        /// <summary>
        /// Set for a pad whose fingers were forgotten by DeployTouchResetMeasures; its events are
        /// skipped until its next first finger (Down).
        /// </summary>
        bool leftIgnored, rightIgnored;
        /// <summary>Raised with each new hold or reset, so a pending hold check from before is void.</summary>
        int holdGeneration;

        public LanvinixCubeTimer(Activity activity, ImageView leftPad, ImageView rightPad, int holdMillis)
        {
            this.activity = activity;
            this.holdMillis = holdMillis;

            leftPad.Touch += (s, e) => { e.Handled = true; OnPadTouch(true, e.Event); };
            rightPad.Touch += (s, e) => { e.Handled = true; OnPadTouch(false, e.Event); };
        }

        /// <summary>
        /// Stops a running timer without raising Stopped (the caller has already dealt with the
        /// stop, as at the 100-minute limit). May be called from any thread.
        /// </summary>
        public void StopTimer()
        {
            if (TryStop())
            {
                activity.RunOnUiThread(() => SetGuide(GuideStates.PlaceHands));
            }
        }

        /// <summary>
        /// Forgets the fingers on the pads and any hold under way, so the next touches start
        /// fresh; fingers still down are ignored until they are lifted. A running timer keeps
        /// running.
        /// </summary>
        public void DeployTouchResetMeasures()
        {
            holdGeneration++;
            leftIgnored = leftIgnored || leftFingers > 0;
            rightIgnored = rightIgnored || rightFingers > 0;
            leftFingers = 0;
            rightFingers = 0;

            if (timerState == LanvinixTimerStates.Running) { return; }

            timerState = LanvinixTimerStates.Idle;
            SetGuide(GuideStates.PlaceHands);
        }

        void OnPadTouch(bool left, MotionEvent e)
        {
            MotionEventActions action = e.ActionMasked;

            if (left ? leftIgnored : rightIgnored)
            {
                if (action != MotionEventActions.Down) { return; }
                if (left) { leftIgnored = false; } else { rightIgnored = false; }
            }

            int fingers;
            switch (action)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown: fingers = e.PointerCount; break;
                // PointerCount still includes the finger going up.
                case MotionEventActions.PointerUp: fingers = e.PointerCount - 1; break;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel: fingers = 0; break;
                default: return;
            }

            bool wasEmpty = leftFingers == 0 && rightFingers == 0;
            if (left) { leftFingers = fingers; } else { rightFingers = fingers; }
            bool fingerDown = action == MotionEventActions.Down || action == MotionEventActions.PointerDown;

            switch (timerState)
            {
                case LanvinixTimerStates.Running:
                    if (fingerDown && TryStop())
                    {
                        Stopped?.Invoke();
                        SetGuide(GuideStates.PlaceHands);
                    }
                    return;

                case LanvinixTimerStates.Stopped:
                    // The fingers that stopped the timer are let go before a new solve can begin.
                    if (!wasEmpty)
                    {
                        if (leftFingers == 0 && rightFingers == 0) { timerState = LanvinixTimerStates.Idle; }
                        return;
                    }
                    timerState = LanvinixTimerStates.Idle;
                    break;
            }

            if (fingerDown && (leftFingers >= 3 || rightFingers >= 3 || leftFingers + rightFingers >= 3))
            {
                DeployTouchResetMeasures();
                ThreeFingerWarningOccured?.Invoke();
                return;
            }

            switch (timerState)
            {
                case LanvinixTimerStates.Idle:
                    if (leftFingers > 0 && rightFingers > 0) { BeginHold(); }
                    else { SetGuide((leftFingers > 0 || rightFingers > 0) ? GuideStates.PlaceBothHands : GuideStates.PlaceHands); }
                    break;

                case LanvinixTimerStates.Uninitiated:
                    // A hand lifted before the hold was complete.
                    if (leftFingers == 0 || rightFingers == 0)
                    {
                        holdGeneration++;
                        timerState = LanvinixTimerStates.Idle;
                        InitiationCancelled?.Invoke();
                        SetGuide((leftFingers > 0 || rightFingers > 0) ? GuideStates.PlaceBothHands : GuideStates.PlaceHands);
                    }
                    break;

                case LanvinixTimerStates.Initiated:
                    if (leftFingers == 0 || rightFingers == 0)
                    {
                        timerState = LanvinixTimerStates.Running;
                        Started?.Invoke();
                        SetGuide(GuideStates.PlaceToStop);
                    }
                    break;
            }
        }

        /// <summary>
        /// Both pads are held: the hold is checked again after holdMillis on the UI thread.
        /// </summary>
        void BeginHold()
        {
            int generation = ++holdGeneration;
            timerState = LanvinixTimerStates.Uninitiated;
            InitiationStarted?.Invoke();
            SetGuide(GuideStates.Hold);

            handler.PostDelayed(() => {
                if (generation != holdGeneration || timerState != LanvinixTimerStates.Uninitiated) { return; }
                if (leftFingers == 0 || rightFingers == 0) { return; }

                timerState = LanvinixTimerStates.Initiated;
                Initiated?.Invoke();
                SetGuide(GuideStates.ReleaseToStart);
            }, holdMillis);
        }

        /// <summary>
        /// Moves a running timer to Stopped; false if it was not running. Locked because StopTimer
        /// comes from the caller's tick thread while touches come from the UI thread.
        /// </summary>
        bool TryStop()
        {
            lock (stopLock)
            {
                if (timerState != LanvinixTimerStates.Running) { return false; }
                timerState = LanvinixTimerStates.Stopped;
                return true;
            }
        }

        void SetGuide(GuideStates state)
        {
            if (CurrentGuideState == state) { return; }
            CurrentGuideState = state;
            GuideStateChanged?.Invoke();
        }
    }
}
