// Stand-in for Android (Mono.Android): Android.App. Plays the host's part for one app process: the
// application and its context, starting activities on the main thread, fragment transactions with their
// back stack, and dialogs (whose text is written to the log, there being no screen).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Stands in for the Android host's part in one app process, with no screen.
    /// HostContext.StartActivity posts work to the main thread that creates the new activity,
    /// pauses the previous one, runs create then resume, and destroys the previous one when its
    /// ActivityAttribute sets NoHistory. FragmentManager queues commits and back-stack pops and
    /// runs them later on the main thread through HostContext.Post. Execute applies a record's ops
    /// in order. For a Replace it keeps the fragments it took out, so that PopTo can undo the ops
    /// in reverse and put those fragments back. Dialogs write their visible text to the log instead
    /// of drawing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ScreenOrientation ScreenOrientation { get; set; }

        public bool Immersive { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }

        public string[] Categories { get; set; }
    }

    public class Application : ContextWrapper
    {
        private static Application _current;

        /// <summary>
        /// The Java handle and ownership arguments are ignored. Construction attaches a HostContext
        /// over this assembly's resources and makes this instance the one that Application.Context
        /// returns.
        /// </summary>
        public Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
            AttachBaseContext(new HostContext(new ResourceTable(GetType().Assembly)));
            _current = this;
        }

        public static Context Context => _current;

        public virtual void OnCreate()
        {
        }
    }

    /// <summary>
    /// The process's own context: resources, package information, cache folder and activity starts.
    /// </summary>
    internal sealed class HostContext : Context
    {
        private static Activity _resumed;
        private static string _lastScreen;
        private readonly Resources _resources;
        private readonly PackageManager _packageManager;

        public HostContext(ResourceTable table)
        {
            _resources = new Resources(table);
            _packageManager = new PackageManager(table.ManifestPath);
            Looper.Idle -= WriteScreen;
            Looper.Idle += WriteScreen;
        }

        /// <summary>
        /// With no screen, the shown activity's visible text is written to the log whenever it changes.
        /// </summary>
        private static void WriteScreen()
        {
            var screen = _resumed == null ? null : string.Join(" | ", View.VisibleTexts(_resumed.ContentView));
            if (!string.IsNullOrEmpty(screen) && screen != _lastScreen)
            {
                Util.Log.Info("Screen", screen);
            }
            _lastScreen = screen;
        }

        public override Resources Resources => _resources;

        public override PackageManager PackageManager => _packageManager;

        public override string PackageName => _packageManager.OwnPackageName;

        public override Java.IO.File CacheDir
        {
            get
            {
                var path = Path.Combine(Path.GetTempPath(), PackageName, "cache");
                Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }

        /// <summary>
        /// The new activity is created and resumed on the main thread; the one it replaces is paused, and
        /// ended when it keeps no history.
        /// </summary>
        public override void StartActivity(Intent intent)
        {
            Post(() =>
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Attach(this);
                var previous = _resumed;
                previous?.PerformPause();
                _resumed = activity;
                activity.PerformCreate(null);
                activity.PerformResume();
                Util.Log.Info("ActivityManager", "Displayed " + PackageName + "/" + intent.Component.FullName);
                if (previous != null && previous.GetType().GetCustomAttributes(typeof(ActivityAttribute), true).Cast<ActivityAttribute>().Any(a => a.NoHistory))
                {
                    previous.PerformDestroy();
                }
            });
        }

        internal static void Post(Action action)
        {
            if (Looper.MainLooper == null)
            {
                action();
            }
            else
            {
                Looper.MainLooper.Post(action);
            }
        }
    }

    public class Activity : ContextWrapper
    {
        private const int ContentId = 0x01020002;
        private FrameLayout _content;

        public FragmentManager FragmentManager { get; private set; }

        public LayoutInflater LayoutInflater { get; private set; }

        internal bool IsResumed { get; private set; }

        internal View ContentView => _content;

        internal void Attach(Context context)
        {
            AttachBaseContext(context);
            LayoutInflater = new LayoutInflater(this);
            FragmentManager = new FragmentManager(this);
            _content = new FrameLayout(this) { Id = ContentId };
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        public void SetContentView(int layoutResID)
        {
            while (_content.ChildCount > 0)
            {
                _content.RemoveView(_content.GetChildAt(0));
            }
            LayoutInflater.Inflate(layoutResID, _content);
        }

        public View FindViewById(int id)
        {
            return _content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return _content.FindViewById<T>(id);
        }

        public void RunOnUiThread(Action action)
        {
            Looper.RunOnMainThread(action);
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            FragmentManager.ExecutePendingTransactions();
        }

        internal void PerformResume()
        {
            IsResumed = true;
            OnResume();
            FragmentManager.DispatchResume();
        }

        internal void PerformPause()
        {
            FragmentManager.DispatchPause();
            OnPause();
            IsResumed = false;
        }

        internal void PerformDestroy()
        {
            OnDestroy();
        }
    }

    public enum FragmentTransit
    {
        None = 0,
    }

    [Flags]
    public enum PopBackStackFlags
    {
        None = 0,
        Inclusive = 1,
    }

    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        public Fragment(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public Activity Activity { get; internal set; }

        public FragmentManager FragmentManager { get; internal set; }

        public View View { get; internal set; }

        public string Tag { get; internal set; }

        public bool IsResumed { get; internal set; }

        internal int ContainerId { get; set; }

        public Resources Resources
        {
            get
            {
                if (Activity == null)
                {
                    // On Android an unattached fragment's Resources getter throws
                    // Java.Lang.IllegalStateException. This stub throws InvalidOperationException
                    // instead.
                    throw new InvalidOperationException("Fragment " + GetType().Name + " not attached to Activity");
                }
                return Activity.Resources;
            }
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual Animator OnCreateAnimator(FragmentTransit transit, bool enter, int nextAnim)
        {
            return null;
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal Action Dismissed;

        /// <summary>
        /// The context is ignored in this stub, while an Android Dialog builds its window from it.
        /// </summary>
        public Dialog(Context context)
        {
        }

        public bool IsShowing { get; private set; }

        internal View ContentView { get; set; }

        public View FindViewById(int id)
        {
            return ContentView?.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView?.FindViewById<T>(id);
        }

        /// <summary>
        /// With no screen, the dialog's visible text is written to the log.
        /// </summary>
        public void Show()
        {
            IsShowing = true;
            Util.Log.Info("Dialog", string.Join(" | ", View.VisibleTexts(ContentView)));
        }

        public void Dismiss()
        {
            Looper.RunOnMainThread(() =>
            {
                if (!IsShowing)
                {
                    return;
                }
                IsShowing = false;
                Dismissed?.Invoke();
            });
        }

        public void Cancel()
        {
            // Cancel only dismisses here. Android's cancel also sends the cancel event first, so
            // this stub never calls DialogFragment.OnCancel.
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context)
        {
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private View _view;

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetView(View view)
            {
                _view = view;
                return this;
            }

            public AlertDialog Create()
            {
                return new AlertDialog(_context) { ContentView = _view };
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class DialogFragment : Fragment
    {
        public DialogFragment()
        {
        }

        public DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cancelable is only stored in this stub. On Android it also sets whether the shown dialog
        /// can be canceled.
        /// </summary>
        public bool Cancelable { get; set; } = true;

        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
        }

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        /// <summary>
        /// Adds the fragment under its tag and shows the dialog it creates; dismissing that dialog removes
        /// the fragment.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Looper.RunOnMainThread(() =>
            {
                // The fragment is added at once, with no transaction. Android's
                // DialogFragment.Show instead commits an add transaction that runs later and
                // creates the dialog during the fragment's lifecycle.
                manager.AddDialog(this, tag);
                Dialog = OnCreateDialog(null);
                Dialog.Dismissed = () =>
                {
                    manager.RemoveDialog(this);
                    OnDismiss(Dialog);
                };
                if (!Dialog.IsShowing)
                {
                    Dialog.Show();
                }
            });
        }

        public virtual void Dismiss()
        {
            Looper.RunOnMainThread(() =>
            {
                if (Dialog != null)
                {
                    Dialog.Dismiss();
                }
                else
                {
                    FragmentManager?.RemoveDialog(this);
                }
            });
        }
    }

    public abstract class FragmentTransaction : Java.Lang.Object
    {
        public abstract FragmentTransaction Add(int containerViewId, Fragment fragment);

        public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment);

        public abstract FragmentTransaction AddToBackStack(string name);

        public abstract FragmentTransaction SetCustomAnimations(int enter, int exit);

        public abstract FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit);

        public abstract int Commit();
    }

    /// <summary>
    /// Keeps the fragments shown in each container and the back stack of committed transactions.
    /// Commits and pops run on the main thread after the current work, as on Android.
    /// </summary>
    public class FragmentManager : Java.Lang.Object
    {
        private readonly Activity _activity;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly List<BackStackRecord> _backStack = new List<BackStackRecord>();
        private readonly Queue<Action> _pending = new Queue<Action>();
        private int _nextIndex;

        internal FragmentManager(Activity activity)
        {
            _activity = activity;
        }

        public interface IBackStackEntry
        {
            int Id { get; }

            string Name { get; }
        }

        public int BackStackEntryCount => _backStack.Count;

        public FragmentTransaction BeginTransaction()
        {
            return new BackStackRecord(this);
        }

        public IBackStackEntry GetBackStackEntryAt(int index)
        {
            return _backStack[index];
        }

        public void PopBackStack()
        {
            Enqueue(() => PopTo(_backStack.Count - 1, true));
        }

        public void PopBackStack(string name, PopBackStackFlags flags)
        {
            Enqueue(() => PopTo(_backStack.FindLastIndex(r => r.Name == name), (flags & PopBackStackFlags.Inclusive) != 0));
        }

        public void PopBackStack(int id, PopBackStackFlags flags)
        {
            Enqueue(() => PopTo(_backStack.FindLastIndex(r => r.Id == id), (flags & PopBackStackFlags.Inclusive) != 0));
        }

        public bool ExecutePendingTransactions()
        {
            var executed = false;
            while (true)
            {
                Action next;
                lock (_pending)
                {
                    if (_pending.Count == 0)
                    {
                        return executed;
                    }
                    next = _pending.Dequeue();
                }
                next();
                executed = true;
            }
        }

        public Fragment FindFragmentById(int id)
        {
            return _added.LastOrDefault(f => f.ContainerId == id && f.ContainerId != 0);
        }

        public T FindFragmentById<T>(int id) where T : Fragment
        {
            return FindFragmentById(id) as T;
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return _added.LastOrDefault(f => f.Tag == tag);
        }

        internal void DispatchResume()
        {
            foreach (var fragment in _added.ToList().Where(f => !f.IsResumed))
            {
                fragment.IsResumed = true;
                fragment.OnResume();
            }
        }

        internal void DispatchPause()
        {
            foreach (var fragment in _added.ToList().Where(f => f.IsResumed))
            {
                fragment.IsResumed = false;
                fragment.OnPause();
            }
        }

        internal void AddDialog(DialogFragment fragment, string tag)
        {
            Attach(fragment);
            fragment.Tag = tag;
            _added.Add(fragment);
        }

        internal void RemoveDialog(DialogFragment fragment)
        {
            _added.Remove(fragment);
        }

        internal void Enqueue(Action action)
        {
            lock (_pending)
            {
                _pending.Enqueue(action);
            }
            HostContext.Post(() => ExecutePendingTransactions());
        }

        internal void Execute(BackStackRecord record)
        {
            foreach (var op in record.Ops)
            {
                if (op.Replace)
                {
                    foreach (var shown in _added.Where(f => f.ContainerId == op.ContainerId && f != op.Fragment).ToList())
                    {
                        Remove(shown, record.Exit);
                        op.Removed.Add(shown);
                    }
                }
                Add(op.Fragment, op.ContainerId, record.Enter);
            }
            if (record.AddedToBackStack)
            {
                record.Id = _nextIndex++;
                _backStack.Add(record);
            }
        }

        private void PopTo(int index, bool inclusive)
        {
            if (index < 0)
            {
                return;
            }
            var keep = inclusive ? index : index + 1;
            while (_backStack.Count > keep)
            {
                var record = _backStack[_backStack.Count - 1];
                _backStack.RemoveAt(_backStack.Count - 1);
                foreach (var op in Enumerable.Reverse(record.Ops))
                {
                    Remove(op.Fragment, record.PopExit);
                    foreach (var removed in op.Removed)
                    {
                        Add(removed, op.ContainerId, record.PopEnter);
                    }
                    op.Removed.Clear();
                }
            }
        }

        private void Attach(Fragment fragment)
        {
            fragment.Activity = _activity;
            fragment.FragmentManager = this;
        }

        private void Add(Fragment fragment, int containerId, int animation)
        {
            Attach(fragment);
            var container = _activity.FindViewById<ViewGroup>(containerId);
            if (container == null)
            {
                // Android throws Java.Lang.IllegalArgumentException with this message. This stub
                // throws ArgumentException.
                throw new ArgumentException(string.Format("No view found for id 0x{0:x} for fragment {1}", containerId, fragment.GetType().Name));
            }
            fragment.ContainerId = containerId;
            _added.Add(fragment);
            fragment.View = fragment.OnCreateView(_activity.LayoutInflater, container, null);
            if (fragment.View != null)
            {
                container.AddView(fragment.View);
            }
            fragment.OnCreateAnimator(FragmentTransit.None, true, animation)?.Start();
            if (_activity.IsResumed)
            {
                fragment.IsResumed = true;
                fragment.OnResume();
            }
        }

        private void Remove(Fragment fragment, int animation)
        {
            if (fragment.IsResumed)
            {
                fragment.IsResumed = false;
                fragment.OnPause();
            }
            fragment.OnCreateAnimator(FragmentTransit.None, false, animation)?.Start();
            fragment.View?.Parent?.RemoveView(fragment.View);
            fragment.View = null;
            _added.Remove(fragment);
        }

        internal sealed class BackStackRecord : FragmentTransaction, IBackStackEntry
        {
            private readonly FragmentManager _manager;

            public BackStackRecord(FragmentManager manager)
            {
                _manager = manager;
            }

            public int Id { get; set; } = -1;

            public string Name { get; private set; }

            public bool AddedToBackStack { get; private set; }

            public int Enter { get; private set; }

            public int Exit { get; private set; }

            public int PopEnter { get; private set; }

            public int PopExit { get; private set; }

            public List<Op> Ops { get; } = new List<Op>();

            public override FragmentTransaction Add(int containerViewId, Fragment fragment)
            {
                Ops.Add(new Op { ContainerId = containerViewId, Fragment = fragment });
                return this;
            }

            public override FragmentTransaction Replace(int containerViewId, Fragment fragment)
            {
                Ops.Add(new Op { ContainerId = containerViewId, Fragment = fragment, Replace = true });
                return this;
            }

            public override FragmentTransaction AddToBackStack(string name)
            {
                AddedToBackStack = true;
                Name = name;
                return this;
            }

            public override FragmentTransaction SetCustomAnimations(int enter, int exit)
            {
                return SetCustomAnimations(enter, exit, 0, 0);
            }

            public override FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit)
            {
                Enter = enter;
                Exit = exit;
                PopEnter = popEnter;
                PopExit = popExit;
                return this;
            }

            public override int Commit()
            {
                _manager.Enqueue(() => _manager.Execute(this));
                return AddedToBackStack ? _manager._nextIndex : -1;
            }
        }

        internal sealed class Op
        {
            public int ContainerId;
            public Fragment Fragment;
            public bool Replace;
            public readonly List<Fragment> Removed = new List<Fragment>();
        }
    }
}
