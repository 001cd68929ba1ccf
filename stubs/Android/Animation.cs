// Stand-in for Android (Mono.Android): Android.Animation. An animator read from res/animator runs for its
// android:duration on a timer, raising its start and end events; there is nothing to draw.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Animation
{
    public class Animator : Java.Lang.Object
    {
        private System.Threading.Timer _timer;

        public long Duration { get; set; }

        public event EventHandler AnimationStart;

        public event EventHandler AnimationEnd;

        public bool IsRunning { get; private set; }

        public virtual void Start()
        {
            IsRunning = true;
            AnimationStart?.Invoke(this, EventArgs.Empty);
            _timer = new System.Threading.Timer(_ => OS.Looper.RunOnMainThread(End), null, Duration, System.Threading.Timeout.Infinite);
        }

        public virtual void End()
        {
            if (!IsRunning)
            {
                return;
            }
            IsRunning = false;
            _timer?.Dispose();
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class AnimatorInflater
    {
        /// <summary>
        /// An animator set lasts as long as its longest child.
        /// </summary>
        public static Animator LoadAnimator(Context context, int id)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var document = context.Resources.Table.LoadXml("animator", "Animator", id);
            var duration = document.Root.DescendantsAndSelf()
                .Select(e => (long?)e.Attribute(android + "duration") + ((long?)e.Attribute(android + "startOffset") ?? 0))
                .Max() ?? 0;
            return new Animator { Duration = duration };
        }
    }
}
