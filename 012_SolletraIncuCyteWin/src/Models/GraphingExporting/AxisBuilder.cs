/*
 * Styles a DevExpress chart axis through a fluent builder. WithAxis supplies the axis and
 * ShowTitle supplies the title text. Build must come after both: it writes a centred, bold Arial
 * 10 black title and Arial 8 black labels onto that axis in place. Build returns the same builder,
 * so the styled axis stays with the caller.
 */
using System;
using System.Drawing;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class AxisBuilder : GraphBuilderBase
    {
        private Axis _axis;
        private string _title;

        public AxisBuilder()
        {
            _axis = null;
            _title = null;
        }

        public AxisBuilder WithAxis(Axis axis)
        {
            if (axis == null)
            {
                throw new ArgumentNullException("axis");
            }

            _axis = axis;
            return this;
        }
        
        public AxisBuilder ShowTitle(string title)
        {
            if (string.IsNullOrEmpty(title))
            {
                throw new ArgumentNullException("title");
            }

            _title = title;

            return this;
        }

        public AxisBuilder Build()
        {
            if (_axis == null)
            {
                throw WasNotCalledException("WithAxis");
            }

            // ShowTitle rejects null and empty text, so a null field here can only mean ShowTitle
            // was never called.
            if (_title == null)
            {
                throw WasNotCalledException("ShowTitle");
            }

            SetTitle();
            SetLabel();

            return this;
        }

        private void SetTitle()
        {
            _axis.Title.Alignment = StringAlignment.Center;
            _axis.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            _axis.Title.Font = new Font("Arial", 10, FontStyle.Bold);
            // Each Build gives the title a new Guid string as its Tag, so building the same axis
            // twice leaves two different tags.
            _axis.Title.Tag = Guid.NewGuid().ToString();
            _axis.Title.Text = _title;
            _axis.Title.TextColor = Color.Black;
            _axis.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        }

        private void SetLabel()
        {
            _axis.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            _axis.Label.Font = new Font("Arial", 8);
            _axis.Label.TextColor = Color.Black;
            _axis.Label.Visible = true;
        }
    }
}
