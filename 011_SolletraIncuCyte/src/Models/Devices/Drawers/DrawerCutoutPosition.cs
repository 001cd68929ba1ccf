/*
 * Names a cutout slot and its index. Both are set once by the constructor, and ToString returns
 * the name so that lists display it.
 */
namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public class DrawerCutoutPosition
    {
        public DrawerCutoutPosition(string aName, int anIndex)
        {
            Name  = aName;
            Index = anIndex;
        }

        public string Name  { get; private set; }
        public int    Index { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
