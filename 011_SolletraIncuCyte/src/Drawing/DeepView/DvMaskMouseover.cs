/*
 * Mouseover reading for a mask channel: an on flag and a boolean value.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvMaskMouseover
    {
        public bool On;
        public bool Value;
        public DvMaskMouseover(bool on, bool value)
        {
            On = on;
            Value = value;
        }
    }
}
