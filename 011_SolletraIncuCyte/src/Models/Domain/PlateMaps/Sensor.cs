/*
 * A ReferenceItem of sensor type whose constructors all forward to the base, with two flags that
 * compare its Description to WellSensor's ATP binding and non-binding control description
 * constants.
 */
using System.Xml.Linq;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// A sensor that is a factor in a reference item group
    /// </summary>
    public class Sensor : ReferenceItem
    {
        /// <summary>
        /// Builds a sensor with null description and display name and Color.Empty.
        /// </summary>
        public Sensor()
            : this(null, null, Color.Empty)
        {
        }

        public Sensor(string aDescription, string aDisplayName, Color aColor)
            : base(aDescription, aDisplayName, aColor)
        {
        }

        public Sensor(XElement xe)
            : base(xe)
        {
        }

        public Sensor(Sensor source)
            : this(source.Description, source.DisplayName, source.Color)
        {
        }

        public override ItemTypeCode TypeCode { get { return ItemTypeCode.Sensor; } }

        /// <summary>
        /// Plain string equality, so a null Description makes both flags false.
        /// </summary>
        public bool IsAtpBinding { get { return Description == WellSensor.AtpBindingDescription; } }
        public bool IsAtpControl { get { return Description == WellSensor.AtpControlDescription; } }
    }

}
