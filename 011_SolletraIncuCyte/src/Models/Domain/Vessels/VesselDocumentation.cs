/*
 * Holds the user-edited description of a vessel: label, notes, cell type, passage, editing user,
 * plate map reference and a version value. It converts to and from its state and data row forms.
 * Cell type and passage can be taken from an attached plate map, which is loaded on demand through
 * a caller-supplied loader, and PlateMapSaveRequired tells whether that map still needs saving.
 * Static helpers build notes stamped with the entering user and the time, and stack them above
 * earlier notes.
 */
using System;
using System.Text;

using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Users;
using System.Runtime.InteropServices;
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class VesselDocumentation 
    {
        public const int PassageDefault = 1;

 
        /// <summary>
        /// Creates a new, unsaved record: no ID, user ID 0, passage at its default, and an empty
        /// version array.
        /// </summary>
        public VesselDocumentation()
            : this(null,
                   null,
                   null,
                   null,
                   0,
                   null,  
                   PassageDefault, 
                   null,
                   new byte[]{})
        { }

        /// <summary>
        /// Copies the fields of another record, building a fresh plate map reference from its
        /// MapRef through PlateMapReference.Create.
        /// </summary>
        public VesselDocumentation(VesselDocumentation d)
            : this(d.ID,
                   d.Label,
                   d.Notes,
                   d.CellType,
                   d.UserID,
                   d.UserName,
                   d.Passage, 
                   PlateMapReference.Create(d.MapRef),
                   d.Version)
        { }

        public VesselDocumentation(VesselDocumentationState s)
            : this(s.ID,  
                  s.Label, 
                  s.Notes,
                  s.CellType,
                  s.UserID,
                  s.UserName,
                  s.Passage, 
                  PlateMapReference.Create(s.PlateMap),
                  s.Version)
        { }

        /// <summary>
        /// All public constructors end here. Because Passage is assigned through its property, the
        /// incoming value is clamped.
        /// </summary>
        VesselDocumentation(int? aID,
                                   string aLabel,
                                   string aNotes,
                                   string aCellType,
                                   int aUserID,
                                   string aUserName,
                                   int aPassage, 
                                   PlateMapReference aPlateMapReference,
                                    byte[] version)
        {
            ID = aID;
            Label = aLabel;
            Notes = aNotes;
            CellType = aCellType;
            Passage = aPassage;
            UserID = aUserID;
            UserName = aUserName;
            MapRef = aPlateMapReference;
            Version = version;
        }
    
        #region Identity.
        public int? ID { get; private set; }
        #endregion

        #region Label. 
        public  string Label { get; set; }
        #endregion

        #region Notes.
        public string Notes { get; set; }
        #endregion

        #region CellType. 
        string _CellType;
        public string CellType 
        {
            get { return _CellType; }
            set 
            {
                _CellType = value;
            }
        }

        private bool MapHasCellType
        {
            get { return MapRef != null && MapRef.MapHasCellType; }
        }

        #endregion

        #region Passage.
        int _Passage;
        public int Passage
        {
            get { return _Passage; }
            set 
            {
                // Clamps into the documentation table's passage range: a value below the minimum
                // becomes the minimum, and one above the maximum becomes the maximum.
                value = Math.Max(IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MinValueDomain, value);
                value = Math.Min(IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MaxValue, value);

                _Passage = value; 
            }
        }
        #endregion

        #region UserInfo. 
        public int UserID { get; private set; }
  
        public string UserName { get; private set; }
        #endregion

        #region Map.
        public bool MapExists
        {
            get { return MapRef != null && MapRef.MapExists; }
        }

        public PlateMapReference MapRef { get; set; }

        /// <summary>
        /// Loads the map only when it is not loaded yet, the reference has an ID, a loader is
        /// given, and the map was not deleted locally. In every other case it returns whatever map
        /// the reference holds, which may be null.
        /// </summary>
        public PlateMap GetMap(Func<int, PlateMapLoadContext> loader = null)
        {
            if (MapRef == null)
                return null;

            if (MapRef.Map == null && MapRef.ID != null && loader != null && !MapRef.IsDeletedLocally)
                MapRef.Load(loader);

            return MapRef.Map;
        }

        /// <summary>
        /// Returns null when there is no reference or the map cannot be obtained.
        /// </summary>
        public AppliedCellTypePassageReport GetAppliedCellTypePassageReport(Func<int, PlateMapLoadContext> loader)
        {
            if (GetMap(loader) == null)
                return null;

            return MapRef.Map.GetAppliedCellTypePassageReport();
        }

        public void MapAlignCellTypePassage(Func<int, PlateMapLoadContext> loader)
        {
            var report = GetAppliedCellTypePassageReport(loader);

            MapAlignCellTypePassage(report);
        }

        /// <summary>
        /// This overload never loads the map; it relies on the reference's own cell type flag.
        /// </summary>
        public bool AreCellTypePassageDerivedFromMap()
        {
            return MapExists && MapRef.MapHasCellType; 
        }

        /// <summary>
        /// Unlike the overload above, this one may load the map, and then checks the map's applied
        /// cell types.
        /// </summary>
        public bool AreCellTypePassageDerivedFromMap(Func<int, PlateMapLoadContext> loader)
        {   
            return MapExists && GetMap(loader).HasAppliedCellTypes; 
        }

        public static bool GetAreCellTypePassageDerivedFromMap(AppliedCellTypePassageReport report)
        {
            // True only when a report exists and lists at least one cell type.
            return report != null && !String.IsNullOrEmpty(report.CellTypes);
        }

        public static bool GetAreCellTypePassageDerivedFromMap(PlateMap map)
        {
            return map != null && GetAreCellTypePassageDerivedFromMap(map.GetAppliedCellTypePassageReport());
        }

        public void MapAlignCellTypePassage(AppliedCellTypePassageReport report)
        {
            // Leaves cell type and passage untouched unless the report carries cell types. The
            // passage still goes through the setter's clamp.
            if (GetAreCellTypePassageDerivedFromMap(report))
            {
                CellType = report.CellTypes;
                Passage = report.Passage;
            }
        }

        /// <summary>
        /// No save is needed with no loaded map or a locally deleted one. A map never stored (no
        /// ID) always needs one. Otherwise a save is needed when the current hash differs from the
        /// last persisted hash.
        /// </summary>
        public bool PlateMapSaveRequired
        {
            get
            {
                if (MapRef == null || MapRef.Map == null)
                    return false;

                if (MapRef != null && MapRef.IsDeletedLocally)
                    return false;

                if (MapRef.ID == null)
                    return true;

                return MapRef.Map.Hash != MapRef.PersistedHash;
            }
        }

        public void ResetCellTypePassage()
        {
            // Unlike Clear, sets the cell type to an empty string rather than null.
            CellType = "";
            Passage = 1;
        }
        #endregion

        #region Version.
        public byte[] Version { get; private set; }
        #endregion

        #region Editing. 
        public bool EditAllowed(SessionType sessionType, UserPermissionLevel editorsPermissions)
        {
            // Archive sessions allow editing regardless of the editor's permissions.
            return sessionType.IsArchive || editorsPermissions.CanEditVesselDocumentation;
        }

        /// <summary>
        /// Both notes are trimmed. A new note is stamped with the user and the current time and
        /// placed first. An existing note follows after a line holding only an underscore and then
        /// a blank line. With a blank new note the result is just the trimmed existing note; with
        /// both blank it is empty.
        /// </summary>
        public static string CreatePrefixedNote(string userName, string newNote, string existingNote)
        {
            newNote = (newNote != null) ? newNote.Trim() : null;
            existingNote = (existingNote != null) ? existingNote.Trim() : null;

            StringBuilder sb = new StringBuilder();
            AppendPrefixedNote(userName, newNote, sb);

            if (existingNote != null && existingNote.Length > 0)
            {
                if (sb.Length > 0)
                {
                    var newLine = Environment.NewLine;
                    sb.Append(String.Format("{0}_{0}{0}", newLine));
                }

                sb.Append(existingNote);
            }

            return sb.ToString();
        }

        private static void AppendPrefixedNote(string userName, string note, StringBuilder sb)
        {
            note = (note != null) ? note.Trim() : null;

            if (String.IsNullOrEmpty(note))
                return;

            AppendNotePrefix(userName, sb);
            sb.Append(note);
        }

        private static void AppendNotePrefix(string userName, StringBuilder sb)
        {
            AppendNotePrefix(userName, DateTime.Now, sb); 
        }

        private static void AppendNotePrefix(string userName, DateTime dt, StringBuilder sb)
        {
            // A null or empty user name drops the "by user" part. The time is appended in the
            // current culture's default DateTime format, followed by a colon and a line break.
            if (!String.IsNullOrEmpty(userName))
            {
                sb.Append("Entered by user ");
                sb.Append(userName);
                sb.Append(" on ");
            }
            else
            {
                sb.Append("Entered on ");
            }

            sb.Append(dt);
            sb.Append(":" + Environment.NewLine);
        }
        #endregion

        #region Clear. 

        /// <summary>
        /// ID, user and version are kept, and the passage is set directly to its default.
        /// </summary>
        public void Clear()
        {
            Label = null;
            Notes = null;
            MapRef = null;

            _CellType = null;
            _Passage = PassageDefault ;
        }
        #endregion

        #region Data Row.
        /// <summary>
        /// A record with no ID is written with ID 0, and a missing map reference gives a null map
        /// ID. Convert.ToInt16 throws OverflowException if the passage does not fit in an Int16.
        /// </summary>
        public VesselDocumentationDataRow GetDataRow()
        {
            return new VesselDocumentationDataRow(
                        ID ?? 0,
                        Label,
                        CellType,
                        Convert.ToInt16(Passage),
                        Notes,
                        UserID,
                        MapRef?.ID, 
                        Version);
        }
        #endregion
    }
}
