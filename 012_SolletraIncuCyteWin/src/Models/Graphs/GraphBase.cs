using DevExpress.XtraCharts;
using Solletra.IncuCyte.Win.DragDrop;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;

namespace Solletra.IncuCyte.Win.Models.Graphs
{
    /// <summary>
    /// An abstract class representing a graph.
    /// </summary>
    public abstract partial class GraphBase
    {
        //methods

        /// <summary>
        /// Gets the chart control's X axis.
        /// </summary>
        /// <param name="chart">The chart control.</param>
        public AxisXBase GetAxisX(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            return GetDiagram<XYDiagram>(chart).AxisX;
        }

        /// <summary>
        /// Gets a list containing the diagram's X axes (the primary one first).
        /// </summary>
        /// <param name="diagram"></param>
        public List<AxisXBase> GetAllAxisX(XYDiagram diagram)
        {
            if (diagram == null)
            {
                throw new ArgumentNullException();
            }

            var ret = new List<AxisXBase> { diagram.AxisX };
            // Secondary axes follow the primary one, so index 0 is always the primary X axis.
            ret.AddRange(diagram.SecondaryAxesX.OfType<AxisXBase>().ToArray());
            return ret;
        }

        /// <summary>
        /// Gets the chart control's Y axis.
        /// </summary>
        /// <param name="chart">The chart control.</param>
        public AxisYBase GetAxisY(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            return GetDiagram<XYDiagram>(chart).AxisY;
        }

        /// <summary>
        /// Gets a list containing the diagram's Y axes (the primary one first).
        /// </summary>
        /// <param name="diagram"></param>
        public List<AxisYBase> GetAllAxisY(XYDiagram diagram)
        {
            if (diagram == null)
            {
                throw new ArgumentNullException();
            }

            var ret = new List<AxisYBase> { diagram.AxisY };
            // Secondary axes follow the primary one, so index 0 is always the primary Y axis.
            ret.AddRange(diagram.SecondaryAxesY.OfType<AxisYBase>().ToArray());
            return ret;
        }

        /// <summary>
        /// Initializes a dictionary of extended properties, serializes it propertily, then assigns it to the tag.
        /// </summary>
        /// <param name="element">The item to create the tag property map on.</param>
        /// <exception cref="ArgumentNullException"/>
        public void CreateTagPropertyMap(ChartElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException();
            }

            // The tag holds a JSON string rather than a dictionary, so extra properties survive
            // wherever the chart element is serialized with its tag.
            Dictionary<string, object> map = new Dictionary<string, object>();

            // Any existing tag content is overwritten with an empty JSON object.
            element.Tag = JsonConvert.SerializeObject(map);
        }

        /// <summary>
        /// De-serializes the item's tag property back into a dictionary of extended properties.
        /// </summary>
        /// <param name="element">The item to retrieve the tag property map from.</param>
        /// <returns>A dictionary of extended properties.</returns>
        /// <exception cref="ArgumentNullException"/>
        private Dictionary<string, object> RetrieveTagPropertyMap(ChartElement element)
        {
            if (element == null)
            {
                throw new  ArgumentNullException();
            }

            // A tag that is not a string is read as null here, so the element needs
            // CreateTagPropertyMap before its properties are read or set.
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(element.Tag as string);
        }

        /// <summary>
        /// Gets the value from a property inside the tag property map.
        /// </summary>
        public T GetTagPropertyValue<T>(ChartElement element, string propertyName)
        {
            if (element == null)
            {
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException();
            }

            var map = RetrieveTagPropertyMap(element);

           return GetTagPropertyValue<T>(map, propertyName);
        }

        /// <summary>
        /// Gets the value from a property inside the tag property map.
        /// </summary>
        private T GetTagPropertyValue<T>(Dictionary<string, object> map, string propertyName)
        {
            if (map == null)
            {
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException();
            }

            // A missing key throws instead of returning a default, so callers must set a property
            // before reading it.
            if (!map.ContainsKey(propertyName))
            {
                throw new InvalidOperationException();
            }

            // Values come back from JSON as JSON.NET types, so numbers are long or double and
            // nested objects are JObject; casting to a different T, such as int, throws
            // InvalidCastException.
            return (T) map[propertyName];
        }

        /// <summary>
        /// Sets the value of a property inside the tag property map.
        /// </summary>
        public void SetTagPropertyValue<T>(ChartElement element, string propertyName, T propertyValue)
        {
            if (element == null)
            {
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException();
            }

            // Read-modify-write: the whole map is deserialized, updated and serialized again, so
            // each call rewrites every stored property.
            var map = RetrieveTagPropertyMap(element);
            
            map[propertyName] = propertyValue;
            element.Tag = JsonConvert.SerializeObject(map);
           
        }

        /// <summary>
        /// Gets the value from a property inside the extended properties.
        /// </summary>
        /// <param name="dataSource">The data source object in which to look for the extended property.</param>
        /// <param name="propertyName">The name of the extended property.</param>
        /// <returns>The value of the extended property.</returns>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="InvalidOperationException">This exception is thrown if the extended property does not exist.</exception>
        public T GetDataSourcePropertyValue<T>(DataTable dataSource, string propertyName)
        {
            if (dataSource == null)
            {
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException();
            }

            if (!dataSource.ExtendedProperties.ContainsKey(propertyName))
            {
                throw new InvalidOperationException();
            }

            return (T)dataSource.ExtendedProperties[propertyName];
        }

        /// <summary>
        /// Gets the value from a property inside the extended properties.
        /// </summary>
        /// <param name="series">The series in which to look for the extended property.</param>
        /// <param name="propertyName">The name of the extended property.</param>
        /// <returns>The value of the extended property.</returns>
        public T GetSeriesPropertyValue<T>(Series series, string propertyName)
        {
            if (series == null)
            {
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException();
            }

            // A series whose DataSource is not a DataTable yields null here, which makes the next
            // call throw ArgumentNullException.
            var dataSource = series.DataSource as DataTable;
            return GetDataSourcePropertyValue<T>(dataSource, propertyName);
        }

        /// <summary>
        /// Formats a value for display.
        /// </summary>
        /// <param name="value">A value containing a floating point number.</param>
        public string GetDisplayValue(float value)
        {
            return Solletra.SnMath.DisplayWithSignificantDigits(value, 3);
        }

        /// <summary>
        /// Formats a value for display.
        /// </summary>
        /// <param name="value">A value containing a double precision floating point number.</param>
        public string GetDisplayValue(double value)
        {
            // Narrowing to float loses precision beyond float range and digits, which is
            // acceptable only because the display keeps three significant digits.
            return GetDisplayValue((float) value);
        }

        
    }
}
