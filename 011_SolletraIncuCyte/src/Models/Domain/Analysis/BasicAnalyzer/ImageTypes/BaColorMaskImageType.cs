/*
 * Generic base for the basic analyzer's color object mask types, built on the mask base with
 * object and metrics type parameters. It casts the inherited channel and source image type to
 * their color forms, builds both names from the channel's friendly name, and leaves the formatting
 * of preview metrics to subclasses.
 */
using VelveVo.Processing;
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes {
	using System;

	using Analysis.AlysChannelTypes;
	using Images;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
	using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
	using Analysis.SegmentColor;

	public abstract class BaColorMaskImageType<TObject, TMetrics>: BaMaskImageType<TObject, TMetrics>
		where TObject: IAlysObject
		where TMetrics: IChannelMetrics
	{
		/// <summary>
		/// With a channel whose friendly name is "Green", this yields "Green Object Mask", while
		/// DisplayName yields "Green Object".
		/// </summary>
		override public string FriendlyName { get { return this.AlysChannelType.FriendlyName + " Object Mask"; } }
		override public string DisplayName { get { return this.AlysChannelType.FriendlyName + " Object"; } }
		/// <summary>
		/// Hides the base member instead of overriding it, so callers that hold the base type still
		/// get the uncast value.
		/// </summary>
		public new ColorAlysChannelType AlysChannelType { get { return (ColorAlysChannelType)base.AlysChannelType; } }
		public new ColorImageType GetSourceImageType(ProcDef pd) { return (ColorImageType)base.GetSourceImageType(pd); }

		public abstract BasicColorMetricsFormatted GetPreviewMetricsFormatted(TMetrics val);

		public BaColorMaskImageType(ColorAlysChannelType act, ColorImageType sourceImageType): 
			base(act, sourceImageType)
		{ }
	}
}
