/*
 * Mutable, field-only snapshot of an Objective that stores the magnification as its code and the
 * field of view as an SnSizeFState; Objective's state constructor turns it back into an Objective.
 */
using Solletra.Drawing.Sizes;
using System;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class ObjectiveState
    {
        public ObjectiveState() { }

        public ObjectiveState(Objective o)
        {
            this.CorrectedFov_mm = new SnSizeFState(o.CorrectedFov_mm);
            this.ID = o.ID;
            this.MagnificationCode = o.Magnification.TypeCode;
            this.MagnificationFactor = o.MagnificationFactor;
            this.Name = o.Name;
            this.InstalledPositionID = o.InstalledPositionID;
        }
        public SnSizeFState CorrectedFov_mm;
        public int ID;
        public ObjectiveMagnificationCode MagnificationCode;
        public float MagnificationFactor;
        public string Name;
        public int? InstalledPositionID;
        /// <summary>
        /// Not stored: it is recomputed from InstalledPositionID on every read, so the copy
        /// constructor has no installed flag to copy.
        /// </summary>
        public bool IsInstalled => ObjectiveInstalledPosition.IsInstalled(InstalledPositionID);

    }
}
