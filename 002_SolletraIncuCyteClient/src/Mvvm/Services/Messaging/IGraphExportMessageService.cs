/*
 * Declares the messages for graphs and metric export. They cover opening a vessel from a graph,
 * axis and series checks when customising charts, saving a graph as an image, palette changes,
 * single- and multiple-file export checks, custom metric deletion, and duplicate data when
 * dropping one graph onto another. Refusals return void, while each confirmation returns bool.
 * CannotOpenGraph takes a CannotGraphReason and a VesselType, so one member covers every reason a
 * graph cannot open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	public interface IGraphExportMessageService
	{
		/// <summary>
		/// The session type, URI and preferences identify the device or archive that could not be
		/// reached.
		/// </summary>
		[Description("Displayed when attempting to open a vessel/analysis from a graph and the associated device/archive is unavailable")]
		void CannotGetServerConnectionForGraphDoubleClick(
			object owner,
			SessionType sesType,
			string sesUri,
			IncuCyteUserPreferences userPrefs
			);

		[Description("Displayed when attempting to update the Y-axis on a microplate graph with the min value set greater than or equal to the max value")]
		void MaxValueMustBeGreaterThanMinValue(
			object owner
			);

		/// <summary>
		/// Receives every invalid axis in one list, so a single message covers them all. For
		/// example, two axes with min at or above max arrive as a two-item list.
		/// </summary>
		[Description("Displayed when attempting to save customizations to a chart with axes values where the min value is greater than or equal to the max value")]
		void AxesInvalidMaxValueMustBeGreaterThanMinValue(
			object owner,
			List<string> invalidItems
			);

		[Description("Displayed when attempting to save customizations with no series visible")]
		void AtLeastOneSeriesMustBeVisible(
			object owner
			);

		[Description("Displayed when attempting to update the X-axis on a microplate graph with the From time set greater than or equal to the To time")]
		void ToTimeMustBeLaterThanFromTime(
			object owner
			);

		[Description("Displayed when closing the chart customization window via the close ('X') button after changes had been made")]
		bool ConfirmLoseChartCustomizations(
			object owner
			);

		/// <summary>
		/// The reason value selects the case, and the vessel type accompanies it.
		/// </summary>
		[Description("Displayed when attempting to open a graph while in an invalid state")]
		void CannotOpenGraph(
			object owner,
			CannotGraphReason reason,
			VesselType vt
			);

		[Description("Displayed when an unexpected error occurs while saving a graph to an image")]
		void GraphSaveError(
			object owner,
			Exception ex
			);

		[Description("Displayed when exporting a graph as an image that will overwrite a file with the same name")]
		bool ConfirmOverwriteOfGraphImage(
			object owner
			);

		[Description("Displayed when attempting to export a graph to an image while in an unexpected state")]
		void GraphGatheringDataError(
			object owner
			);

		/// <summary>
		/// Receives the user preferences, and its bool result decides whether the custom palette is
		/// given up.
		/// </summary>
		[Description("Displayed when a chart is using a custom set of colors and markers and the user selects a different palette")]
		bool ConfirmLoseCustomPalette(
			object owner,
			IncuCyteUserPreferences userPrefs
			);

		[Description("Displayed when exporting metrics to a single file without specifying a file name")]
		void ExportMissingFileName(
			object owner
			);

		[Description("Displayed when exporting metrics to a single file using a file name that has invalid characters")]
		void ExportFileNameInvalidCharacters(
			object owner
			);

		/// <summary>
		/// The bool result is the answer on creating the named missing directory before export.
		/// </summary>
		[Description("Displayed when exporting metrics to a directory that does not exist")]
		bool ExportConfirmCreateDirectory(
			object owner,
			string directory
			);

		[Description("Displayed when exporting metrics to a single file that already exists")]
		bool ExportConfirmOverwriteFile(
			object owner
			);

		[Description("Displayed when exporting metrics to a single file that is unable to be accessed")]
		void ExportFileAccessError(
			object owner
			);

		[Description("Displayed when exporting metrics to multiple files without specifying a file prefix")]
		void ExportMultipleFilesMissingPrefix(
			object owner
			);

		[Description("Displayed when exporting metrics to multiple files without specifying a target folder")]
		void ExportMultipleFilesMissingFolder(
			object owner
			);

		[Description("Displayed when exporting metrics to multiple files with a file prefix that has invalid characters")]
		void ExportMultipleFilesPrefixInvalidCharacters(
			object owner
			);

		[Description("Displayed when exporting metrics to multiple files with a target folder that has invalid characters")]
		void ExportMultipleFilesFolderInvalidCharacters(
			object owner
			);

		/// <summary>
		/// Only the number of existing files is passed, not their names.
		/// </summary>
		[Description("Displayed when exporting metrics to multiple files and some of the files already exist")]
		bool ExportConfirmOverwriteMultipleFiles(
			object owner,
			int fileCount
			);

		/// <summary>
		/// Names the metric being deleted, unlike ConfirmDelete in IEditMetricsMessageService.
		/// </summary>
		[Description("Displayed when deleting a metric from the user defined list")]
		bool ConfirmDeleteCustomMetric(
			object owner,
			string metricName
			);

		[Description( "Displayed when the user is drag and dropping a graph, but some or all data from the graph already exists on the target graph" )]
		bool ConfirmCopyDuplicateGraphData( object owner );

	}
}
