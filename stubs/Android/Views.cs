// Stand-in for Android (Mono.Android): Android.Views. Views hold their state and listeners; LayoutInflater
// builds the view tree from the app's layout XML under res/layout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum FocusSearchDirection
    {
        Up = 33,
        Down = 130,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private MotionEvent(MotionEventActions action)
        {
            Action = action;
        }

        /// <summary>
        /// There is no touch screen here to deliver events.
        /// </summary>
        public MotionEventActions Action { get; }
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        private IOnTouchListener _touchListener;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public ViewGroup Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>
        /// The drawable resource set as background; there is no screen to draw it on.
        /// </summary>
        internal int BackgroundResource { get; private set; }

        public event EventHandler Click;

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public void SetOnTouchListener(IOnTouchListener l)
        {
            _touchListener = l;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        /// <summary>
        /// Queues the action to run on the main thread; false when there is no main loop to take it.
        /// </summary>
        public bool Post(Action action)
        {
            var looper = Android.OS.Looper.MainLooper;
            if (looper == null)
            {
                return false;
            }
            looper.Post(action);
            return true;
        }

        /// <summary>
        /// Calls the click listeners, as a tap does; true when there was one.
        /// </summary>
        public virtual bool PerformClick()
        {
            var click = Click;
            if (click == null)
            {
                return false;
            }
            click(this, EventArgs.Empty);
            return true;
        }

        public View FindViewById(int id)
        {
            // Asking for NoId returns the first view in the tree that has no id in this stub.
            // Android returns null for NoId.
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewTraversal(id) as T;
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        /// <summary>
        /// The text of the visible text views in the tree, in order.
        /// </summary>
        internal static IEnumerable<string> VisibleTexts(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            if (view is Widget.TextView text && !string.IsNullOrEmpty(text.Text))
            {
                yield return text.Text;
            }
            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in VisibleTexts(group.GetChildAt(i)))
                    {
                        yield return child;
                    }
                }
            }
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index)
        {
            // An index outside 0 to ChildCount - 1 throws ArgumentOutOfRangeException from the
            // list here. Android's getChildAt returns null instead.
            return _children[index];
        }

        public virtual void AddView(View child)
        {
            // A child that already has a parent is moved here without complaint. Android throws
            // IllegalStateException in that case and wants removeView called on the old parent
            // first.
            child.Parent?.RemoveView(child);
            _children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
            }
        }

        internal override View FindViewTraversal(int id)
        {
            return base.FindViewTraversal(id) ?? _children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        internal LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(Context.Resources.Table.LoadXml("layout", "Layout", resource).Root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Create(XElement element)
        {
            var table = Context.Resources.Table;
            var name = element.Name.LocalName;
            var type = name == "View" || name == "ViewGroup"
                ? typeof(View).Assembly.GetType("Android.Views." + name)
                : typeof(View).Assembly.GetType(name.Contains(".") ? name : "Android.Widget." + name);
            if (type == null)
            {
                // Android throws InflateException for a class it cannot inflate. This stub throws
                // InvalidOperationException with the same kind of message.
                throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
            }
            var view = (View)Activator.CreateInstance(type, Context);

            var id = table.Attribute(element, "id");
            if (id != null)
            {
                view.Id = table.Id("Id", id.Substring(id.IndexOf('/') + 1));
            }
            view.LayoutParameters = new ViewGroup.LayoutParams(Size(table.Attribute(element, "layout_width")), Size(table.Attribute(element, "layout_height")));
            var visibility = table.Attribute(element, "visibility");
            if (visibility != null)
            {
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            }
            if (table.Attribute(element, "enabled") == "false")
            {
                view.Enabled = false;
            }
            if (view is Widget.TextView textView)
            {
                textView.Text = table.Attribute(element, "text") ?? string.Empty;
            }
            if (view is Widget.CompoundButton button && table.Attribute(element, "checked") == "true")
            {
                button.Checked = true;
            }

            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                {
                    group.AddView(Create(child));
                }
            }
            return view;
        }

        private static int Size(string value)
        {
            switch (value)
            {
                // A missing layout_width or layout_height becomes WrapContent in this stub.
                // Android stops inflation and asks for the attribute to be supplied.
                case null:
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                default:
                    // Only the leading digits count, and the unit is dropped, so "16dp" gives 16
                    // with no conversion by screen density as Android does. A value that starts
                    // with no digit, such as a dimension resource reference, makes int.Parse throw
                    // here, where Android resolves it.
                    return int.Parse(new string(value.TakeWhile(char.IsDigit).ToArray()));
            }
        }
    }
}
