/*
 * Builds a multi-line text report for one pixel across the channels the blending controller
 * currently holds. It starts with a coordinate header, then adds one block per enabled channel
 * image, in the order phase, color 1 states, color 2 states, then mask states. Each block gives
 * the channel name and then the image's own description of that point. If anything throws, the
 * exception is traced and an empty string is returned.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Win.Imaging;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;

namespace Solletra.IncuCyte.Win.Jobs
{
	public class ImageStackPointDescriber : IPointDescriber
	{
		private IImageStack _imageStack;
		private IImageBlendingControlController _controller;
		private IProcDefObjectNameContext _nameContext;

		public float UnitsPerPixel
		{
			get
			{
				return _imageStack.ImageSize.MicronsPerPixel;
			}
		}

		public string DescribePoint(Point point, Size imageSize)
		{
			try 
			{
				// This is computed once per call and passed to every channel-name lookup, so all
				// headings are built from the same flag.
				bool anyAlysImages = _imageStack.Images.AllAlysImages().Any();

				var sb = new StringBuilder();
				// Argument {0} is the newline and is used twice, so point (3, 7) gives "Pixel: (3,
				// 7)" followed by a blank line.
				sb.AppendFormat("Pixel: ({1}, {2}){0}{0}",
					Environment.NewLine, point.X, point.Y);

				PhaseBlendChannelState phaseState = _controller.PhaseBlendChannelState;
				if (phaseState != null)
				{
					AppendPointDescriptionTo(phaseState.Image, phaseState.BlendChannelEnabled,
						point, imageSize, anyAlysImages, sb);
				}
				foreach (var channelState in _controller.Color1BlendChannelStates)
				{
					// Null entries in the state lists are skipped. The color states are read
					// through Current, while the phase and mask states are read directly.
					if (channelState == null) continue;
					AppendPointDescriptionTo(channelState.Current.Image, channelState.Current.BlendChannelEnabled,
						point, imageSize, anyAlysImages, sb);
				}
				foreach (var channelState in _controller.Color2BlendChannelStates)
				{
					if (channelState == null) continue;
					AppendPointDescriptionTo(channelState.Current.Image, channelState.Current.BlendChannelEnabled,
						point, imageSize, anyAlysImages, sb);
				}
				foreach (var channelState in _controller.MaskBlendChannelStates)
				{
					if (channelState == null) continue;
					AppendPointDescriptionTo(channelState.Image, channelState.BlendChannelEnabled,
						point, imageSize, anyAlysImages, sb);
				}
				return sb.ToString();
			}
			catch (Exception e)
			{
				// An exception from any channel drops the whole report, including text already
				// built, instead of returning partial output.
				SnTrace.WriteLine(e);
				return "";
			}
		}

		private void AppendPointDescriptionTo(IIncuCyteImage img, bool enabled, Point point, Size imageSize,
			bool anyAlysImages, StringBuilder sb)
		{
			// A channel adds nothing, not even its heading, when it is disabled, has no usable
			// image, or its image returns an empty description.
			if (!enabled) return;
			IIncuCyteImage thisImg = img;
			if (thisImg == null || !thisImg.HasNonNullImage) return;
			// If an image does not implement IPointDescriber, this cast throws, and the catch in
			// DescribePoint turns that into an empty result.
			string pd = ((IPointDescriber)thisImg).DescribePoint(point, imageSize);
			if (string.IsNullOrEmpty(pd)) return;
			// Each block is laid out as the name line, then the description line, then a blank
			// line.
			sb.AppendFormat("{1}{0}{2}{0}{0}", Environment.NewLine,
				thisImg.GetDescribePointChannelName(anyAlysImages, _nameContext), pd);
		}

		/// <summary>
		/// The collaborators are only stored here. Channel states are read fresh on each
		/// DescribePoint call, so the report follows the controller's current blend state.
		/// </summary>
		public ImageStackPointDescriber(IImageStack imageStack, IImageBlendingControlController controller, IProcDefObjectNameContext nameContext)
		{
			_imageStack = imageStack;
			_controller = controller;
			_nameContext = nameContext;
		}
	}
}
