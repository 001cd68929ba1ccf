/*
 * Wraps a model VesselDocumentation, taking its label, cell type and passage into fields at
 * construction. The interface setters change only those fields, bounding each by database column
 * limits, while Value and Notes read from the wrapped model, so edits made through the interface
 * never show in Value.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class AutomationVesselDocumentation : IVesselDocumentation
    {
        private VesselDocumentation _Value;

        private string _Name;
        private string _CellType;
        private int _Passage;

        /// <summary>
        /// value goes through SnAssert.NotNull before its Label, CellType and Passage are read; the
        /// vessel ID comes from the caller, not from value.
        /// </summary>
        public AutomationVesselDocumentation(int vesselID, VesselDocumentation value)
        {
            SnAssert.NotNull(value);

            VesselID = vesselID;
            _Value = value;

            _Name = _Value.Label;
            _CellType = _Value.CellType;
            _Passage = _Value.Passage;
        }

        /// <summary>
        /// Get a copy of the value represented by this wrapper.
        /// (For write APIs, changes made to a value retrieved this way will have no effect.)
        /// </summary>
        public VesselDocumentation Value
        {
            get
            {
                var newValue = new VesselDocumentation(_Value);
                return newValue;
            }
        }

        public int VesselID { get; private set; }

        string IVesselDocumentation.Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // The new name is passed through Limit with the name column's MaxLen before it is
                // stored.
                _Name = value.Limit(IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Name.MaxLen);
            }
        }

        string IVesselDocumentation.CellType
        {
            get
            {
                return _CellType;
            }
            set
            {
                _CellType = value.Limit(IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.CellType.MaxLen);
            }
        }

        int IVesselDocumentation.Passage
        {
            get
            {
                return _Passage;
            }
            set
            {
                // Clamps into the column's range: below MinValueDomain becomes MinValueDomain,
                // above MaxValue becomes MaxValue; because Min runs last, MaxValue wins if the
                // bounds ever cross.
                value = Math.Max(value, IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MinValueDomain);
                value = Math.Min(value, IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MaxValue);
                _Passage = value;
            }
        }

        string IVesselDocumentation.Notes
        {
            get
            {
                // Each read builds a new VesselDocumentation through Value just to fetch its
                // notes.
                return this.Value.Notes;
            }
        }
    }
}
