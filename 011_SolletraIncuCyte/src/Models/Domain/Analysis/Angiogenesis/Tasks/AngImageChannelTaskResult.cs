using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	// --------------------------------------------------------
	//
	//	A base for all the angiogenesis results. Note that
	//	there are two ways to get the mask out of this guy --
	//	the normal way where you ask the task result to generate
	//	its own mask, and the other way where you ask the image
	//	loader to generate a mask. The first is appropriate when
	//	there is a luminance derivation path character (e.g.,
	//	tube work) and there is less overhead to generating than
	//	there is to loading the mask (because this method uses
	//	an SolletraDrawLite computational routine, where the other
	//	method needs to get lighting to do this). In all other
	//	cases this method is preferred since the mask will already
	//	have been calculated by the time you ask for it.
	//
	// --------------------------------------------------------

	public abstract class AngImageChannelTaskResult : DisposableBase
	{
		protected Fi8Gray								_mask;

		public abstract Fi8Gray							Mask { get; }

		public Fi32LabeledAndSaveFormat					LabelsContext { get; set; }

		protected override void Dispose(bool userCalled)
		{
			if (!IsDisposed)
			{
				if (userCalled)
				{
					if (_mask != null)
					{
						_mask.Dispose();
						_mask = null;
					}

					if (LabelsContext != null)
					{
						LabelsContext.Dispose();
						LabelsContext = null;
					}
				}
			}
			// Always called, even when already disposed, so the base keeps its own disposal state.
			base.Dispose(userCalled);
		}
	}

	/// <summary>
	/// Serialisable form of a task result. Labels is a TIFF byte array, and its file type comes
	/// from the labels save format.
	/// </summary>
	public abstract class AngImageChannelTaskResultState
	{
		public byte[]							Labels;			/* TIFF */
		public ImageFileTypeCode				LabelsFileType;

		protected AngImageChannelTaskResultState()
		{
			
		}

		/// <summary>
		/// The result's LabelsContext must be non-null. Only the labels are copied here, and
		/// subclasses add their own fields.
		/// </summary>
		protected AngImageChannelTaskResultState(AngImageChannelTaskResult r)
		{
			var	context								= r.LabelsContext.SaveFormat;
			
			Labels										= Solletra.Drawing.Tiffs.MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);

			LabelsFileType						= IcImageFileType.FromSaveFormat(context);
		}
	}
}
