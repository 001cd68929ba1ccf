/*
 * Configures an XY chart diagram through a fluent builder. WithDiagram, UsingColor and
 * UsingFillMode each store one setting. Build throws until all three have been called, then turns
 * on scrolling and zooming for both axes and applies the colour and fill mode to the default pane.
 * The diagram is changed in place and Build returns the builder.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class DiagramBuilder<T> : GraphBuilderBase where T : XYDiagram2D
    {
        private T          _diagram;
        /// <summary>
        /// Colour and fill mode are nullable so Build can detect a setter that was never called.
        /// </summary>
        private Color?     _color;
        private FillMode?  _fillMode;

        public DiagramBuilder()
        {
            _diagram  = default(T);
            _color    = null;
            _fillMode = null;
        }

        public DiagramBuilder<T> WithDiagram(T diagram)
        {
            if(diagram == null)
            {
                throw new ArgumentNullException("diagram");
            }

            _diagram = diagram;
            return this;
        }

        public DiagramBuilder<T> UsingColor(Color color)
        {
            _color = color;
            return this;
        }

        public DiagramBuilder<T> UsingFillMode(FillMode fillMode)
        {
            _fillMode = fillMode;
            return this;
        }

        public DiagramBuilder<T> Build()
        {
            if(_diagram == null)
            {
                throw WasNotCalledException("WithDiagram");
            }

            if (_color == null)
            {
                throw WasNotCalledException("UsingColor");
            }

            if (_fillMode == null)
            {
                throw WasNotCalledException("UsingFillMode");
            }

            // Scrolling and zooming are switched on unconditionally; no setter controls them.
            _diagram.EnableAxisXScrolling = true;
            _diagram.EnableAxisXZooming   = true;
            _diagram.EnableAxisYScrolling = true;
            _diagram.EnableAxisYZooming   = true;

            _diagram.DefaultPane.BackColor = _color.Value;
            _diagram.DefaultPane.FillStyle.FillMode = _fillMode.Value;

            return this;
        }
    }
}
