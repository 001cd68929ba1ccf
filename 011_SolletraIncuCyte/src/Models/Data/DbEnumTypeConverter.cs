/*
 * Extension methods that map domain enum codes to and from the byte or int values kept in database
 * columns. Reads cast the number straight to the enum with no range check, so an undefined stored
 * value yields an enum value that matches no named member instead of an error. Writes use either
 * Convert.ToByte/ToInt32, which throw OverflowException when the value does not fit, or a plain
 * cast, which in unchecked code keeps only the low bits. The color and analysis-channel helpers at
 * the end delegate to ToValue and to int extension methods of the same names.
 */
using System;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Data
{
	public static class DbEnumTypeConverter
	{
		//AlysJobTaskTypeCode---------------
		//To
		public static AlysJobTaskTypeCode ToAlysJobTaskTypeCode(this byte val)
		{
			// A stored 200 becomes (AlysJobTaskTypeCode)200 whether or not any member has that
			// value.
			return (AlysJobTaskTypeCode)val;
		}
		public static byte ToAlysJobTaskTypeCodeValue( this AlysJobTaskTypeCode val)
		{
			// Convert.ToByte goes through the enum's IConvertible, so an underlying value of 256
			// throws OverflowException rather than wrapping to 0.
			return Convert.ToByte(val);
		}

		public static int ToAlysJobTaskTypeCodeValue32(this AlysJobTaskTypeCode val)
		{
			// Int form of the same code for callers that need an int; the numeric value is
			// unchanged.
			int valInt = Convert.ToInt32(val);
			return valInt;
		}

		//ArchiveJobTypeCode---------------
		public static ArchiveJobTypeCode ToArchiveJobTypeCode(this byte val)
		{
			return (ArchiveJobTypeCode)val;
		}

		public static byte ToArchiveJobTypeCodeValue(this ArchiveJobTypeCode val)
		{
			// A direct cast: in unchecked code an underlying 300 would be stored as 44 (300 − 256)
			// instead of throwing.
			return (byte)val;
		}

		//DeviceActivityTypeCode---------------
		public static byte ToDeviceActivityTypeCodeValue(this DeviceActivityTypeCode val)
		{
			return Convert.ToByte(val);
		}
		public static DeviceActivityTypeCode ToDeviceActivityTypeCode(this byte value)
		{
			return (DeviceActivityTypeCode)value;
		}

		/// <summary>
		/// Only the read direction is provided for this code and the next one.
		/// </summary>
		public static PhaseModelTypeCode ToPhaseModeTypeCode(this int value)
		{
			return (PhaseModelTypeCode) value;
		}
		public static ColorRefinementTypeCode ToColorRefinementTypeCode(this int value)
		{
			return (ColorRefinementTypeCode) value;
		}

		//ImageFileTypeCode---------------
		public static byte ToImageFileTypeCodeValue(this ImageFileTypeCode val)
		{
			return Convert.ToByte(val);
		}
		public static ImageFileTypeCode ToImageFileTypeCode(this byte val)
		{
			return (ImageFileTypeCode)val;
		}

		//ScanVesselImageTypeCode---------------
		public static byte ToScanVesselImageTypeCodeValue(this ScanVesselImageTypeCode val)
		{
			return Convert.ToByte(val);
		}
		public static byte ToScanVesselColorImageTypeCodeValue(this ScanVesselColorImageTypeCode val)
		{
			return Convert.ToByte(val);
		}
		public static ScanVesselColorImageTypeCode ToScanVesselColorImageTypeCode(this byte val)
		{
			return (ScanVesselColorImageTypeCode)val;
		}

		//JobTypeCode---------------
		public static JobTypeCode ToJobTypeCode(this int value)
		{
			return (JobTypeCode)value;
		}
		public static int ToJobTypeCodeValue(this JobTypeCode val)
		{
			return Convert.ToInt32(val);
		}

		//ColorSegmentationTypeCode-------------
		public static ColorSegmentationTypeCode ToColorSegmentationTypeCode(this int value)
		{
			return (ColorSegmentationTypeCode)value;
		}
		public static int ToColorSegmentationTypeCodeValue(this ColorSegmentationTypeCode val)
		{
			return Convert.ToInt32(val);
		}

		//ObjectiveMagnificationCode-------------
		public static ObjectiveMagnificationCode ToObjectiveMagnificationCode(this int value)
		{
			return (ObjectiveMagnificationCode)value;
		}
		public static byte ToObjectiveMagnificationCodeValue(this ObjectiveMagnificationCode val)
		{
			// Read from an int but written as a byte, so values above 255 cannot round-trip
			// through this pair; Convert.ToByte throws for them.
			return Convert.ToByte(val);
		}

		//BuildTypeCode-------------
		public static BuildTypeCode ToBuildTypeCodeValue(this int value)
		{
			// Shares its name with the write method below; C# picks the overload by receiver type,
			// so 3.ToBuildTypeCodeValue() yields a BuildTypeCode while code.ToBuildTypeCodeValue()
			// yields an int. Unlike BuildTypeCodeExtensions.ToBuildTypeCode, it does not check the
			// value.
			return (BuildTypeCode)value;
		}

		public static int ToBuildTypeCodeValue(this BuildTypeCode val)
		{
			return Convert.ToInt32(val);
		}

		//ProcDefUsageTypeCode-------------
		public static ProcDefUsageTypeCode ToProcDefUsageTypeCode(this int value)
		{
			return (ProcDefUsageTypeCode)value;
		}
		public static int ToProcDefUsageTypeCodeValue(this ProcDefUsageTypeCode val)
		{
			return Convert.ToInt32(val);
		}

		//JobStatusTypeCode-------------
		public static JobStatusTypeCode ToJobStatusTypeCode(this int value)
		{
			// Same shape as the objective code: int in, byte out.
			return (JobStatusTypeCode)value;
		}
		public static byte ToJobStatusTypeCodeValue(this JobStatusTypeCode val)
		{
			return Convert.ToByte(val);
		}

		//JobTaskStatusTypeCode------------
		public static JobTaskStatusTypeCode ToJobTaskStatusCode(this byte value)
		{
			return (JobTaskStatusTypeCode)value;
		}
		public static byte ToJobTaskStatusTypeCodeValue(this JobTaskStatusTypeCode val)
		{
			return Convert.ToByte(val);
		}

		//ScanStatus-------------
		public static LastScanStatusCode ToLastScanStatusCode(this int val)
		{
			return (LastScanStatusCode)val;
		}
		public static int ToLastScanStatusCodeValue(this LastScanStatusCode val)
		{
			return Convert.ToInt32(val);
		}

		//VesselTypeCategoryCode-------------
		public static VesselTypeCategoryCode ToVesselTypeCategoryCode(this byte value)
		{
			return (VesselTypeCategoryCode)value;
		}
		public static WellShapeTypeCode? ToConvertWellShapeCode(this byte? value)
		{
			// A null column maps to null; any non-null byte is cast without a check.
			return value.HasValue ? (WellShapeTypeCode) value.Value : (WellShapeTypeCode?) null;
		}

		/// <summary>
		/// Only a write direction is provided here for the gating metric and axis codes.
		/// </summary>
		public static int ToGatingMetricTypeValue(this GatingMetricType val)
		{
			return Convert.ToInt32(val);
		}

		public static int ToSubPopGatingMetricAxisValue(this SubPopGatingMetricAxis val)
		{
			return Convert.ToInt32(val);
		}

		//UserPermissionLevelTypeCode--------------
		public static UserPermissionLevelTypeCode ToUserPermissionLevelTypeCode(this byte val)
		{
			return (UserPermissionLevelTypeCode) val;
		}
		public static byte ToUserPermissionLevelTypeCodeValue(this UserPermissionLevelTypeCode val)
		{
			return (byte) val;
		}

		//ScanNormalizationMode----------------------
		public static int ToScanNormalizationModeValue(this ScanNormalizationMode val)
		{
			// Write-only: stored as int by a plain cast.
			return (int) val;
		}

		//ScheduleTypeCode---------------------

		public static byte ToScheduleTypeCodeValue(this ScheduleTypeCode val)
		{
			// Stored as byte by a plain cast; no reader for this code is provided here.
			return (byte) val;
		}

		//DrawerStatusTypeCode---------------------
		public static DrawerStatusTypeCode ToDrawerStatusTypeCode(this byte val)
		{
			return (DrawerStatusTypeCode)val;
		}
		public static byte ToDrawerStatusTypeCodeValue(this DrawerStatusTypeCode val)
		{
			return (byte)val;
		}

		//AdherentSubPopFilterType---------------------
		public static AdherentSubPopEngFilterTypeCode ToAdherentSubPopFilterType(this int subPopObjectFilterID)
		{
			// The parameter is a filter ID, cast directly to the filter type code.
			return (AdherentSubPopEngFilterTypeCode)subPopObjectFilterID;
		}

		//ColorChannelTypeCode

		//From
		public static ColorChannelTypeCode ToColorChannelTypeCode(int colorChannelTypeID)
		{
			// Not an extension method; it forwards to the int extension of the same name, which
			// decides how IDs map to channel codes.
			return colorChannelTypeID.ToColorChannelTypeCode();
		}
		//To
		public static int ToColorChannelTypeCodeValue(this ColorChannelTypeCode val)
		{
			// The stored int comes from the code's own ToValue extension rather than a cast.
			return val.ToValue();
		}

		//AlysChannelTypes----------------
		public static AlysChannelTypeCode ToAlysChannelTypeCode(int alysChannelTypeID)
		{
			return alysChannelTypeID.ToAlysChannelTypeCode();
		}
		public static int ToAlysChannelTypeCodeValue(this AlysChannelTypeCode val)
		{
			return val.ToValue();
		}
		public static ColorAlysChannelTypeCode ToColorAlysChannelTypeCode(int alysChannelTypeID)
		{
			return alysChannelTypeID.ToColorAlysChannelTypeCode();
		}
		public static int ToColorAlysChannelTypeCodeValue(this ColorAlysChannelTypeCode val)
		{
			return val.ToValue();
		}
		public static OverlapChannelTypeCode ToOverlapChannelTypeCode(int alysChannelTypeID)
		{
			// Read direction only; there is no matching value method for overlap channels here.
			return alysChannelTypeID.ToOverlapChannelTypeCode();
		}
	}
}
