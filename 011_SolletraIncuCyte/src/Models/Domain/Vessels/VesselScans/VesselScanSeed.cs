/*
 * Mutable scale and bias pair whose ToString gives a short form; for example, Scale 2 and Bias 3
 * show "s2 b3".
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels.VesselScans
{
    public class VesselScanSeed
    {
        public float Scale;
        public float Bias;

        public VesselScanSeed()
        {
        }

        public override string ToString()
        {
            return  string.Format("s{0} b{1}", this.Scale, this.Bias );
        }

    }
}
