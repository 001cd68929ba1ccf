/*
 * Binds the color mask image type to the second color channel by pairing the C2 analysis channel
 * with the Color2 scan image type. The overrides supply its job image code, the image object built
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

	public class BaColor2MaskImageType: BaCoreColorMaskImageType
	{
		public BaColor2MaskImageType():
			base(AlysChannelTypeCode.C2.ToColorAlysChannelType(), ScanVesselColorImageTypeCode.Color2.ToColorImageType())
		{}

		public override JobImageTypeCode TypeCode {get {return  JobImageTypeCode.BaColor2Mask;}}

		/// <summary>
		/// Builds a new Color2 mask image from the factory's services for the given task each time
		/// it is called.
		/// </summary>
		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
		{ return new BaColor2Mask(factory.Services, i); }

		public override string FileNameImageTypeComponent { get { return "BaC2Labels"; } }
		public override Color BlenderColorDefault { get { return IncuCyteConstants.BaColor2MaskImageDefaultColor; } }
	}
}
