/*
 * Wraps a vessel data row, its documentation row and an image site vessel type for use by an image
 * stack. The rows are exposed through data interfaces. The acquisition type is derived from the
 * row's stored ID. ToState and the state constructor convert to and from the persisted form.
 */
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Rules;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public class ProcDefImageStackVessel
    {
        private VesselDataRow _Vessel;
        private VesselDocumentationDataRow _VesselDocumentation;

        public ProcDefImageStackVessel(VesselDataRow aVesselDataRow, VesselDocumentationDataRow aVesselDocumentationDataRow, ImageSiteVesselType aImageSiteVesselType)
        {
            SnAssert.NotNull(aVesselDataRow, aVesselDocumentationDataRow, aImageSiteVesselType);
            _Vessel = aVesselDataRow;
            _VesselDocumentation = aVesselDocumentationDataRow;
            VesselType = aImageSiteVesselType;
        }

        /// <summary>
        /// Routes the state's fields through the main constructor, so the same null assertions
        /// apply to loaded state.
        /// </summary>
        public ProcDefImageStackVessel(ProcDefImageStackVesselState aState)
            :
            this(aState.Vessel, aState.VesselDocumentation, aState.VesselType)
        {
        }

        public IDataVesselExt DataVessel { get { return _Vessel; } }
        public IDataVesselDocumentation DataVesselDoc { get { return _VesselDocumentation; } }

        public IImageSiteVesselType VesselType { get; private set; }

        /// <summary>
        /// Recomputed on each read by casting AcquisitionTypeID to AcquisitionTypeCode, so it
        /// follows the current row value.
        /// </summary>
        public AcquisitionType AcquisitionType { get { return ((AcquisitionTypeCode)_Vessel.AcquisitionTypeID).ToAcquisitionType(); } }

        public ProcDefImageStackVesselState ToState()
        {
            // Builds new row and vessel type objects from the current ones instead of handing out
            // the wrapped instances.
            return new ProcDefImageStackVesselState()
                   {
                       VesselType = new ImageSiteVesselType(VesselType),
                       Vessel = new VesselDataRow(_Vessel), 
                       VesselDocumentation = new VesselDocumentationDataRow(_VesselDocumentation)
                   };
        }
    }
}
