/*
 * Wraps a Sensor reference item as a well item, exposing the sensor, its ATP flags and a
 * WellSensorDescription that shows the sensor's display name. A well holds at most one sensor:
 * CanCoexist rejects any other WellSensor, and the action for such a conflict is ReplaceDuplicate.
 * Both CreateWellItem overloads return a new WellSensor over the same Sensor instance.
 */
using System;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// Wraps a sensor and presentes as a WellItem
    /// </summary>
    public class WellSensor : WellItem
    {
        public const string AtpBindingDisplayDefaultName = "ATP";
        public const string AtpBindingDescription = "ATP Binding";

        public const string AtpControlDisplayDefaultName = "CTRL";
        public const string AtpControlDescription = "Non-Binding Control";

        public bool IsAtpBinding { get { return Sensor.IsAtpBinding; } }
        public bool IsAtpControl { get { return Sensor.IsAtpControl; } }

        public WellSensor(Sensor sensor) : base(sensor)
        {
        }

        public WellSensor(XElement xe, ReferenceItemManager mgr) : base(xe, mgr)
        {
        }

        /// <summary>
        /// Copy constructor - uses the reference item copy constructor
        /// </summary>
        public WellSensor(WellSensor source, ReferenceItemManager mgr) : base(source.ReferenceItem, mgr)
        {

        }

        /// <summary>
        /// The cast throws InvalidCastException if the wrapped reference item is not a Sensor.
        /// </summary>
        public Sensor Sensor { get { return (Sensor)ReferenceItem; } }

        #region Well items

        /// <summary>
        /// Both items must be WellSensor before the base comparison runs; GetHashCode stays the
        /// base one, so equal items still hash alike.
        /// </summary>
        public override bool Equals(WellItem item)
        {
            return item is WellSensor && base.Equals(item);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        protected override WellItemDescription CreateDescription()
        {
            return new WellSensorDescription(this);
        }

        protected override void AddContent(XElement xe)
        {
            base.AddContent(xe);
        }

        public override AddWellItemActionCode CantCoexistAddAction { get { return AddWellItemActionCode.ReplaceDuplicate; } }

        public override bool CanCoexist(WellItem wi)
        {
            return !(wi is WellSensor);
        }

        public override WellItem CreateWellItem(WellItem item)
        {
            WellSensor sensor = item as WellSensor;
            // "as" gives null for any item that is not a WellSensor, and that null is what this
            // assertion checks.
            SnAssert.NotNull(sensor);
            return new WellSensor(sensor.Sensor);
        }

        /// <summary>
        /// A fixed -1, and the val argument of the second CreateWellItem overload is ignored.
        /// </summary>
        public override double GetDilutableValue { get { return -1; } }

        public override WellItem CreateWellItem(WellItem item, double val)
        {
            // no need for val for a sensor        
            WellSensor sensor = item as WellSensor;
            SnAssert.NotNull(sensor);
            return new WellSensor(sensor.Sensor);
        }

        #endregion
    }
}
