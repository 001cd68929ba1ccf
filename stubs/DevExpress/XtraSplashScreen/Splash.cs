// Stand-in for DevExpress.XtraSplashScreen: a splash screen manager shows its form (a splash
// screen or a wait form) over its parent, without taking the input focus, and closes it; the
// form's description, caption and commands are passed on from any thread (the calls are
// marshalled to the form's thread). The static ShowForm/HideImage pair does the same for the
// program's start-up splash screen.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public enum ParentType { Form, UserControl }

    public enum SplashFormStartPosition { Default, Manual, CenterScreen }

    /// <summary>A splash screen form; commands sent through its manager reach ProcessCommand.</summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public class SplashScreenManagerProperties
    {
        public int ClosingDelay { get; set; }
    }

    /// <summary>Shows and closes one splash or wait form (see the file header).</summary>
    public class SplashScreenManager : Component
    {
        private static SplashScreenManager _default;
        private readonly Control _parent;
        private readonly Type _formType;
        private readonly SplashFormStartPosition _startPosition;
        private readonly Point _location;
        private Form _form;

        public SplashScreenManager() { }

        public SplashScreenManager(Control parent, Type splashFormType, bool useFadeIn, bool useFadeOut)
            : this(parent, splashFormType, useFadeIn, useFadeOut, SplashFormStartPosition.Default, Point.Empty)
        {
        }

        public SplashScreenManager(Control parent, Type splashFormType, bool useFadeIn, bool useFadeOut, Type parentType)
            : this(parent, splashFormType, useFadeIn, useFadeOut)
        {
        }

        public SplashScreenManager(Control parent, Type splashFormType, bool useFadeIn, bool useFadeOut, ParentType parentType)
            : this(parent, splashFormType, useFadeIn, useFadeOut)
        {
        }

        public SplashScreenManager(Control parent, Type splashFormType, bool useFadeIn, bool useFadeOut, SplashFormStartPosition startPosition, Point location)
        {
            _parent = parent;
            _formType = splashFormType;
            _startPosition = startPosition;
            _location = location;
        }

        public SplashScreenManagerProperties Properties { get; } = new SplashScreenManagerProperties();

        public int ClosingDelay { get => Properties.ClosingDelay; set => Properties.ClosingDelay = value; }

        public bool IsSplashFormVisible => _form != null && !_form.IsDisposed;

        public Form SplashForm => _form;

        /// <summary>Shows the form over the parent (a wait form, a splash screen or any form of the given type).</summary>
        public void ShowWaitForm()
        {
            if (IsSplashFormVisible)
                return;
            _form = (Form)Activator.CreateInstance(_formType);
            _form.ShowInTaskbar = false;
            Rectangle area = _parent != null && _parent.IsHandleCreated && _parent.Visible
                ? _parent.RectangleToScreen(_parent.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            _form.StartPosition = FormStartPosition.Manual;
            _form.Location = _startPosition == SplashFormStartPosition.Manual ? _location
                : new Point(area.Left + (area.Width - _form.Width) / 2, area.Top + (area.Height - _form.Height) / 2);
            Form owner = _parent?.FindForm();
            if (owner != null && owner.IsHandleCreated && owner.Visible)
                _form.Show(owner);
            else
                _form.Show();
            _form.Refresh();
        }

        public void CloseWaitForm()
        {
            Form form = _form;
            _form = null;
            if (form == null || form.IsDisposed)
                return;
            OnFormThread(form, () =>
            {
                form.Close();
                form.Dispose();
            });
        }

        public void ShowForm(Type formType) => ShowWaitForm();

        public void CloseForm() => CloseWaitForm();

        public void SetWaitFormDescription(string description) => OnForm(form =>
        {
            if (form is WaitForm wait)
                wait.SetDescription(description);
        });

        public void SetWaitFormCaption(string caption) => OnForm(form =>
        {
            if (form is WaitForm wait)
                wait.SetCaption(caption);
        });

        /// <summary>Passes a command to the form's ProcessCommand.</summary>
        public void SendCommand(Enum cmd, object arg) => OnForm(form =>
        {
            if (form is WaitForm wait)
                wait.ProcessCommand(cmd, arg);
            else if (form is SplashScreen splash)
                splash.ProcessCommand(cmd, arg);
        });

        private void OnForm(Action<Form> action)
        {
            Form form = _form;
            if (form != null && !form.IsDisposed)
                OnFormThread(form, () => action(form));
        }

        private static void OnFormThread(Form form, Action action)
        {
            if (form.InvokeRequired)
                form.BeginInvoke(action);
            else
            {
                action();
                if (!form.IsDisposed)
                    form.Refresh();
            }
        }

        /// <summary>Shows the program's splash screen (a form of the given type) centred on the screen.</summary>
        public static void ShowForm(Type type, bool useFadeIn, bool useFadeOut)
        {
            HideImage();
            _default = new SplashScreenManager(null, type, useFadeIn, useFadeOut);
            _default.ShowWaitForm();
        }

        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut)
        {
            HideImage();
            _default = new SplashScreenManager(parentForm, type, useFadeIn, useFadeOut);
            _default.ShowWaitForm();
        }

        /// <summary>Closes the program's splash screen (and brings the form given forward).</summary>
        public static void HideImage() => HideImage(0, null);

        public static void HideImage(int fadeOutDuration, Form formToActivate)
        {
            _default?.CloseWaitForm();
            _default = null;
            if (formToActivate != null && formToActivate.IsHandleCreated)
                formToActivate.Activate();
        }

        public static void CloseForm(bool throwException) => HideImage();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CloseWaitForm();
            base.Dispose(disposing);
        }
    }
}
