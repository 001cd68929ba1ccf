using DevExpress.XtraEditors;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// Spin editor that refuses a value outside MinValue..MaxValue (when a range is set) and keeps
    /// the last valid value, instead of taking the nearest limit.
    /// </summary>
    public class SnValidatedSpinEdit : SpinEdit
    {
        public SnValidatedSpinEdit()
        {
            EditValueChanging += (sender, e) =>
            {
                if (e.NewValue == null || (Properties.MinValue == 0 && Properties.MaxValue == 0))
                    return;
                decimal value = System.Convert.ToDecimal(e.NewValue);
                if (value < Properties.MinValue || value > Properties.MaxValue)
                    e.Cancel = true;
            };
        }
    }
}
