/*
 * Implements IScanVesselImageFactory so that its Services property hands out a
 * ThrowingScanVesselImageServices, a services object whose methods raise
 * InvalidIncuCyteOperationException instead of doing work.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Services;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.Factories
{
    /// <summary>
    /// Throwing ScanVesselImageFactory.
    /// </summary>
    public class ThrowingScanVesselImageFactory : IScanVesselImageFactory
    {
        /// <summary>
        /// Get an ex.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private Exception GetEx(string action)
        {
            return new InvalidIncuCyteOperationException("'{0}' is not expected to be invoked in ThrowingScanVesselImageFactory.", action);
        }

        /// <summary>
        /// Throwing image services.
        /// </summary>
        public IScanVesselImageServices Services
        {
            get
            {
                // A fresh instance is built on every read, so two reads never return the same
                // object.
                return new ThrowingScanVesselImageServices();
            }
        }
    }
}
