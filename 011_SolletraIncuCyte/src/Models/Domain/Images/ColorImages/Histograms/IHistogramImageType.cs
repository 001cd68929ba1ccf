/*
 * A histogram image type supplies the image-type part of its file names.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms {
	public interface IHistogramImageType {
		string FileNameImageTypeComponent { get;  }
	}
}
