/*
 * A plain holder for a settable Name that implements IHaveNameGetter, built either empty or with
 * an initial name.
 */
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Objects
{
    public class HaveNameGetter : IHaveNameGetter
    {
        public HaveNameGetter()
        {

        }

        public HaveNameGetter(string aName)
        {
            this.Name = aName;
        }

        public string Name { get; set; }
    }
}
