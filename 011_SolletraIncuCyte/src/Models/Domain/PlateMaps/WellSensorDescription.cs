/*
 * Supplies a WellSensor's display text, taken from its sensor's DisplayName, with a fixed priority
 * of 3.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class WellSensorDescription : WellItemDescription
    {
        WellSensor DataSource { get; set; }

        public WellSensorDescription(WellSensor ws)
        {
            DataSource = ws;
        }

        /// <summary>
        /// The name is read on each call, so later changes to the sensor's DisplayName show
        /// through.
        /// </summary>
        public override string Value { get { return DataSource.Sensor.DisplayName; } }

        public override int Priority
        {
            get
            {
                return 3;
            }
        }
    }

}
