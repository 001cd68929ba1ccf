/*
 * Keeps a legend's title in step with an axis title. The axis options' TitleChanged event and the
 * legend options' UseAxisTitleChanged event both run the same handler. That handler copies the
 * axis title text into the legend, but only while the legend is set to use the axis title.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization;
using System;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class AxisLegendBinding
    {
        // Private data
        private readonly AxisElementOptions _axisOptions;
        private readonly LegendElementOptions _legendOptions;

        /// <summary>
        /// Creates and binds two element controllers to linked actions.
        /// </summary>
        public AxisLegendBinding(AxisElementOptions axisOptions, LegendElementOptions legendOptions)
        {
            if (axisOptions == null)
            {
                throw new ArgumentNullException("axisOptions");
            }

            if (legendOptions == null)
            {
                throw new ArgumentNullException("legendOptions");
            }

            _axisOptions   = axisOptions;
            _legendOptions = legendOptions;

            _axisOptions.TitleChanged           += SetTitleText;
            _legendOptions.UseAxisTitleChanged += SetTitleText;  

        }

        private void SetTitleText(object sender, EventArgs e)
        {
            // When UseAxisTitle is off, the legend keeps whatever title it already has.
            if(_legendOptions.UseAxisTitle)
            {
                var axis = _axisOptions.Element as Axis;
                _legendOptions.TitleText = axis.Title.Text;
            }
        }
    }
}
