/*
 * Holds the trays of a layout override; trayCount only presets list capacity, so Trays starts
 * empty.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Scans.NewScans
{
    public class LayoutOverride
    {
        public LayoutOverride(int trayCount)
        {
            Trays = new List<LayoutOverrideTray>(trayCount);
        }
        public List<LayoutOverrideTray> Trays;
    }
}
