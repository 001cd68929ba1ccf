/*
 * Common base for phase-contrast and brightfield image types, stored as 8-bit gray and written to
 * disk as 8-bit gray TIFF. It routes deep-view work to the phase configuration list and the phase
 * blend control, and it offers no color calibration values. It converts contrast between the UI
 * and blend-engine scales through the phase-contrast conversions, which subclasses may override.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.StorageTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.PhaseImages {
	public abstract class PhaseContrastImageType :
		ScanVesselImageType,
		IDvPhaseImageType {
		/// <summary>
		/// The parameterless form assumes the phase channel, while brightfield subclasses pass
		/// their own channel through the other constructor.
		/// </summary>
		protected PhaseContrastImageType()
			: this( ImageChannelTypeCode.Phase.ToImageChannelType() ) {
		}

		protected PhaseContrastImageType( ImageChannelType channelType )
			: base( channelType, new Gray8ImageStorageType() ) {
		}

		public override bool IsPhase {
			get { return true; }
		}
		public override int ImageTypeBlenderGroupOffset0 {
			get { return 0; }
		}
		public bool IsJobImageType {
			get { return false; }
		}

		public override IDvEngineChannelConfigList GetConfigListForType( DvEngineChannelConfigManager manager ) {

			return manager.PhaseConfigList;
		}
		/// <summary>
		/// Returns whatever the phase list's AddIfAbsent returns, and brightfield subtypes also
		/// land in this list because they don't override it.
		/// </summary>
		public override bool AddImageTypeIfAbsent( DvEngineChannelConfigManager manager,
			AcquisitionType at ) {

			return manager.PhaseConfigList.AddIfAbsent( this, at );
		}
		public override ImageFileTypeCode FileTypeOnDisk {
			get { return ImageFileTypeCode.TiffGray8; }
		}
		public override Drawing.DeepView.Controls.IDvBlendControl CreateDvBlendingControl(
			Drawing.DeepView.Controls.IDvBlendControlFactory factory,
			IEnumerable<Models.Domain.Jobs.JobImageType> jobImages, bool isDualPlaneAcq ) {

			return factory.CreatePhaseControl( this ); //note NOT possibly an organoid BF image
		}
		public override ColorCalValSet PickColorCalValSet( ColorCalValSets sets ) {

			// Phase-type images have no color calibration set, so callers always get null here.
			return null;
		}
		public virtual float ContrastToBlendEngineValue( float uiValue ) {
			return BlendEngineConversions.PhaseContrast.ContrastToBlendEngineValue( uiValue );
		}
		public virtual float ContrastFromBlendEngineValue( float blendEngineContrastVal ) {
			return BlendEngineConversions.PhaseContrast.ContrastFromBlendEngineValue( blendEngineContrastVal );
		}
	}
}
