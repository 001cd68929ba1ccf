// Stand-in for Android (Mono.Android): Android.Widget. Widgets keep their text, colour, typeface, image and
// checked state; a toast is written to the log, there being no screen.
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }

        public string Text { get; set; } = string.Empty;

        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);

        public Typeface Typeface { get; set; } = Typeface.Default;

        public void SetText(int resid)
        {
            Text = Context.Resources.GetString(resid);
        }

        public void SetText(string text, BufferType type)
        {
            // The buffer type is ignored here. Android uses it to make the text spannable or
            // editable.
            Text = text;
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color.ToArgb();
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>
        /// The drawable resource shown; there is no screen to draw it on.
        /// </summary>
        internal int ImageResource { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Scrolls by whole steps; with no layout there is no content height to stop at below.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        private const int Step = 100;

        public ScrollView(Context context) : base(context)
        {
        }

        public int ScrollY { get; private set; }

        public void ScrollTo(int x, int y)
        {
            ScrollY = Math.Max(0, y);
        }

        public bool ArrowScroll(FocusSearchDirection direction)
        {
            var before = ScrollY;
            ScrollTo(0, ScrollY + (direction == FocusSearchDirection.Down ? Step : -Step));
            return ScrollY != before;
        }
    }

    public abstract class CompoundButton : TextView
    {
        private bool _checked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        public virtual bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Checking one button of a radio group unchecks the others.
    /// </summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                if (value && Parent is RadioGroup group)
                {
                    group.OnChildChecked(this);
                }
            }
        }

        public override void Toggle()
        {
            if (!Checked)
            {
                Checked = true;
            }
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        internal void OnChildChecked(RadioButton checkedButton)
        {
            foreach (var button in Enumerable.Range(0, ChildCount).Select(GetChildAt).OfType<RadioButton>().Where(b => b != checkedButton))
            {
                button.Checked = false;
            }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            // The duration is ignored in this stub, and the text is looked up at once. Show only
            // writes a log line, where Android shows the toast on screen.
            return new Toast(context.Resources.GetString(resId));
        }

        public void Show()
        {
            Util.Log.Info("Toast", _text);
        }
    }
}
