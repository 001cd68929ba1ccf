/*
 * Gives a blender navbar group a compact enabling checkbox, drawn at the left of the caption,
 * whose checked state is the group's IsInputEnabled value. Subclasses implement
 * InputEnabledChanged, which is called each time the checkbox raises CheckedChanged, to pass the
 * state on to their own adjustment control. The type description provider defined alongside lets
 * the designer treat the abstract base as a UserControl.
 */
using DevExpress.XtraNavBar.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    /// <summary>
    /// base control used to implement compact blender control behaviors
    /// </summary>
    [TypeDescriptionProvider(typeof(CompactBlenderControlBaseControlDescriptionProvider<CompactBlenderControlBase, UserControl>))]
    public abstract class CompactBlenderControlBase : EditableBlenderControlBase
    {
        private BlenderCheckbox _enabledCheck;

        protected abstract void InputEnabledChanged();

        public CompactBlenderControlBase()
        { 
            _enabledCheck = new BlenderCheckbox(CheckboxTextLengthPixels);
            _enabledCheck.CheckedChanged += _enabledCheck_CheckedChanged;
            _enabledCheck.ShowToolTip = true;
            CompactInputControls.Add(_enabledCheck);
        }

        /// <summary>
        /// cleans up resources used
        /// </summary>
        /// <param name="disposing">flag to dispose unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                try
                {
                    _enabledCheck.CheckedChanged -= _enabledCheck_CheckedChanged;
                }
                catch (Exception x)
                {
                    SnTrace.WriteLine(x);
                }
            }
        }

        protected bool IsInputEnabled
        {
            get
            {
                return _enabledCheck.Checked;
            }
            set
            {
                // Returning early when the value is unchanged means a repeated assignment, such as
                // the one in the CheckedChanged handler, does not write to the checkbox again.
                if (_enabledCheck.Checked == value)
                    return;

                _enabledCheck.Checked = value;
            }
        }

        private void _enabledCheck_CheckedChanged(object sender, EventArgs e)
        {
            // This value already matches the checkbox, so the setter returns early; the handler's
            // real work is the InputEnabledChanged call.
            IsInputEnabled = _enabledCheck.Checked;

            InputEnabledChanged();
        }

        public override void DrawControl(DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs e, Rectangle bounds)
        {
            base.DrawControl(e, bounds);

            // The checkbox is 4 px shorter than the caption, which always leaves a 2 px gap above
            // it; for example, a 24 px caption gives a 20 px box placed 2 px down and 2 px in from
            // the left.
            int innerCheckboxHeight = bounds.Height - 4;
            int topGap = (bounds.Height - innerCheckboxHeight) / 2;
            _enabledCheck.Location = new Point(bounds.Left + 2, bounds.Top + topGap);
            if (_enabledCheck.Text != FullBlenderControl.State.CompactCheckboxText)
            {
                _enabledCheck.Text = FullBlenderControl.State.CompactCheckboxText;
            }
            _enabledCheck.DrawControl(e, e.Cache.GetPen(e.Appearance.ForeColor));
        }
    }

    public class CompactBlenderControlBaseControlDescriptionProvider<TAbstract, TBase> : System.ComponentModel.TypeDescriptionProvider
    {
        public CompactBlenderControlBaseControlDescriptionProvider()
            : base(System.ComponentModel.TypeDescriptor.GetProvider(typeof(TAbstract)))
        {
        }

        /// <summary>
        /// Substituting TBase for TAbstract here and in CreateInstance lets a designer reflect over
        /// and create an instance of a type it could not create directly; all other types fall
        /// through to the provider first registered for TAbstract.
        /// </summary>
        public override Type GetReflectionType(Type objectType, object instance)
        {
            if (objectType == typeof(TAbstract))
            {
                return typeof(TBase);
            }
            return base.GetReflectionType(objectType, instance);
        }

        public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
        {
            if (objectType == typeof(TAbstract))
            {
                objectType = typeof(TBase);
            }
            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
