/*
 * Binds the color mask image type to the third color channel by pairing the C3 analysis channel
 * with the Color3 scan image type. The overrides supply its job image code, the image object built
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

	public class BaColor3MaskImageType: BaCoreColorMaskImageType
	{
		public BaColor3MaskImageType():
			base(AlysChannelTypeCode.C3.ToColorAlysChannelType(), ScanVesselColorImageTypeCode.Color3.ToColorImageType())
		{}

		public override JobImageTypeCode TypeCode { get { return  JobImageTypeCode.BaColor3Mask; } }

		/// <summary>
		/// Builds a new Color3 mask image from the factory's services for the given task each time
		/// it is called.
		/// </summary>
		protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i)
		{ return new BaColor3Mask(factory.Services, i); }

		public override string FileNameImageTypeComponent { get { return "BaC3Labels"; } }
		public override Color BlenderColorDefault { get { return IncuCyteConstants.BaColor3MaskImageDefaultColor; } }
	}
}
