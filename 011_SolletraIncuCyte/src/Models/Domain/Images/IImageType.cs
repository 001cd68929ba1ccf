/*
 * Describes an image type. It gives the file type on disk, names, plane and mask flags, top or
 * bottom position and blender slot offsets. It finds or registers its DeepView channel config list
 * through a manager, and it compares itself with another type and returns its icon for a proc def.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images
{
	public interface IImageType
	{
		ImageFileTypeCode FileTypeOnDisk { get; }
		string FriendlyName { get;  }
		bool IsPhaseSinglePlaneAcq {get;}
		bool IsColorSinglePlaneAcq { get; }
		bool IsMask { get; }
		bool IsAlysJobMask { get;  }
		bool IsSinglePlaneAcqAlysJobMask { get; }

		string FileNameImageTypeComponent { get; }

		bool IsTop { get; }
		bool IsBottom { get; }
		int ImageTypeBlenderGroupOffset0 { get; }

		/// <summary>Blender channel slot for this image type.</summary>
		int BlenderChannelIndex0 { get; }

		IDvEngineChannelConfigList GetConfigListForType (DvEngineChannelConfigManager manager);
		/// <summary>
		/// The acquisition type is passed so the type can decide how to register itself with the
		/// manager; a bool comes back.
		/// </summary>
		bool AddImageTypeIfAbsent (DvEngineChannelConfigManager manager, AcquisitionType at);

		bool IsSinglePlaneAcq { get; }
		bool IsPhase { get; }
		bool IsColor { get; }


		bool EqualTypes (IImageType other);

		Image GetIcon (ProcDef pd);
	}
}
