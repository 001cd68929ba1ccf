/*
 * A blue button that applies the standard look and feel when it is constructed and again on every
 * parent change. It also keeps its text white while disabled.
 */
using Solletra.Win.Controls;
using System;

namespace Solletra.IncuCyte.Win.Controls
{
    public class SnBlueButton : SnSimpleButton
    {
        public SnBlueButton()
        {
            this.ApplyStandardLookAndFeel();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            this.ApplyStandardLookAndFeel();
            this.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
        }
    }
}
