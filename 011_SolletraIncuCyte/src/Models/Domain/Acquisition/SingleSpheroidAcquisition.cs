/*
 * Defines the single spheroid acquisition type on top of BaseSpheroidAcquisition as constant
 * overrides: names, description, three resource images, the spheroid and spheroid invasion job
 * types, and 4x and 10x objectives for every device. No member keeps state.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
	public class SingleSpheroidAcquisition : Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes.BaseSpheroidAcquisition
	{
		/// <summary>
		/// Yields two job types in a fixed order, spheroid first and then spheroid invasion, and
		/// builds a new sequence on each enumeration.
		/// </summary>
		public override IEnumerable<JobType> SupportedJobTypes
		{
			get
			{
				yield return JobTypeCode.Spheroid.ToJobType();
				yield return JobTypeCode.SpheroidInvasion.ToJobType();
				yield break;
			}
		}

		public override AcquisitionTypeCode TypeCode
		{
			get
			{
				return AcquisitionTypeCode.Spheroid;
			}
		}

		public override string FriendlyName
		{
			get
			{
				return "Spheroid";
			}
		}

		public override string CompactDebugName
		{
			get
			{
				return "ssph";
			}
		}

		public override string Description
		{
			get
			{
				// The description covers both single spheroids in round-bottom plates and multiple
				// spheroids in flat-bottom plates.
				return "Acquire images of single spheroids in select round bottom plates to quantify growth, viability and invasion or acquire images of multiple spheroids in flat bottom plates to measure growth and viability.";
			}
		}

		public override System.Drawing.Image Image1
		{
			get
			{
				return Resources.Spheroid_Acquisition_1;
			}
		}

		public override System.Drawing.Image Image2
		{
			get
			{
				return Resources.Spheroid_Acquisition_2;
			}
		}

		public override System.Drawing.Image Image3
		{
			get
			{
				return Resources.Spheroid_Acquisition_3;
			}
		}

		/// <summary>
		/// isInternalDevice is ignored, so unlike MultiSpheroidAcquisition both 4x and 10x are
		/// offered on every device.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
		{
			yield return ObjectiveMagnificationCode.x04;
			yield return ObjectiveMagnificationCode.x10;
			yield break;
		}
	}
}
