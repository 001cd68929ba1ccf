/*
 * Image type for single-plane brightfield images, reusing the phase-contrast base with the
 * brightfield channel. It creates the matching image for as-saved export and reads the brightfield
 * on-state. It picks a corrected-brightfield blend control when the first job image type is a
 * corrected brightfield type, and it swaps in the brightfield contrast conversions. The Z max and
 * Z standard deviation subclasses change only the code, names and export image.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using System.Linq;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes {
	public class BrightFieldSinglePlaneImageType : PhaseContrastImageType {

		public BrightFieldSinglePlaneImageType()
			: base( ImageChannelTypeCode.BrightField.ToImageChannelType() ) {
		}

		public override ScanVesselImageTypeCode TypeCode {
			get { return ScanVesselImageTypeCode.BrightFieldSinglePlane; }
		}

		/// <summary>
		/// Only the services, identifier and retry spec are used; the acquisition type, colors and
		/// unmix pairs are ignored.
		/// </summary>
		public override IScanVesselImage CreateScanVesselImageForAsSavedExport(
			IScanVesselImageFactory factory, IScanVesselImageStackIdentifier identifier, AcquisitionType acqT,
			CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec aRetrySpec ) {

			return new BrightFieldSinglePlaneImage( factory.Services, identifier, aRetrySpec );
		}
		public override IDvBlendControl CreateDvBlendingControl( IDvBlendControlFactory factory,
			IEnumerable<JobImageType> improvedTypes, bool isDualPlaneAcq ) {

			// Only the first job image type is examined. If the list is empty or that item is
			// another type, the result is null and the plain control is used.
			var improved = improvedTypes.ToList().FirstOrDefault() as CorrectedBrightFieldImageType;
			if ( improved != null ) {
				return factory.CreateCorrectedBrightFieldControl( this, improved ); //note possibly an organoid BF image
			}

			return factory.CreatePhaseControl( this ); // returns plain BF control
		}

		public override bool IsSinglePlaneAcq {
			get { return true; }
		}
		// OK to waffle between IsPhase, IsBF as we need them...
		public override bool IsPhaseSinglePlaneAcq {
			get { return true; }
		}

		public override string FileNameImageTypeComponent {
			get { return "BrtFld"; }
		}
		public override string UserPrefPrefix {
			get { return FriendlyName; }
		}

		/// <summary>
		/// Unlike the phase single-plane type, this selects the brightfield on-state.
		/// </summary>
		protected override ImageChannelOnState SelectImageChannelOnStateFrom( ImageChannelOnStateSetExt val ) {
			return val.BrightField;
		}

		public override float ContrastFromBlendEngineValue( float blendEngineContrastVal ) {
			return BlendEngineConversions.BrightFieldContrast.ContrastFromBlendEngineValue( blendEngineContrastVal );
		}

		public override float ContrastToBlendEngineValue( float uiValue ) {
			return BlendEngineConversions.BrightFieldContrast.ContrastToBlendEngineValue( uiValue );
		}
	}
}
