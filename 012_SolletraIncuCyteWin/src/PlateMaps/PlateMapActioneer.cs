using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    /// <summary>
    /// What the plate designer does with its map: the current map, undo and redo of the user's
    /// actions, the editing session, and loading and saving. Subclasses decide where the map
    /// lives (a vessel or a file).
    /// </summary>
    public abstract class PlateMapActioneer
    {
        protected const string PlateMapExtensionFilter = "Plate maps (*.platemap)|*.platemap|XML files (*.xml)|*.xml|All files (*.*)|*.*";

        readonly List<PlateMap> _undo = new List<PlateMap>();
        readonly List<PlateMap> _redo = new List<PlateMap>();

        public event EventHandler CurrentStateVisualizationChanged;
        public event EventHandler ReferenceItemsChanged;
        public event EventHandler PlateMapChanged;
        public event EventHandler MapSet;

        public PlateMap Map { get; private set; }

        /// <summary>The file the map was last loaded from or saved to.</summary>
        public string FileName { get; protected set; }

        /// <summary>The map as it was before the user's next action; it is what Undo returns to.</summary>
        protected PlateMap PreChangeMap { get; set; }

        /// <summary>True while the map holds actions not yet saved.</summary>
        public bool HasUndoRedoChanges { get; private set; }

        /// <summary>True once the user chose, on closing, to drop the unsaved actions.</summary>
        protected bool UserCanceledChanges { get; private set; }

        /// <summary>States to undo to, the newest last.</summary>
        public List<PlateMap> UndoStack => _undo;

        /// <summary>States to redo to, the newest last.</summary>
        public List<PlateMap> RedoStack => _redo;

        public bool SensorsEnabled => Map != null && Map.IsAtpEnabled;

        public virtual string PlateMapTitle => string.IsNullOrEmpty(FileName) ? "Untitled" : Path.GetFileNameWithoutExtension(FileName);

        public abstract string DebugShortName { get; }

        /// <summary>Whether writing the map to a file counts as saving it.</summary>
        protected abstract bool DoesSaveToFileSetLastSaved { get; }

        public abstract void LoadFromFile(IWin32Window owner);

        public abstract void NewMap(IWin32Window owner);

        public abstract void PrimarySave(IWin32Window owner);

        public virtual void SetMap(PlateMap newMap)
        {
            HandleReplacement(new PlateMapReplacement(Map, newMap));
        }

        /// <summary>Makes the replacement's new map the current one and moves the listeners over.</summary>
        protected void HandleReplacement(PlateMapReplacement replacement)
        {
            if (Map != null)
            {
                Map.ReplicatesChanged -= Map_ReplicatesChanged;
                Map.ReplicatesVisualizationChanged -= Map_ReplicatesVisualizationChanged;
                Map.ReferenceItemManager.ItemAdded -= ReferenceItemManager_Changed;
                Map.ReferenceItemManager.ItemRemoved -= ReferenceItemManager_Changed;
            }
            Map = replacement.NewMap;
            if (Map != null)
            {
                Map.ReplicatesChanged += Map_ReplicatesChanged;
                Map.ReplicatesVisualizationChanged += Map_ReplicatesVisualizationChanged;
                Map.ReferenceItemManager.ItemAdded += ReferenceItemManager_Changed;
                Map.ReferenceItemManager.ItemRemoved += ReferenceItemManager_Changed;
            }
            MapSet?.Invoke(this, EventArgs.Empty);
            PlateMapChanged?.Invoke(this, EventArgs.Empty);
        }

        void Map_ReplicatesChanged(object sender, EventArgs e) => PlateMapChanged?.Invoke(this, EventArgs.Empty);

        void Map_ReplicatesVisualizationChanged(object sender, EventArgs e) => CurrentStateVisualizationChanged?.Invoke(this, EventArgs.Empty);

        void ReferenceItemManager_Changed(object sender, ReferenceItemArgs e) => ReferenceItemsChanged?.Invoke(this, EventArgs.Empty);

        public virtual void BeginSession()
        {
            UserCanceledChanges = false;
            ClearUndoRedo();
            if (Map != null)
                PreChangeMap = new PlateMap(Map);
        }

        public virtual void EndSession()
        {
            ClearUndoRedo();
        }

        /// <summary>
        /// Asks before unsaved actions are lost; declining cancels the close.
        /// </summary>
        public void Closing(IWin32Window owner, CancelEventArgs e)
        {
            if (!HasUndoRedoChanges)
                return;
            if (ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapChangesLoss(owner))
                UserCanceledChanges = true;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Records the user's last action: the map before it goes on the undo list and the redo
        /// list is dropped.
        /// </summary>
        public void PlateActionPerformed()
        {
            if (PreChangeMap != null)
                _undo.Add(PreChangeMap);
            _redo.Clear();
            PreChangeMap = new PlateMap(Map);
            HasUndoRedoChanges = true;
            CurrentStateVisualizationChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool UndoAvailable() => _undo.Count > 0;

        public bool RedoAvailable() => _redo.Count > 0;

        public void Undo()
        {
            if (UndoAvailable())
                UndoTo(_undo[_undo.Count - 1]);
        }

        public void Redo()
        {
            if (RedoAvailable())
                RedoTo(_redo[_redo.Count - 1]);
        }

        /// <summary>Goes back to the given state; every state after it moves to the redo list.</summary>
        public void UndoTo(PlateMap state)
        {
            MoveTo(state, _undo, _redo);
        }

        /// <summary>Goes forward to the given state; every state before it moves to the undo list.</summary>
        public void RedoTo(PlateMap state)
        {
            MoveTo(state, _redo, _undo);
        }

        void MoveTo(PlateMap state, List<PlateMap> from, List<PlateMap> to)
        {
            var index = from.IndexOf(state);
            if (index < 0)
                return;
            to.Add(new PlateMap(Map));
            for (int i = from.Count - 1; i > index; i--)
                to.Add(from[i]);
            from.RemoveRange(index, from.Count - index);
            SetMap(new PlateMap(state));
            PreChangeMap = new PlateMap(Map);
            HasUndoRedoChanges = true;
            CurrentStateVisualizationChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void ClearUndoRedo()
        {
            _undo.Clear();
            _redo.Clear();
            HasUndoRedoChanges = false;
        }

        /// <summary>
        /// A map whose indicator wells are incomplete is saved only when the user agrees.
        /// </summary>
        public bool ValidateSaveMessaged(IWin32Window owner)
        {
            if (Map == null)
                return false;
            if (Map.IsAtpEnabled && !Map.AreAtpSensorsValid())
                return ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToSavePlateMapWithMismatchedAtpSensors(owner);
            return true;
        }

        /// <summary>Keeps the map as it stands: the actions so far count as saved.</summary>
        public virtual void Save(IWin32Window owner)
        {
            HasUndoRedoChanges = false;
            UserCanceledChanges = false;
            CurrentStateVisualizationChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SaveToFile(IWin32Window owner)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                SaveAsToFile(owner);
                return;
            }
            WriteFile(FileName);
        }

        public void SaveAsToFile(IWin32Window owner)
        {
            using (var d = new SnSaveFileDialog(FileName))
            {
                d.Filter = PlateMapExtensionFilter;
                d.Title = "Save Plate Map";
                if (d.ShowDialog(owner) != DialogResult.OK)
                    return;
                FileName = d.FileName;
            }
            WriteFile(FileName);
        }

        void WriteFile(string fileName)
        {
            Map.Save(fileName);
            if (DoesSaveToFileSetLastSaved)
                HasUndoRedoChanges = false;
            CurrentStateVisualizationChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The map that replaces the current one.</summary>
    public class PlateMapReplacement
    {
        public PlateMapReplacement(PlateMap oldMap, PlateMap newMap)
        {
            OldMap = oldMap;
            NewMap = newMap;
        }

        public PlateMap OldMap { get; }

        public PlateMap NewMap { get; }
    }

    /// <summary>
    /// The plate designer on its own, editing a map kept in a file.
    /// </summary>
    public class StandalonePlateMapDesignerActioneer : PlateMapActioneer
    {
        const int DefaultWellCount = 96;

        public static StandalonePlateMapDesignerActioneer CreateDefault() => CreateDefault(DefaultWellCount);

        /// <summary>A new map with the given number of wells laid out as a standard plate (96 gives 8 by 12).</summary>
        public static StandalonePlateMapDesignerActioneer CreateDefault(int wellCount)
        {
            var a = new StandalonePlateMapDesignerActioneer();
            var size = PlateSize(wellCount);
            a.SetMap(new PlateMap(size.Height, size.Width));
            return a;
        }

        /// <summary>The map in the given file, or a new default map when there is no such file.</summary>
        public static StandalonePlateMapDesignerActioneer CreateDefault(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return CreateDefault();
            var a = new StandalonePlateMapDesignerActioneer();
            a.SetMap(PlateMap.Load(fileName));
            a.FileName = fileName;
            return a;
        }

        /// <summary>Rows and columns for a well count, closest to the 2:3 of standard plates.</summary>
        static System.Drawing.Size PlateSize(int wellCount)
        {
            SnAssert.IsTrue(wellCount > 0);
            var best = new System.Drawing.Size(wellCount, 1);
            for (int rows = 1; rows * rows <= wellCount; rows++)
            {
                if (wellCount % rows != 0) continue;
                var cols = wellCount / rows;
                if (Math.Abs(cols / (double)rows - 1.5) < Math.Abs(best.Width / (double)best.Height - 1.5))
                    best = new System.Drawing.Size(cols, rows);
            }
            return best;
        }

        public override string DebugShortName => "sMap";

        protected override bool DoesSaveToFileSetLastSaved => true;

        public override void LoadFromFile(IWin32Window owner)
        {
            if (HasUndoRedoChanges && !ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapChangesLoss(owner))
                return;
            using (var d = new SnOpenFileDialog(FileName))
            {
                d.Filter = PlateMapExtensionFilter;
                d.Title = "Open Plate Map";
                if (d.ShowDialog(owner) != DialogResult.OK)
                    return;
                SetMap(PlateMap.Load(d.FileName));
                FileName = d.FileName;
                ClearUndoRedo();
                PreChangeMap = new PlateMap(Map);
            }
        }

        public override void NewMap(IWin32Window owner)
        {
            if (HasUndoRedoChanges && !ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().UserConsentsToPlateMapChangesLoss(owner))
                return;
            using (var e = new PlateMapSpecEditor(Map.Size.Width, Map.Size.Height, Map.IsAtpEnabled) { SizeEditable = true })
            {
                if (e.ShowDialog(owner) != DialogResult.OK)
                    return;
                var map = new PlateMap(e.Rows, e.Columns, Map.IsAtpEnabled);
                if (e.PreserveLists)
                    map.ReferenceItemManager.AddRange(Map.ReferenceItemManager.NonSensorItems);
                SetMap(map);
            }
            FileName = null;
            ClearUndoRedo();
            PreChangeMap = new PlateMap(Map);
        }

        public override void PrimarySave(IWin32Window owner)
        {
            SaveToFile(owner);
        }
    }
}
