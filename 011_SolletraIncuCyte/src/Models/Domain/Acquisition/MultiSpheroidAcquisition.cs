/*
 * Defines a spheroid acquisition variant derived from BaseSpheroidAcquisition that supports only
 * the spheroid job and is hidden from the licenses report and the add-vessel wizard. Its
 * description and all three images are null. The objectives it allows depend on whether the device
 * is internal.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
	public class MultiSpheroidAcquisition : Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes.BaseSpheroidAcquisition
	{
		public override IEnumerable<JobType> SupportedJobTypes
		{
			get
			{
				// Yields only the spheroid job, without the invasion job that
				// SingleSpheroidAcquisition adds.
				yield return JobTypeCode.Spheroid.ToJobType();
				yield break;
			}
		}

		public override AcquisitionTypeCode TypeCode
		{
			get
			{
				return AcquisitionTypeCode.MultiSpheroid;
			}
		}

		public override string FriendlyName
		{
			get
			{
				return "Multi Spheroid";
			}
		}

		public override string CompactDebugName
		{
			get
			{
				return "msph";
			}
		}

		/// <summary>
		/// Returns null, as do Image1 to Image3, so any caller that shows these must handle null.
		/// </summary>
		public override string Description
		{
			get
			{
				return null;
			}
		}

		public override System.Drawing.Image Image1
		{
			get
			{
				return null;
			}
		}

		public override System.Drawing.Image Image2
		{
			get
			{
				return null;
			}
		}

		public override System.Drawing.Image Image3
		{
			get
			{
				return null;
			}
		}

		public override bool ShowInLicensesReport
		{
			get
			{
				return false;
			}
		}

		public override bool ShowInAddVesselWizard
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Example: an internal device gets 4x then 10x; any other device gets only 10x.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
		{
			if (isInternalDevice)
			{
				yield return ObjectiveMagnificationCode.x04;
			}
			yield return ObjectiveMagnificationCode.x10;
			yield break;
		}
	}
}
