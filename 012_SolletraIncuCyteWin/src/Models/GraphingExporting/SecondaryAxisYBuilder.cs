/*
 * Adds a named secondary Y axis to an XY diagram and moves chosen line series onto it.
 * WithDiagram, CreateAxisNamed and ApplyToSeries must all be called before Build. Build turns off
 * grid lines, interlacing and the forced zero level. It styles the title and labels, adds the axis
 * to the diagram's secondary axes, and then points each line view at it. AxisY exposes the created
 * axis afterwards.
 */
using System;
using System.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System.Drawing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class SecondaryAxisYBuilder : GraphBuilderBase
    {
        #region Fields

        private XYDiagram _diagram;
        private SecondaryAxisY _axisY;
        private System.Collections.Generic.List<Series> _seriesList;

        #endregion

        #region Constructors

        public SecondaryAxisYBuilder () : base () 
        {
            _axisY = null;
            _seriesList = null;
        }

        #endregion

        #region Methods/Functions

        /// <summary>
        /// Throws until CreateAxisNamed has created the axis.
        /// </summary>
        public SecondaryAxisY AxisY
        { 
            get {
                if (_axisY == null) {
                    throw WasNotCalledException ("CreateAxisNamed");
                }

                return _axisY;
            }
        }

        public SecondaryAxisYBuilder WithDiagram (XYDiagram diagram)
        {
            if (diagram == null) {
                throw new ArgumentNullException ("diagram");
            }

            _diagram = diagram;
            return this;
        }

        public SecondaryAxisYBuilder CreateAxisNamed (string name)
        {
            _axisY = new SecondaryAxisY (name);
            return this;
        }

        public SecondaryAxisYBuilder ApplyToSeries (System.Collections.Generic.List<Series> seriesList)
        {
            if (seriesList == null) {
                throw new ArgumentNullException ("seriesList");
            }

            _seriesList = seriesList;
            return this;
        }

        public SecondaryAxisYBuilder Build ()
        {
            if (_diagram == null) {
                throw WasNotCalledException ("WithDiagram");
            }

            if (_axisY == null) {
                throw WasNotCalledException ("CreateAxisNamed");
            }
            
            if (_seriesList == null) {
                throw WasNotCalledException ("ApplyToSeries");
            }

            _axisY.GridLines.Visible = false;
            _axisY.Interlaced = false;
            // Without a forced zero level the axis range can follow the data instead of always
            // including zero.
            _axisY.WholeRange.AlwaysShowZeroLevel = false;

            SetTitle ();
            SetLabel ();

            // The axis is placed in the diagram before any series view is pointed at it.
            AddAxis ();
            SetSeriesAxisY ();

            return this;
        }

        #endregion

        #region Private Methods

        private void SetTitle()
        {
            _axisY.Title.Alignment = StringAlignment.Center;
            _axisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            _axisY.Title.Font = new Font("Arial", (float)10, FontStyle.Bold);
            // A fresh GUID string is stored in the title's Tag on each Build, so every built axis
            // title carries its own distinct tag.
            _axisY.Title.Tag = Guid.NewGuid().ToString();
            // The title text is the name given to CreateAxisNamed.
            _axisY.Title.Text = _axisY.Name;
            _axisY.Title.TextColor = Color.Black;
            _axisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
        }

        private void SetLabel()
        {
            _axisY.Label.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            _axisY.Label.Font = new Font("Arial", (float)8);
            _axisY.Label.TextColor = Color.Black;
            _axisY.Label.Visible = true;
        }

        private void AddAxis ()
        {
            _diagram.SecondaryAxesY.Add (_axisY);
        }

        private void SetSeriesAxisY ()
        {
            // Only series whose view is a LineSeriesView are moved. Bar or other views in the list
            // stay on their current Y axis.
            foreach (LineSeriesView view in _seriesList.Select (f => f.View).OfType<LineSeriesView> ().ToList ()) {
                view.AxisY = _axisY;
            }
        }
        #endregion
    }
}
