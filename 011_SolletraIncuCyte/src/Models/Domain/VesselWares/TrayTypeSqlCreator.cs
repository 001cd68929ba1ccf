/*
 * Turns a tray-type XML element into SQL statements that upsert the tray, its cutouts, their
 * vertices and the vessel types placed in each cutout. The statements are collected in a buffer in
 * dependency order: a duplicate-IDBits guard, the tray upsert, deletes, and then each cutout with
 * its vertices and vessel types. The whole buffer is then appended to the script file and cleared,
 * so each GenerateSqlForTray call adds one tray's block. The upsert flag decides whether cutout
 * vessel-type rows are deleted and reinserted or upserted in place.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using System.Drawing;
using Solletra.IncuCyte.Models.Data.EntityFramework.Extensions;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    using EfTrayType = Solletra.IncuCyte.Models.Data.EntityFramework.TrayType;
	public class TrayTypeSqlCreator
	{
        private FileInfo _sqlFile;
		/// <summary>
		/// When true, vessel-type rows are upserted keyed by tray, vessel type and cutout position
		/// and are not deleted first; when false, they are deleted for the tray and then inserted
		/// again.
		/// </summary>
		private bool _upsertVesselTypes;

		/// <summary>
		/// Holds the statements for the tray currently being processed, until WriteFile flushes and
		/// clears it.
		/// </summary>
		private StringBuilder _sqlStringBuilder = new StringBuilder();

		public TrayTypeSqlCreator(string sqlFilePath, bool upsertVesselTypes)
		{
			_sqlFile = new FileInfo(sqlFilePath);
			_upsertVesselTypes = upsertVesselTypes;
		}

		public void GenerateSqlForTray(XElement t)
		{
			XmlTrayTypeState tray = XmlTrayTypeState.FromXml(t);

			WriteTray(tray);
			WriteFile();
		}

		private void WriteTray(XmlTrayTypeState tray)
		{
			// TrayTypes upsert
			EfTrayType tt = new EfTrayType();
			tt.Available = tray.Available;
			tt.Name = tray.Name;
			// Convert.ToByte throws OverflowException for IDs outside 0 to 255, and the same
			// applies to cutout positions.
			tt.TrayTypeID = Convert.ToByte(tray.ID);
			tt.SizeHeight = tray.Size.Height;
			tt.SizeWidth = tray.Size.Width;
			tt.IDBits = tray.IdBits;
			tt.Thickness = tray.Thickness;

			// The guard comes before the upsert so that the script raises error 51000 when another
			// available tray already uses these ID bits; for example, bits 12 on tray 3 check for
			// IDBits = 12 and TrayTypeID <> 3.
			AccumulateTrayDef(AddUniqueIdBitsAndTrayIdCheck(tt.TrayTypeID, tt.IDBits));
			// The tray row is matched on TrayTypeID alone.
			AccumulateTrayDef(tt.GetUpsertCommand(new ColumnNameValuePair(tt.GetColumnNameForProperty(() => tt.TrayTypeID), tt.TrayTypeID.ToString())));

			// Before we upsert cutouts, delete cutout vessel types for the given tray unless they are upserted.
			CutoutVesselType cvt = new CutoutVesselType();
			// Outside upsert mode, cutout vessel types are deleted before cutouts are upserted, so rows for positions
			// no longer in the XML do not remain.
			if(!_upsertVesselTypes)
				AccumulateTrayDef(cvt.GetDeleteCommand(new ColumnNameValuePair(cvt.GetColumnNameForProperty(() => cvt.TrayTypeID), tt.TrayTypeID.ToString())));
			UpsertCutouts(tray);

		}

		private string AddUniqueIdBitsAndTrayIdCheck(int trayId, int idBits)
		{
			StringBuilder bob = new StringBuilder();
			bob.AppendLine($"if exists(select TrayTypeID from TrayTypes where IDBits = {idBits} and TrayTypeID <> {trayId} and Available = 1)");
			bob.AppendLine("throw 51000, 'Detected Duplicated ID Bits for TrayTypes update', 1;");
			return bob.ToString();
		}

		private void UpsertCutouts(XmlTrayTypeState tray)
		{
			// Delete all cutout vertices and vessel types
			// We don't delete cutouts first, as we don't know whether a cutout will be an update or an insert
			CutoutVertice verts = new CutoutVertice();
			// Vertices are written back later with plain inserts, so this delete keeps a rerun
			// from leaving old vertices next to the new ones.
			AccumulateTrayDef(verts.GetDeleteCommand(new ColumnNameValuePair(verts.GetColumnNameForProperty(() => verts.TrayTypeID), tray.ID.ToString())));

			if(!_upsertVesselTypes)
			{
				CutoutVesselType vTypes = new CutoutVesselType();
				AccumulateTrayDef(vTypes.GetDeleteCommand(new ColumnNameValuePair(vTypes.GetColumnNameForProperty(() => vTypes.TrayTypeID) , tray.ID.ToString())));
			}

			// Each cutout is cast with as, so an item of another type arrives as null and fails
			// the assertion in UpsertCutout.
			tray.Cutouts.ForEach(x => UpsertCutout(x as XmlTrayTypeCutoutState, tray.ID));
		}

		private void UpsertCutout(XmlTrayTypeCutoutState cutoutState, int trayTypeID)
		{
			SnAssert.NotNull(cutoutState);

			Cutout cutout = new Cutout();
			cutout.CutoutPosition = Convert.ToByte(cutoutState.CutoutPosition);
			cutout.Name = cutoutState.Name;
			cutout.Orientation = Convert.ToInt16(cutoutState.Orientation);
			cutout.TrayTypeID = Convert.ToByte(trayTypeID);

			// A cutout is identified by the pair of tray ID and cutout position, so the upsert
			// updates the cutout already at that position or inserts a new one.
			ColumnNameValuePair trayTypePk = new ColumnNameValuePair(cutout.GetColumnNameForProperty(() => cutout.TrayTypeID), cutout.TrayTypeID.ToString());
			ColumnNameValuePair positionPk = new ColumnNameValuePair(cutout.GetColumnNameForProperty(() => cutout.CutoutPosition), cutout.CutoutPosition.ToString());

			AccumulateTrayDef(cutout.GetUpsertCommand(trayTypePk, positionPk));

			// Vertex indices follow XML order starting at zero, so three vertices are stored as 0,
			// 1 and 2.
			int index = 0;
			foreach (PointF vertex in cutoutState.Vertices)
			{
				CutoutVertice cutoutVertices = new CutoutVertice();
				cutoutVertices.TrayTypeID = Convert.ToByte(trayTypeID);
				cutoutVertices.VertexIndex = index;
				cutoutVertices.VertexX = vertex.X;
				cutoutVertices.VertexY = vertex.Y;
				cutoutVertices.CutoutPosition = Convert.ToByte(cutoutState.CutoutPosition);
				AccumulateTrayDef(cutoutVertices.GetInsertCommand());
				index++;
			}

			foreach (TrayTypeCutoutVesselTypeState vt in cutoutState.CutoutVesselTypes)
			{
				CutoutVesselType vType = new CutoutVesselType();
				vType.TrayTypeID = Convert.ToByte(trayTypeID);
				vType.CutoutPosition = Convert.ToByte(cutoutState.CutoutPosition);
				vType.VesselTypeID = vt.VesselTypeID;
				vType.OffsetX = vt.Offset.X;
				vType.OffsetY = vt.Offset.Y;

				// In upsert mode, only OffsetX and OffsetY are updated, on the row matched by
				// tray, vessel type and position.
				if(_upsertVesselTypes)
				{
					ColumnNameValuePair pk1 = new ColumnNameValuePair(vType.GetColumnNameForProperty(() => vType.TrayTypeID), 
						vType.TrayTypeID.ToString());
					ColumnNameValuePair pk2 = new ColumnNameValuePair(vType.GetColumnNameForProperty(() => vType.VesselTypeID), 
						vType.VesselTypeID.ToString());
					ColumnNameValuePair pk3 = new ColumnNameValuePair(vType.GetColumnNameForProperty(() => vType.CutoutPosition), 
						vType.CutoutPosition.ToString());

					ColumnNameValuePair valueCNVP1 = new ColumnNameValuePair(vType.GetColumnNameForProperty(() => vType.OffsetX),vType.OffsetX.ToString());
					ColumnNameValuePair valueCNVP2 = new ColumnNameValuePair(vType.GetColumnNameForProperty(() => vType.OffsetY), vType.OffsetY.ToString());

					AccumulateTrayDef(vType.GetUpsertCommand(new[] {valueCNVP1,valueCNVP2,},
						new[] {pk1,pk2,pk3}));
				}
				else
				{
					// The plain insert relies on the earlier delete for this tray having removed
					// any previous row.
					AccumulateTrayDef(vType.GetInsertCommand());
				}
			}
		}

		private void AccumulateTrayDef(string appendableString)
		{
			_sqlStringBuilder.AppendLine(appendableString);
		}

		/// <summary>
		/// Clearing after the write keeps one tray's statements from being written again with the
		/// next tray's.
		/// </summary>
		private void WriteFile()
		{
			StreamWriter sw = this._sqlFile.AppendText();
			sw.WriteLine(_sqlStringBuilder.ToString());
			sw.Flush();
			sw.Close();
			_sqlStringBuilder.Clear();
		}
	}
}
