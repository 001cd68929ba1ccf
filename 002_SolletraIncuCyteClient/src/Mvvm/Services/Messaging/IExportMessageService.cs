/*
 * Declares the messages for exporting and importing analysis definitions, exporting images, and
 * exporting movies from the movie player, the last group kept in a region. Validation refusals
 * take only the owner. Unexpected failures take the exception. Replace and overwrite confirmations
 * return bool. Some members name their owner parameter v, but it occupies the same first position
 * as the owner elsewhere.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	public interface IExportMessageService
	{
		[Description("Displayed when a read failure occurs on the database while exporting an analysis definition")]
		void ExportAlysJobProcDefFailed_CantReadJobDB(
			object owner
			);

		[Description("Displayed when an unexpected error occurs while exporting an analysis definition")]
		void ExportAlysJobProcDefFailed_GeneralException(
			object owner,
			Exception ex
			);

		[Description("Displayed when exporting an analysis definition and selecting an existing file that is marked read only")]
		void ReadOnlyFileWillNotBeOverwritten(
			object owner
			);

		/// <summary>
		/// Receives an error message string rather than an exception, so the caller extracts the
		/// text before the call.
		/// </summary>
		[Description("Displayed when an error occurs creating the file for exporting an analysis definition")]
		void FileNotCreatableException(
			object owner,
			String errorMessage
			);

		[Description("Displayed when an unexpected error occurs while exporting images")]
		void ExportError(
			object owner,
			Exception ex
			);

		[Description("Displayed when a filename is not provided during analysis definition import or export")]
		void MovieExportFolderInvalid(
			object v
			);

		[Description("Displayed when the filename provided during analysis definition import or export contains invalid characters and cannot be accessed")]
		void BadFilename(
			object owner
			);

		[Description("Displayed when exporting an analysis definition and a file already exists with the same name")]
		bool SureToReplaceFile(
			object owner
			);

		[Description("Displayed when attempting to export an analysis definition without actually selecting one")]
		void ProcDefRequired(
			object owner
			);

		[Description("Displayed when attempting to launch a ssa movie when the movie file that does not exist")]
		void MovieImageMissing(
			object v
			);

		[Description("Displayed when attempting to import an analysis definition from a file that does not exist")]
		void NotExistingFile(
			object owner
			);

		/// <summary>
		/// The caller supplies both counts and a single file name. The interface does not relate
		/// them, so choosing between singular and plural wording is left to the implementation.
		/// </summary>
		[Description("Displayed during image export when at least one file exists that will be overwritten")]
		bool SureToReplaceFiles(
			object owner,
			Int32 totalFileCount,
			Int32 distinctFileCount,
			String singleFileName
			);

		/// <summary>
		/// The failing image is identified only through the swell terminology, its two descriptions
		/// and a DateTime. No image object is passed.
		/// </summary>
		[Description("Displayed when the first image to be exported cannot be loaded into the export designer")]
		void NotAbleToLoadFirstIntoExportDesigner(
			object owner,
			string swellTerminology,
			string swellDescription,
			string swellSiteDescription,
			DateTime dateTime
			);

		/// <summary>
		/// Receives only the swell terminology, so the wording can use the caller's term.
		/// </summary>
		[Description("Displayed when the combination of selected scan times and selected swells results in no images for export")]
		void NoExportableSequences(
			object owner, 
			string swellTerminology);

		#region Exporting movies from Movie Player)

		[Description("Displayed when a folder doesn't exist during movie export from the movie player")]
		void MovieExportFilenameInvalid(
			object owner
			);


		[Description("Displayed when a filename doesn't exist during movie export from the movie player")]
		void FilenameRequired(
			object owner
			);

		/// <summary>
		/// Names the existing file, unlike SureToReplaceFile above, which takes only the owner.
		/// </summary>
		[Description("Displayed when a file already exists during movie export from the movie player")]
		bool WantToOverwriteExistingFile(
			object owner,
			string filename
			);

		[Description("Displayed when a cancel occures movie export from the movie player")]
		void ExportCancelled(
			object owner
			);

		[Description("Displayed when a failure occures movie export from the movie player")]
		void MoviePlayerExportFinishedWithErrors(
			object owner,
			string details
			);

		/// <summary>
		/// Returns a bool even on success, so the finish notice still hands the caller an answer.
		/// </summary>
		[Description("Displayed when no failures occur during movie export from the movie player")]
		bool MoviePlayerExportFinishedWithoutErrors(
			object owner
			);

		/// <summary>
		/// Typed as IEnumerable&lt;char&gt;, so callers can pass the char array from
		/// Path.GetInvalidFileNameChars directly.
		/// </summary>
		[Description("Displayed when invalid characters are input in to the filename in the movie player movie player")]
		void FilenameCannotContainInvalidChars(
			object v,
			IEnumerable<char> invalidChars
			);

		#endregion Exporting movies from Movie Player)
	}
}
