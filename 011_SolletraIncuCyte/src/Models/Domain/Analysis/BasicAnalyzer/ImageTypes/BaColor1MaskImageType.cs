/*
 * Binds the color mask image type to the first color channel by pairing the C1 analysis channel
 * with the Color1 scan image type. The overrides supply its job image code, the image object built
 * for as-saved export, its file-name fragment and its default blend color.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes {
	using System.Drawing;

	using AlysChannelTypes;
	using Analysis.BasicAnalyzer.Images;
	using Devices.Optics;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;


	public class BaColor1MaskImageType: BaCoreColorMaskImageType
	{
		public BaColor1MaskImageType():
			base(AlysChannelTypeCode.C1.ToColorAlysChannelType(), ScanVesselColorImageTypeCode.Color1.ToColorImageType())
		{}

		public override JobImageTypeCode TypeCode { get {return  JobImageTypeCode.BaColor1Mask;} }

		/// <summary>
		/// Builds a new Color1 mask image from the factory's services for the given task each time
		/// it is called.
		/// </summary>
		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
		{ return new BaColor1Mask(factory.Services, i); }

		public override string FileNameImageTypeComponent { get { return "BaC1Labels"; } }
		public override Color BlenderColorDefault { get { return IncuCyteConstants.BaColor1MaskImageDefaultColor; } }
	}
}
