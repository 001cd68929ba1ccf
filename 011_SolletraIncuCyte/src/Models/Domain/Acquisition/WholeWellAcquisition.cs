/*
 * Defines the whole-well acquisition type on top of AllWellAcquisitionType as constant overrides:
 * names, description, three resource images, the basic analyzer as its only job type, 4x as its
 * only objective, no license requirement and support for printing marks. Apart from the
 * description text and resources, it matches the dilution cloning type member for member.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Properties;


namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
	public class WholeWellAcquisition : Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes.AllWellAcquisitionType
	{
		public override AcquisitionTypeCode TypeCode
		{
			get
			{
				return AcquisitionTypeCode.WholeWell;
			}
		}

		public override string FriendlyName
		{
			get
			{
				return "Whole Well";
			}
		}

		public override string CompactDebugName
		{
			get
			{
				return "ww";
			}
		}

		public override string Description
		{
			get
			{
				// Breaks the line with a newline character, whereas the dilution cloning
				// description uses an HTML br tag.
				return "Acquire whole well images of select multi-well and 35mm dishes\nto enable monitoring and analysis of rare events within a cell population.";
			}
		}

		public override Image Image1
		{
			get
			{
				return Resources.Whole_Well_Acquisition_1;
			}
		}

		public override Image Image2
		{
			get
			{
				return Resources.Whole_Well_Acquisition_2;
			}
		}

		public override Image Image3
		{
			get
			{
				return Resources.Whole_Well_Acquisition_3;
			}
		}


		/// <summary>
		/// Yields only the basic analyzer, and builds a new sequence on each enumeration.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<JobType> SupportedJobTypes
		{
			get
			{
				yield return JobTypeCode.BasicAnalyzer.ToJobType();
				yield break;
			}
		}


		/// <summary>
		/// isInternalDevice is ignored, so 4x is the only objective on every device.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
		{
				yield return ObjectiveMagnificationCode.x04;
				yield break;
		}

		/// <summary>
		/// Empty, and with RequiresLicense false, no job type here is gated by any license.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
		{
			get {
				yield break;
			}
		}

		public override bool RequiresLicense
		{
			get
			{
				return false;
			}
		}

		public override bool SupportsPrintingMarks
		{
			get
			{
				return true;
			}
		}
	}
}
