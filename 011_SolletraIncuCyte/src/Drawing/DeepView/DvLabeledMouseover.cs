/*
 * Mouseover reading for a labeled channel: an on flag and its value.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvLabeledMouseover
    {
        public bool On;
        public uint Value;

        public DvLabeledMouseover(bool on, uint value)
        {
            On = on;
            Value = value;
        }
    }
}
