/*
 * Top-level node for one scan time, whose children are VesselFS nodes. It has no parent and is its
 * own owner through the base class.
 */
using System;
using Solletra.IO.FileSystems;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class ScanDateTimeFS : HierarchyMemberWithChildren<ScanDateTimeFS, VesselFS>
    {
        #region Private Fields
        private readonly DateTime _dateTime;
        #endregion

        #region Public Properties

        public DateTime DateTime => _dateTime;
        #endregion
        public ScanDateTimeFS(DateTime dateTime)
        {
            _dateTime = dateTime;
        }
    }
}
