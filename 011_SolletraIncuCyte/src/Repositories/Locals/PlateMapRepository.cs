/*
 * Manages plate maps. Their metadata are rows in PlateMapInfos, and their bytes are files named by
 * ID in the PlateMaps folder. Deleting a map removes its row on submit and queues a
 * RecyclePlateMapTask for its ID, so its file is handled only after commit. GetPlateMap returns a
 * map only when both the row and a readable file exist. Saving and updating differ only in the
 * file mode passed.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.IO;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.PostCommitTasks;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.IO;
using PlateMapInfo = Solletra.IncuCyte.Models.Data.EntityFramework.PlateMapInfo;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class PlateMapRepository : LocalRepository
	{
		#region Construction
		public PlateMapRepository(LocalRepositorySet aRepository) : base(aRepository) { }
		#endregion

		#region Public
		/// <summary>
		/// A null info is ignored.
		/// </summary>
		public void DeletePlateMap(PlateMapInfo info)
		{
			if (info == null)
			{
				return;
			}
			MainEntityDB.PlateMapInfos.DeleteOnSubmit(info);
			DbContext.AddPostCommitTask(new RecyclePlateMapTask(info.PlateMapInfoID));
		}
		/// <summary>
		/// Throws if any other vessel documentation points at this plate map. The documentation
		/// being saved is excluded, so it may keep its own map.
		/// </summary>
		public void AssertPlateMapInfoExclusiveUse(int plateMapID, int vesselDocumentationID)
		{
			if (MainEntityDB.VesselDocumentations
				.Where(doc => doc.PlateMapInfoID.HasValue && doc.PlateMapInfoID.Value == plateMapID && doc.VesselDocumentationID != vesselDocumentationID)
				.Any())
			{
				throw MapIdUsedException(plateMapID);
			}
		}

		public PlateMapState GetPlateMap(int plateMapID)
		{
			PlateMapInfo record = MainEntityDB.PlateMapInfos.Where(i => i.PlateMapInfoID == plateMapID).FirstOrDefault();
			if (record == null)
			{
				return null;
			}

			// A read failure is traced and treated like a missing file, so the caller gets null.
			byte[] array = null;
			try
			{
				array = GetPlateMapBytes(plateMapID);
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
			}
			if (array == null)
			{
				return null;
			}

			var map = new PlateMapState();
			map.Bytes = array;
			map.Info = record.Convert();
			return map;
		}
		/// <summary>
		/// Asks for FileMode.CreateNew, the mode that fails when the file already exists.
		/// UpdatePlateMapBytes uses FileMode.Create, which overwrites.
		/// </summary>
		public void SaveNewPlateMapBytes(int plateMapID, byte[] plateMap)
		{
			SpecialFolders.EnsureFolder(SIO.Folders.PlateMaps);
			IncuCyteFile.Write(FormPlateMapBytesPathFullFileName(plateMapID), plateMap, FileMode.CreateNew);
		}
		public void UpdatePlateMapBytes(int plateMapID, byte[] plateMap)
		{
			SpecialFolders.EnsureFolder(SIO.Folders.PlateMaps);
			IncuCyteFile.Write(FormPlateMapBytesPathFullFileName(plateMapID), plateMap, FileMode.Create);
		}

		public string FormPlateMapBytesPathFullFileName(int plateMapID)
		{
			return FormPlateMapBytesPathFullFileName(plateMapID, RepositorySet.SpecialIO.Folders.PlateMaps);
		}
		/// <summary>
		/// Static so callers can build the path against a folder other than the configured one.
		/// </summary>
		public static string FormPlateMapBytesPathFullFileName(int plateMapID, string plateMapsDir)
		{
			string pathFileName = FormPlateMapBytesPathFileName(plateMapID);
			return Path.Combine(plateMapsDir, pathFileName);
		}
		/// <summary>
		/// For example, ID 42 gives "42.PlateMap".
		/// </summary>
		public static string FormPlateMapBytesPathFileName(int plateMapID)
		{
			return plateMapID.ToString() + ".PlateMap";
		}

		public byte[] GetPlateMapBytes(int plateMapID)
		{
			return IncuCyteFile.ToBytes(FormPlateMapBytesPathFullFileName(plateMapID));
		}

		#endregion

		#region Private
		private MyPlateMapIdUsedByAnotherException MapIdUsedException(int id)
		{
			return new MyPlateMapIdUsedByAnotherException("PlateMapID '{0}' is already in use.", id);
		}
		#endregion
	}
}
