/*
 * Defines the dilution cloning acquisition type on top of AllWellAcquisitionType as constant
 * overrides: names, an HTML-formatted description, three resource images, the basic analyzer as
 * its only job type, 4x as its only objective, no license requirement and support for printing
 * marks. No member keeps state, so every instance answers the same way.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Properties;


namespace Solletra.IncuCyte.Models.Domain.Acquisition
{
	public class DilutionCloningAcquisition : Solletra.IncuCyte.Models.Domain.Acquisition.BaseTypes.AllWellAcquisitionType
	{
		public override AcquisitionTypeCode TypeCode
		{
			get
			{
				return AcquisitionTypeCode.DilutionCloning;
			}
		}

		public override string FriendlyName
		{
			get
			{
				return "Dilution Cloning";
			}
		}

		public override string CompactDebugName
		{
			get
			{
				return "dc";
			}
		}

		public override string Description
		{
			get
			{
				// The text carries an HTML br tag as its line break, unlike the newline used in
				// the whole-well description.
				return "Automatically identify wells containing clones and track colony formation over time.<br>Enable whole well images in 96- and 384-well microplates.";
			}
		}

		public override Image Image1
		{
			get
			{
				return Resources.Dilution_Cloning_Acquisition_1;
			}
		}

		public override Image Image2
		{
			get
			{
				return Resources.Dilution_Cloning_Acquisition_2;
			}
		}

		public override Image Image3
		{
			get
			{
				return Resources.Dilution_Cloning_Acquisition_3;
			}
		}

		/// <summary>
		/// Yields one job type, the basic analyzer, which the whole-well type also uses.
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
		public override IEnumerable<ObjectiveMagnificationCode> ValidMagTypes(bool isInternalDevice)
		{
			yield return ObjectiveMagnificationCode.x04;
			yield break;
		}

		/// <summary>
		/// Empty, and RequiresLicense is false, so nothing in this type is gated by a license.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<JobType> SupportedJobTypesRequiringExplicitLicenses
		{
			get
			{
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
