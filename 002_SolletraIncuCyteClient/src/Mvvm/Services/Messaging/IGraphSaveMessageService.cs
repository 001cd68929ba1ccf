/*
 * Extends IGeneralMessageService with two errors for loading a saved graph file: unparsable XML,
 * and a vessel missing from the database.
 */
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	public interface IGraphSaveMessageService : IGeneralMessageService
	{
		[Description("Displayed when attempting to parse the saved graph xml file.")]
		void ErrorFileCouldNotBeParsed(
			object owner );

		/// <summary>
		/// The vessel is identified by its device name and an Int32 id.
		/// </summary>
		[Description("Displayed when the vessel or vessel/job pair could not be retrieved from the database.")]
		void ErrorVesselNotFound(
			object owner,
			String deviceName,
			Int32 vesselID );	}
}
