/*
 * A scaled colour type paired with a colour image type; it fetches scaled metadata for a job, scan
 * time and swell.
 */
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDvScaledColorImageType
	{
		IDvColorImageImageType PartnerImageType { get; }
		DvScaledColorMetadata GetScaledColorMetaData (Job job, Vessels.ScanDateTime sdt, Vessels.Swell swell);
	}
}
