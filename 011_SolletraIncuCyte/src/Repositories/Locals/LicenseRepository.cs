/*
 * Holds the device's licence state and derives what the user may run from it. The state is built
 * lazily from the licence and signature files and the expected and actual device tags in app
 * settings. From it come the edition, the feature flags, and the acquisition types, job types and
 * objective IDs. Update checks a new signed licence set, backs up the current files, writes the
 * new ones, then aligns settings and schedules and queues a post-commit notification. Update
 * clears only _Licenses. The acquisition and job type lists keep what they computed on their first
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ionic.Zip;

using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Licenses;
using Solletra.IncuCyte.Models.Domain.Licenses.Exceptions;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.LicenseValidation;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class LicenseRepository : LocalRepository
	{
		#region Construction
		public LicenseRepository(LocalRepositorySet aRepository) : base(aRepository) { }
		#endregion

		#region Public
		/// <summary>
		/// Built on first read and reused until Update sets the field back to null.
		/// </summary>
		public IncuCyteLicenses Licenses
		{
			get
			{
				if (_Licenses == null)
				{
					_Licenses = CreateIncuCyteLicenses();
				}
				return _Licenses;
			}
		}
		public IcEdition IcEdition
		{
			get
			{
				return Licenses.Edition.ToIcEdition();
			}
		}
		public bool HasColorCubeLicense
		{
			get
			{
				return Licenses.HasColorCubeLicense;
			}
		}
		public bool MayCreateDemos
		{
			get
			{
				return Licenses.HasMayCreateDemosLicense;
			}
		}
		/// <summary>
		/// Needs both the SNA any-colour licence and the KOL setting.
		/// </summary>
		public bool SnaAnyColor
		{
			get
			{
				return Licenses.HasSnaAnyColorLicense && RepositorySet.AppSettings.IsKolEnabled;
			}
		}

		/// <summary>
		/// Made up of every code that needs no licence plus every licensed code, cached after the
		/// first read.
		/// </summary>
		public IEnumerable<AcquisitionTypeCode> ValidAcquisitionTypes
		{
			get
			{
				if (_ValidAcquisitionTypes == null)
				{
					var validAcquisitions = new List<AcquisitionTypeCode>();
					foreach (AcquisitionTypeCode code in Enum.GetValues(typeof(AcquisitionTypeCode)))
					{
						if (code == AcquisitionTypeCode.FocusCalibration) continue; // has no AcquisitionType
						if (!code.ToAcquisitionType().RequiresLicense)
						{
							validAcquisitions.Add(code);
						}
					}

					foreach (AcquisitionTypeCode code in Licenses.LicensedAcquisitionTypes)
					{
						validAcquisitions.Add(code);
					}

					_ValidAcquisitionTypes = validAcquisitions;
					// MultiSpheroid is allowed whenever Spheroid is, whether Spheroid came in free
					// or by licence.
					if (_ValidAcquisitionTypes.Contains(AcquisitionTypeCode.Spheroid))
					{
						_ValidAcquisitionTypes.Add(AcquisitionTypeCode.MultiSpheroid);
					}
				}
				return _ValidAcquisitionTypes;
			}
		}
		/// <summary>
		/// Walks every acquisition type the licences allow. A supported job type counts when it
		/// needs no explicit licence, or when its code is in LicensedAlysJobTypes. Its child job
		/// types are tested by the same rule, but only after the parent counts.
		/// </summary>
		public IEnumerable<JobTypeCode> ValidJobTypes
		{
			get
			{
				if (_ValidJobTypes == null)
				{
					var validJobTypes = new List<JobTypeCode>();
					IEnumerable<JobTypeCode> licensedAlysJobTypes = Licenses.LicensedAlysJobTypes;
					IEnumerable<AcquisitionTypeCode> licensedAcquisitionTypes = Licenses.LicensedAcquisitionTypes;
					foreach (AcquisitionTypeCode acquisitionCode in Enum.GetValues(typeof(AcquisitionTypeCode)))
					{
						if (acquisitionCode == AcquisitionTypeCode.FocusCalibration) continue; // has no AcquisitionType
						AcquisitionType acquisitionType = acquisitionCode.ToAcquisitionType();
						// Same acquisition test as ValidAcquisitionTypes, done here on its own
						// list.
						if (acquisitionType.RequiresLicense && !licensedAcquisitionTypes.Contains(acquisitionCode))
						{
							continue;
						}

						foreach (JobType jobType in acquisitionType.SupportedJobTypes)
						{
							bool isValid = false;
							// For example, a job type in
							// SupportedJobTypesRequiringExplicitLicenses is valid only if
							// LicensedAlysJobTypes holds its TypeCode.
							if (!acquisitionType.SupportedJobTypesRequiringExplicitLicenses.Contains(jobType))
							{
								isValid = true;
							}
							else if (licensedAlysJobTypes.Contains(jobType.TypeCode))
							{
								isValid = true;
							}

							if (isValid)
							{
								validJobTypes.Add(jobType.TypeCode);

								foreach (JobType childJobType in jobType.SupportedChildJobTypes)
								{
									if (!jobType.SupportedChildJobTypesRequiringExplicitLicenses.Contains(childJobType))
									{
										validJobTypes.Add(childJobType.TypeCode);
									}
									else if (licensedAlysJobTypes.Contains(childJobType.TypeCode))
									{
										validJobTypes.Add(childJobType.TypeCode);
									}
								}
								// A valid SubPopulation also makes AdherentSubPopulation valid.
								if(jobType.TypeCode == JobTypeCode.SubPopulation)
								{
									validJobTypes.Add(JobTypeCode.AdherentSubPopulation);
								}
							}
						}
					}
					// Several acquisition types can support the same job type, so duplicates are
					// removed before caching.
					_ValidJobTypes = validJobTypes.Distinct().ToList();
				}
				return _ValidJobTypes;
			}
		}

		/// <summary>
		/// Not cached: each read queries the objectives table again.
		/// </summary>
		public IEnumerable<int> ValidObjectiveIDs
		{
			get
			{
				// validObjectiveIDs holds every objective ID in the reference table and
				// allObjectiveIDs holds the licensed ones. The edition decides how the two are
				// combined.
				ObjectivesTableWrap otw = RepositorySet.ReferenceData.ObjectivesTableWrap;
				IEnumerable<int> allObjectiveIDs = Licenses.LicensedObjectiveIDs;
				IEnumerable<int> validObjectiveIDs = otw.GetAllObjectives().Select(o => o.ObjectiveID);

				return IcEdition.GetValidObjectiveIDs(validObjectiveIDs, allObjectiveIDs);
			}
		}
		public bool IsValidControllerUpdate(DateTime updaterMajorReleaseDate)
		{
			DateTime? untilTime = Licenses.ControllerUpdatesLicenseValidUntil;
			// Without a controller-updates licence no update is valid.
			return untilTime.HasValue && IcLicense.GetIsValid(updaterMajorReleaseDate, untilTime.Value);
		}
		public bool IsValidAcquisitionType(AcquisitionTypeCode acquisition)
		{
			return ValidAcquisitionTypes.Contains(acquisition);
		}
		public bool IsLicensingValid
		{
			get
			{
				return Licenses.IsLicensingValid;
			}
		}

		public LicensesReport GetLicensesReport(string newLine = null)
		{
			return new LicensesReport(Licenses, RepositorySet.AppSettings.IsKolEnabled, newLine);
		}
		/// <summary>
		/// All checks come before any file is touched: signature, edition against build type, then
		/// device activity. A rejected update leaves the current files in place.
		/// </summary>
		public void Update(byte[] licenses, byte[] signature, string userName)
		{
			var handler = new DigitalSignatureHandler();

			if (!handler.IsValidDataSignature(licenses, signature))
			{
				throw new UpdateSignatureCheckException("The licenses are not properly signed.");
			}

			// On builds that do not allow limited features, a set whose edition is LimitedFeatures
			// is refused. The edition is parsed from the incoming bytes, not from disk.
			if (!RepositorySet.DeviceStatuses.GetIcModel().ToIcModel().BuildType.AllowsLimitedFeatures)
			{
				using (var licenseStream = new MemoryStream(licenses))
				{
					var licenseDoc = XDocument.Load(licenseStream);
					if (new IcLicenseSetIO().FromXElement(licenseDoc.Root).Edition == IcEditionCode.LimitedFeatures)
					{
						throw new UpdateLicensesConfigurationException();
					}
				}
			}

			DeviceActivityTypeCode act = RepositorySet.DeviceStatuses.CurrentDeviceActivity;
			if (act.GetSoftwareVesselwareLicenseUpdatability() == DeviceUpdatabilityCode.Disallowed)
			{
				throw new UpdateLicensesControllerStatusCheck("Update not allowed during {0}.".FormatSafe(act));
			}

			// The backup is best-effort. A failure is traced and the update carries on.
			try
			{
				BackupAsPiz();
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
			}


			// Cleared before the writes, so the next Licenses read reloads from disk even if a
			// write below throws.
			_Licenses = null;
			try
			{
				// The licence file is written first, then the signature file. Each failure is
				// wrapped in its own exception type.
				IncuCyteFile.Write(RepositorySet.SpecialIO.Files.License, licenses);
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
				throw new UpdateLicensesLicenseFileSaveException(e, "Failed to write the License file.");
			}

			try
			{
				IncuCyteFile.Write(RepositorySet.SpecialIO.Files.LicenseSignature, signature);
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
				throw new UpdateLicensesSignatureFileSaveException(e, "Failed to write the License Signature file.");
			}

			// Read back from the written file, so the device tag and schedules follow what is on
			// disk.
			var licensesFile = new FileInfo(RepositorySet.SpecialIO.Files.License);
			var licensesIO = new IcLicenseSetIO();
			IcLicenseSet licenseSet = licensesIO.ReadLicenseSet(licensesFile);

			try
			{
				RepositorySet.AppSettings.ExpectedDeviceTag = licenseSet.DeviceTag;
				RepositorySet.AppSettings.VesselWareLastUpdated = DateTimeState.Now;
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
				throw new UpdateLicensesDeviceTagAlignmentException(e, "Failed to align ExpectedDeviceTag.");
			}

			try
			{
				RepositorySet.Schedules.AlignWithLicenseSet(licenseSet);
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
				throw new UpdateLicensesObjectiveException(e, "Failed to update licensed Objectives.");
			}

			RepositorySet.Logs.AddUpdateEntry("'Load License' done by '" + userName + "'.");

			// LicenseUpdateComplete runs only after the database transaction commits.
			DbContext.AddPostCommitTask(RepositorySet.OS.Senior.LicenseUpdateComplete);
		}

		/// <summary>
		/// Returns a new instance on every call. Only the Licenses property caches it.
		/// </summary>
		public IncuCyteLicenses CreateIncuCyteLicenses()
		{
			SpecialIO sio = RepositorySet.SpecialIO;
			string licenseFileFullPath = sio.Files.License;
			string licenseSignatureFileFullPath = sio.Files.LicenseSignature;

			AppSettingRepository sr = RepositorySet.AppSettings;
			string expectedDeviceTag = sr.ExpectedDeviceTag;
			string deviceTag = sr.DeviceTag;

			return new IncuCyteLicenses(licenseFileFullPath, licenseSignatureFileFullPath,
				expectedDeviceTag, deviceTag);
		}
		#endregion

		#region Private
		private IncuCyteLicenses _Licenses;
		private List<AcquisitionTypeCode> _ValidAcquisitionTypes;
		private List<JobTypeCode> _ValidJobTypes;

		/// <summary>
		/// Zips the current licence and signature files at the archive root into SettingsBackup,
		/// creating the folder if needed. The file name is a timestamp followed by the LicensePiz
		/// name.
		/// </summary>
		private string BackupAsPiz()
		{
			using (var stream = new MemoryStream())
			{
				using (var zip = new ZipFile())
				{
					zip.AddFile(RepositorySet.SpecialIO.Files.License, "");
					zip.AddFile(RepositorySet.SpecialIO.Files.LicenseSignature, "");
					string filename = Path.Combine(RepositorySet.SpecialIO.Folders.SettingsBackup,
						"{0}_{1}".FormatSafe(DateTime.Now.ToFilenamePart(true), IncuCyteConstants.PathlessFileNames.LicensePiz));
					if (!Directory.Exists(RepositorySet.SpecialIO.Folders.SettingsBackup))
					{
						Directory.CreateDirectory(RepositorySet.SpecialIO.Folders.SettingsBackup);
					}
					zip.Save(filename);
					return filename;
				}
			}
		}
		#endregion
	}
}
