using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Service for consumers to access and persist information about proc defs
	/// </summary>
	public interface IProcDefStore : IPreviewerServices {

		/// <summary>
		/// Saves all source  copy of <see cref="ProcDef"/>, including image copies of the parent <see cref="ProcDefImageStackSet.ProcDefImageStacks"/>
		/// marking the relevant copies as reference save copies
		/// </summary>
		/// <param name="procDef"></param>
		ProcDef SaveProcDefCopy(ProcDef procDef, string name, User user, bool asReadOnly);

		/// <summary>
		/// Saves a <see cref="ProcDef"/>
		/// </summary>
		/// <param name="procDef"></param>
		int SaveProcDef(ProcDef procDef, bool isSaveAs);

		/// <summary>
		/// Gets a specific <see cref="ProcDef"/>
		/// </summary>
		/// <param name="procDefId"></param>
		/// <returns></returns>
		ProcDef GetProcDef(int procDefId);

		/// <summary>
		/// Import procdef
		/// </summary>
		/// <param name="val"></param>
		/// <param name="importingUserID"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		ProcDefState ImportProcDef(ProcDefState val, int importingUserID, FileInfo c);
			
		/// <summary>
		/// Removes a procdef from the database
		/// </summary>
		/// <param name="procDefID"></param>
		void RemoveProcDef(int procDefID);

		/// <summary>
		/// Gets all proc defs
		/// </summary>
		/// <returns></returns>
		IEnumerable<SearchProcDef> AllSearchProcDefs();

		/// <summary>
		/// Get all the procdef names that are present in the database
		/// </summary>
		/// <returns></returns>
		IEnumerable<string> AllProcDefNames();

		/// <summary>
		/// Get all procdefs that are compatible with the given Scan Vessel -returns for <see cref="Job"/> Via Scan Creation
		/// </summary>
		/// <param name="sv"></param>
		/// <returns></returns>
		IEnumerable<ProcDef> GetAllCompatibleProcDefs(ScanVessel sv);		

		/// <summary>
		/// Gets a value indicating whether a procdef can be edited
		/// </summary>
		/// <param name="procDefID"></param>
		/// <returns></returns>
		bool CanEditProcDef(int procDefID);

		/// <summary>
		/// Gets the compatible procdefs for a given jobtype, and <see cref="ScanVessel"/>
		/// </summary>
		/// <param name="jobType"></param>
		/// <param name="v"></param>
		/// <returns></returns>
		IEnumerable<ProcDef> GetCompatibleProcDefsForGivenJobType(JobType jobType, ScanVessel v);

		/// <summary>
		/// Gets the compatible procdefs for a given jobtype, and <see cref="ScheduleVessel"/>
		/// </summary>
		/// <param name="jobType"></param>
		/// <param name="v"></param>
		/// <returns></returns>
		IEnumerable<ProcDef> GetCompatibleProcDefsForGivenJobType(JobType jobType, ScheduleVessel v);

		/// <summary>
		/// Are there any procdefs defined in the database?
		/// </summary>
		/// <returns></returns>
		bool AnySearchProcDefs();

		/// <summary>
		/// Log procdef import
		/// </summary>
		/// <param name="pdef"></param>
		/// <param name="importFileName"></param>
		void LogProcDefImport(ProcDef pdef, string importFileName);

		/// <summary>
		/// Get any donor vessels for the given procdef
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		IEnumerable<SearchVessel> GetImageStackDonorVessels(ProcDef val);

		/// <summary>
		/// Export procdef
		/// </summary>
		/// <param name="val"></param>
		/// <param name="destinationTemplate"></param>
		/// <param name="destination"></param>
		void ExportProcDef(ProcDef val, FileInfo destinationTemplate, FileInfo destination);

		/// <summary>
		/// Import procdef
		/// </summary>
		/// <param name="importFromFile"></param>
		/// <param name="procDefName"></param>
		/// <param name="tempDir"></param>
		/// <returns></returns>
		ProcDef ImportProcDef(FileInfo importFromFile, string procDefName, DirectoryInfo tempDir);

		/// <summary>
		/// Is there a sub-population gating definition present with the given name?
		/// </summary>
		/// <param name="saveDefName"></param>
		/// <returns></returns>
		bool IsSubPopGatingDefinitionNameInUse(string saveDefName);

		/// <summary>
		/// Gets the sub-population gating definitions that can apply to the parent job's results
		/// with the given cube. Both arguments are identifiers, so the parent job must already
		/// exist for the lookup to mean anything; names already in use can be checked with
		/// IsSubPopGatingDefinitionNameInUse before saving a new definition.
		/// </summary>
		IEnumerable<SubPopGatingProcDef> GetAllCompatibleGatingDefs(int parentJobID, int cubeID);
		
		/// <summary>
		/// Gets the compatible procdefs for a given job type and instrumentation
		/// </summary>
		/// <param name="jobType"></param>
		/// <param name="c"></param>
		/// <param name="m"></param>
		/// <param name="channels"></param>
		/// <param name="imageSize"></param>
		/// <returns></returns>
		IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jobType, Cube c, ObjectiveMagnification m, ImageChannelOnSet channels ,ImageSize imageSize);
		}
	}
