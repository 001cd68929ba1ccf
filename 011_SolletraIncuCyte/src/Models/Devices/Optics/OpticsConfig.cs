/*
 * Pairs an objective with a cube. The public constructor requires both, while subclasses may allow
 * a null objective or use the empty constructor.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class OpticsConfig
    {
        public OpticsConfig(Objective o, Cube c) : this(o, false, c) { }

        /// <summary>
        /// The cube is always asserted non-null; the objective check is skipped when allowNullObj
        /// is true.
        /// </summary>
        protected OpticsConfig(Objective o, bool allowNullObj, Cube c)
        {
            SnAssert.NotNull(c);
            if (!allowNullObj)
            {
                SnAssert.NotNull(o);
            }

            this.Objective = o;
            this.Cube = c;
        }

        /// <summary>
        /// See IcSimulator
        /// </summary>
        protected OpticsConfig() { }


        public Objective Objective { get; private set; }
        public Cube Cube { get; private set; }
    }
}
