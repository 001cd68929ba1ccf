using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;

namespace Solletra.IncuCyte.Stores {

	/// <summary>
	/// Responsible for retrieving images and imaging information
	/// </summary>
	public interface IImageMarkStore {

		#region Get

		/// <summary>
		/// Gets <see cref="VesselImageMark"/>s for a given <see cref="ScanVesselImageStackIdentifier"/>
		/// </summary>
		/// <param name="identifier"></param>
		/// <returns></returns>
		IEnumerable<VesselImageMark> GetCountingMarksForID(ScanVesselImageStackIdentifier identifier);

		/// <summary>
		/// Gets <see cref="PrintingMark"/>s for a given <see cref="ScanVesselImageStackIdentifier"/>
		/// </summary>
		/// <param name="identifier"></param>
		///<returns></returns>
		IEnumerable<PrintingMark> GetPrintingMarksForID(ScanVesselImageStackIdentifier identifier);

		#endregion

		#region Printing Marks

		#region SaveAndForth

		/// <summary>
		/// Save a printing mark
		/// </summary>
		/// <param name="identifier"></param>
		/// <param name="printingMark"></param>
		void SavePrintingMark(ScanVesselImageStackIdentifier identifier, PrintingMark printingMark);

		/// <summary>
		/// Update a printing mark
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="printingMark"></param>
		void UpdatePrintingMark(int vesselID, PrintingMark printingMark);

		/// <summary>
		/// Delete a printing mark
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="printingMark"></param>
		void DeletePrintingMark(int vesselID, PrintingMark printingMark);

		#endregion

		#endregion

		#region Counting Marks

		#region SaveAndForth

		/// <summary>
		/// Save a counting mark
		/// </summary>
		/// <param name="identifier"></param>
		/// <param name="countingMark"></param>
		void SaveCountingMark(ScanVesselImageStackIdentifier identifier, VesselImageMark countingMark);

		/// <summary>
		/// Update a counting mark
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="countingMark"></param>
		void UpdateCountingMark(int vesselID, VesselImageMark countingMark);

		/// <summary>
		/// Delete a counting mark
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="countingMark"></param>
		void DeleteCountingMark(int vesselID, VesselImageMark countingMark);

		#endregion

		#endregion

		#region VesselImageMarkGroup Saving/Deletion

		#region Saving

		/// <summary>
		/// Save the group
		/// </summary>
		/// <param name="markGroup"></param>
		void SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup);

		/// <summary>
		/// Delete the group
		/// </summary>
		/// <param name="markGroup"></param>
		void DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup);

		#endregion

		#region Template Saving

		/// <summary>
		/// Save the template's group
		/// </summary>
		/// <param name="markGroup"></param>
		void SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup);

		/// <summary>
		/// Delete the template's group
		/// </summary>
		/// <param name="markGroup"></param>
		void DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup);
		#endregion

		#endregion

		/// <summary>
		/// Gets <see cref="VesselImageMarkGroup"/>s from search criteria
		/// allows exclusion of templates and all 
		/// </summary>
		/// <param name="vesselID"></param>
		/// <returns></returns>
		IEnumerable<VesselImageMarkGroup> GetVesselImageMarkGroups(int vesselID);

		#region Time Estimation
		/// <summary>
		/// Gets the time estimation of printing marks
		/// </summary>
		/// <param name="vesselID"></param>
		/// <returns></returns>
		PrintingMarkEstimationInfo GetVesselPrintingMarksTimeEstimation(int vesselID);
		#endregion
		#region Job Processing
		/// <summary>
		/// Queues a printing mark job for the vessel and returns the same estimation info type as
		/// GetVesselPrintingMarksTimeEstimation, so callers can show the expected duration of the
		/// job they just added. VesselHasAnyPrintingMarks can be used first to see whether the
		/// vessel has any marks to process.
		/// </summary>
		PrintingMarkEstimationInfo AddPrintingMarkJob(int vesselID);
		#endregion

		/// <summary>
		/// Checks a given <see cref="int"/> for printing marks
		/// </summary>
		/// <param name="vesselID"></param>
		/// <returns></returns>
		bool VesselHasAnyPrintingMarks(int vesselID);

		/// <summary>
		/// Gets the list of <see cref="TemplateImageMarkGroup"/>s
		/// in the current configuration
		/// </summary>
		/// <returns></returns>
		IEnumerable<TemplateImageMarkGroup> GetGroupMasterList();

		/// <summary>
		/// Provides the <see cref="ImageMarkMetricState"/> for the given group ID, vessel ID, and date time at the nearest match
		/// </summary>
		/// <param name="groupId"></param>
		/// <param name="vesselId"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		ImageMarkMetricState GetVesselImageMarkMetrics(int groupId, int vesselId, System.DateTime dt);
		}
	}
