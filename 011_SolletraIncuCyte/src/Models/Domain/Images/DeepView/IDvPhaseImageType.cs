/*
 * DeepView phase image type: its scan vessel type code, whether it is dual-plane or a job image
 * type, and how it builds its image request spec.
 */
using System;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDvPhaseImageType : IImageType
	{
		bool IsDualPlaneAcq { get; }
		ScanVesselImageTypeCode TypeCode { get; }
		bool IsJobImageType { get; }
		DvImageRequestSpec CreateImageRequestSpec (DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, int jobID, DvDataRequestType dataRequestType);
	}
}
