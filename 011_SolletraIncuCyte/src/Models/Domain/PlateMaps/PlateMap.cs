/*
 * Models a well plate map: a grid of wells, the reference items that wells point at (sensors among
 * them), named regions and free-text notes, plus an ATP mode that keeps a binding sensor and a
 * control sensor among the reference items. Every constructor funnels into one private constructor
 * that stores the parts, applies the ATP setting and then subscribes to the reference item manager
 * and to a WellSetEditor over the wells. Those subscriptions clear the cached replicate list and
 * raise ReplicatesChanged, so replicates are recomputed on the next read. Maps are read from and
 * written to XML, turned into bytes for storage, deep-copied through a state object, and compared
 * by a hash of their serialized bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class PlateMap : XDocumentProducerBase
    {
        /// <summary>
        /// Holds the wells and is handed to the WellSetEditor created in Bind; serialization,
        /// queries and replicate collection all read it.
        /// </summary>
        private WellSet WellStore; 
        const string XName = "plateMap"; 
        const string ReferenceItemMgrXName = "referenceItemManager";
        const string WellStoreXName = "wellStore";
        const string RegionsXName = "regions"; 
        const string NotesXName = "notes";
        const string VersionXName = "version";
        const string IsAtpEnabledXName = "isAtpEnabled";
        /// <summary>
        /// ToXElement writes this as the version attribute whatever the Version property holds; XML
        /// without the attribute loads as version 1.
        /// </summary>
        const int CurrentVersion = 2;
        /// <summary>
        /// Cached replicates; null means Replicates must recompute them on its next read.
        /// </summary>
        List<Replicate> _reps; 
        
        /// <summary>
        /// Starts an unsaved map with version -1, an empty reference item manager, no regions and
        /// null notes; with isAtpEnabled true the two ATP sensors are added at once.
        /// </summary>
        public PlateMap(int rows, int cols, bool isAtpEnabled = false) : 
            this(-1, new ReferenceItemManager(), new WellSet(rows, cols), new List<PlateMapRegion>(),
            isAtpEnabled, (String)null) { }

        /// <summary>
        /// Unpacks a state object so that deserialization and copying can build every part in a
        /// static helper before chaining here.
        /// </summary>
        private PlateMap(PlateMapModelState state) : 
            this(state.Version, state.Mgr, state.Store, state.Regions, state.IsAtpEnabled, state.Notes) { }
        
        private PlateMap(int version, ReferenceItemManager refItemMgr, WellSet aWellStore, 
            List<PlateMapRegion> theRegions, bool isAtpEnabled, string theNotes)
        {
            Version = version;
            ReferenceItemManager = refItemMgr;
            WellStore = aWellStore;
            Regions = theRegions;
            Notes = theNotes;
            // Runs before Bind, so sensors added or removed here do not reach this map's
            // ItemRemoved handler and no replicate change is raised during construction.
            ConfigureAtpSensors(isAtpEnabled);
            Bind();
        }         

        private void Bind()
        {
            ReferenceItemManager.ItemRemoved += ReferenceItemManager_ItemRemoved;
            ReferenceItemManager.ItemVisualizationChanged += ReferenceItemManager_ItemVisualizationChanged;   
            // The editor is built over the final WellStore; its label, color and add/remove events
            // all lead to UpdateReplicatesAndNotify.
            WellSetEditor = new WellSetEditor(WellStore); 
            WellSetEditor.ColorChanged += WellSetEditor_ColorChanged; 
            WellSetEditor.ItemsAddedOrRemoved += WellSetEditor_ItemsAddedOrRemoved;
            WellSetEditor.LabelChanged += WellSetEditor_LabelChanged;
        }

        /// <summary>
        /// Returns the current ATP Sensor if it exists, otherwise null.
        /// </summary>
        public Sensor AtpSensor
        {
            get
            {
                return ReferenceItemManager.Items.OfType<Sensor>().Where(p => p.IsAtpBinding).FirstOrDefault();
            }
        }

        public Sensor ControlSensor
        {
            get
            {
                // First sensor flagged as the non-binding control, or null when there is none.
                return ReferenceItemManager.Items.OfType<Sensor>().Where(p => p.IsAtpControl).FirstOrDefault();
            }
        }

        /// <summary>
        /// Adds the ATP and Control sensors to the reference items if they aren't there yet.
        /// </summary>
        private void AddAtpSensorsIfNotExist()
        {
            // Each sensor is checked on its own, so a map missing only one gets only that one
            // added, and repeated calls add nothing more.
            bool hasAtpSensor = AtpSensor != null;
            bool hasControlSensor = ControlSensor != null;

            if (!hasAtpSensor)
            {
                var atpSensor = new Sensor("ATP Binding", "ATP", Color.Red);
                ReferenceItemManager.Add(atpSensor);
            }

            if (!hasControlSensor)
            {
                var ctrlSensor = new Sensor("Non-Binding Control", "CTRL", Color.Yellow);
                ReferenceItemManager.Add(ctrlSensor);
            }
        }

        /// <summary>
        /// Removes the first ATP binding sensor and the first control sensor found, when present;
        /// each is looked up again at removal.
        /// </summary>
        private void RemoveAtpSensorsIfNotExist()
        {
            bool hasAtpSensor = AtpSensor != null;
            bool hasControlSensor = ControlSensor != null;

            if (hasAtpSensor)
            {
                ReferenceItemManager.Remove(AtpSensor);
            }

            if (hasControlSensor)
            {
                ReferenceItemManager.Remove(ControlSensor);
            }
        }

        /// <summary>
        /// Sets the plate map to a state where an ATP sensor exists (if true) or is not
        /// present (false). If we are toggling ATP calculation off, we need to remove
        /// the ATP sensors
        /// </summary>
        public void ConfigureAtpSensors(bool isAtpEnabled)
        {
            // The flag is stored before the sensors change, so AreAtpSensorsValid and the other
            // ATP checks follow the new mode.
            IsAtpEnabled = isAtpEnabled;
            if (IsAtpEnabled) AddAtpSensorsIfNotExist();
            else RemoveAtpSensorsIfNotExist();
        }

        public bool AreAtpSensorsValid()
        {
            // With ATP disabled this is true without consulting the wells.
            return !IsAtpEnabled || WellStore.AreAtpSensorsValid();
        }

        public bool HasAtLeastOneAtpBindingWellWithAControlWell()
        {
            Func<Well, bool>
            BindingWellWithControlWell = 
                (w) => w.HasAtpBindingSensor && w.AtpControlWells.Any();

            // False whenever ATP is disabled, even if wells still carry binding sensors and
            // control links.
            return IsAtpEnabled
                ? WellStore.Wells.Any(BindingWellWithControlWell)
                : false;
        }


        /// <summary>
        /// For the given swell on the plate map UI, return the swells that are bound as control wells
        /// </summary>
        /// <param name="swell"></param>
        /// <returns></returns>
        public List<Swell> GetAtpControlWells(Swell swell)
        {
            if (swell == null) throw new ArgumentNullException("swell");
            // Matches wells by zero-based row and column, then returns the areas of their control
            // wells; a position with no matching well yields an empty list.
            return
                this.WellStore.Wells
                .Where(
                    well =>
                    well.Area.RowZeroBased == swell.RowZeroBased &&
                    well.Area.ColumnZeroBased == swell.ColumnZeroBased)
                .SelectMany(well => well.AtpControlWells)
                .Select(well => well.Area)
                .ToList();
        }

        public List<WellCompound> GetCompounds()
        {
            var allCompounds = this.WellStore.Wells
                .SelectMany(well => well.Compounds)
                .Select (well => well.Compound)
                .GroupBy(f => new { f.Description, f.DisplayName })
                .Select(f => f.Key)
                .ToList();
            return null;
        }

        /// <summary>
        /// For the given swell on the plate map UI, return the compounds in the well
        /// </summary>
        /// <param name="swell"></param>
        /// <returns></returns>
        public List<WellCompound> GetCompounds(Swell swell)
        {
            if (swell == null) throw new ArgumentNullException("swell");
            // Same position match as GetAtpControlWells, returning every compound entry of the
            // matched wells; no match gives an empty list.
            return
                this.WellStore.Wells
                .Where(
                    well =>
                    well.Area.RowZeroBased == swell.RowZeroBased &&
                    well.Area.ColumnZeroBased == swell.ColumnZeroBased)
                .SelectMany(well => well.Compounds)
                .ToList();
        }

        #region Serde
        private static PlateMapModelState DeserializeState(XElement xe)
        {
            XElementExtensions.AssertLocalName(xe, XName);
            var s = new PlateMapModelState();

            // Missing attributes fall back to version 1 and ATP off.
            s.Version  = xe.Int32OptionalAttributeVal (VersionXName, 1);
            s.IsAtpEnabled = xe.BooleanOptionalAttributeVal(IsAtpEnabledXName, false);
             
            // The manager is built first because the well set below is constructed with it.
            if (xe.Element(ReferenceItemMgrXName) != null)
                s.Mgr = new ReferenceItemManager(xe.Element(ReferenceItemMgrXName).Elements()); 
            else
                s.Mgr = new ReferenceItemManager(); 

            if (xe.Element(WellStoreXName) != null)
                s.Store = new WellSet(xe.Element(WellStoreXName).Elements().First(), s.Mgr); 
            else
                s.Store = new WellSet(); 

            // Regions is always a list, empty when the element is absent.
            s.Regions = new List<PlateMapRegion>(); 
            if (xe.Element(RegionsXName) != null)
            {
                foreach (var re in xe.Element(RegionsXName).Elements())
                {
                    var region = new PlateMapRegion(re);
                    s.Regions.Add(region);
                }
            }
            // Notes stays null when the element is absent, since ToXElement omits null or empty
            // notes.
            if (xe.Element(NotesXName) != null)
                s.Notes = xe.Element(NotesXName).Value; 
            return s;
        }

        /// <summary>
        /// The resulting map has no ID; LoadPersisted sets one afterwards.
        /// </summary>
        public PlateMap(XElement xe) : this(DeserializeState(xe)) { }

        /// <summary>
        /// Deserialize an XElement from bytes (For DB applications)
        /// </summary>
        /// <param name="xeBytes"></param>
        /// <returns></returns>
        public static XElement DeserializeXElement(byte[] xeBytes)
        {
            // Decodes as UTF-8, the default encoding of the StreamWriter used in ConvertToBytes.
            return XElement.Parse(Encoding.UTF8.GetString(xeBytes));
        }

        public static bool TryDeserializeXElement(byte[] xeBytes, out XElement result)
        {
            // Any exception from decoding or parsing is swallowed and reported as false with a
            // null result.
            try
            {
                result = DeserializeXElement(xeBytes);
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        public static PlateMap LoadPersisted(byte[] persistedXeBytes, int plateMapID)
        {
            // Empty or unparsable bytes give null rather than an exception; errors raised while
            // building the map from parsed XML still propagate.
            if(persistedXeBytes.Length == 0)
            {
                return null;
            }
            
            XElement xe;
            
            if(!TryDeserializeXElement(persistedXeBytes, out xe))
            {
                return null;
            }
            // ID is supplied by the caller because the XML does not carry it.
            return new PlateMap(xe){ ID = plateMapID };
        }

        /// <summary>
        /// Builds an independent copy through GetStateCopy; ID is not part of the state, so the
        /// copy starts without one.
        /// </summary>
        public PlateMap(PlateMap source) : this(GetStateCopy(source)) { }

        private static PlateMapModelState GetStateCopy(PlateMap map)
        {
            var state = map.GetState();
            var result = new PlateMapModelState();
            result.Version = state.Version;
            // The new manager must exist first, because the well set below is rebuilt with it
            // rather than with the source's manager.
            result.Mgr = new ReferenceItemManager(state.Mgr);
            result.Notes = state.Notes;
            result.Regions = new List<PlateMapRegion>(state.Regions.Count);
            var regions = state.Regions.Select(r => new PlateMapRegion(r)); 
            result.Regions.AddRange(regions);         
            result.Store = new WellSet(state.Store, result.Mgr);        
            result.IsAtpEnabled = state.IsAtpEnabled;
            return result;
        }
        #endregion

        /// <summary>
        /// Returns this map's live objects, not copies; GetStateCopy does the copying.
        /// </summary>
        private PlateMapModelState GetState()
        {
            return new PlateMapModelState
            {
                Version = Version,
                Mgr = ReferenceItemManager,
                Notes = Notes,
                Regions = Regions,
                Store = WellStore,
                IsAtpEnabled = IsAtpEnabled,
            };
        }
            
        public static PlateMap Load(String fileName)
        {
            // A missing file raises an IOException from ExceptionFactory.One; parse errors from
            // XDocument.Load propagate.
            if (File.Exists(fileName))
            {
                XElement xe = XDocument.Load(fileName).Root;
                return new PlateMap(xe);
            }
            else
            {

                throw ExceptionFactory.One.NewIOException("Saved PlateMap file '{0}' does not exist.", fileName);
            }
        }

        public static PlateMap Load(Stream stream)
        {
            if (stream == null)
            {
                throw ExceptionFactory.One.NewIOException("Plate map stream is null.");
            }
            // Disposing the StreamReader also closes the caller's stream.
            using (var sr = new StreamReader(stream))
            {
                XDocument doc = XDocument.Load(sr);
                return new PlateMap(doc.Root);
            }
        }

        public override XElement ToXElement()
        {
            var e = new XElement(XName);
            // Always stamps CurrentVersion, so a map loaded as version 1 is written as version 2.
            e.Add(new XAttribute(VersionXName, CurrentVersion));
            e.Add(new XAttribute(IsAtpEnabledXName, IsAtpEnabled));
            
            // Empty sections are left out; DeserializeState rebuilds them as defaults, and an
            // omitted well store comes back from the parameterless WellSet constructor.
            if (this.ReferenceItemManager.Items.Any())
            {
                XElement mgr = new XElement(ReferenceItemMgrXName, this.ReferenceItemManager.ToXElement());
                e.Add(mgr);
            }

            if (WellStore.Wells.Any())
            {
                XElement well = new XElement(WellStoreXName, WellStore.ToXElement());
                e.Add(well);
            }

            if (Regions.Any())
            {
                XElement regions = new XElement(RegionsXName, Regions.Select(r => r.ToXElement()));
                e.Add(regions);
            }

            if(!String.IsNullOrEmpty(Notes))
            {
                e.Add(new XElement(NotesXName, Notes));
            }

            return e;
        }
        #region SerDe (bytes)

        /// <summary>
        /// Serialize the XElement for transmission elsewhere (e.g. DB)
        /// </summary>
        /// <param name="xe"></param>
        /// <returns></returns>
        public static byte[] ConvertToBytes(XElement xe)
        {
            byte[] result;
            long size;
            using (var ms = new MemoryStream())
            {
                using (var sw = new StreamWriter(ms))
                {
                    xe.Save(sw);
                    // GetBuffer returns the stream's whole internal array, which can be longer
                    // than the data, so only the first Length bytes are copied out below.
                    result = ms.GetBuffer();
                    size = ms.Length;
                }
            }
            var bytesToSerialize = new byte[size];
            Array.Copy(result, bytesToSerialize, size);
            return bytesToSerialize;
        }

        /// <summary>
        /// Return a message-digest (hash) of the given serialized plate map 
        /// </summary>
        /// <param name="serializedPlateMap"></param>
        /// <returns></returns>
        public static string GetHash(byte[] serializedPlateMap)
        {
            var digestor = new PlateMapHasher();
            var hash = digestor.GetHash(serializedPlateMap);
            return hash;
        }

        public static string GetHash(PlateMap map)
        {
            // Hashes freshly serialized XML, so two maps hash alike exactly when their serialized
            // bytes match; ID and the Version property play no part.
            return GetHash(PlateMap.ConvertToBytes(map.ToXElement()));
        }

        public string Hash
        {
            get
            {
                // Recomputed on every read by serializing the whole map.
                return GetHash(this);
            }
        }
        #endregion

        #region Event publishing & handling
        public event EventHandler ReplicatesChanged;
        protected virtual void OnReplicatesChanged(EventArgs args)
        {
            if (ReplicatesChanged != null)
                ReplicatesChanged(this, args);
        }

        public event EventHandler ReplicatesVisualizationChanged;
        protected virtual void OnReplicatesVisualizationChanged(EventArgs args)
        {
            if (ReplicatesVisualizationChanged != null)
                ReplicatesVisualizationChanged(this, args);
        }

        void ReferenceItemManager_ItemVisualizationChanged(object sender, EventArgs e)
        {
            // Appearance changes leave the replicate cache intact; only the visualization event is
            // raised.
            OnReplicatesVisualizationChanged(new EventArgs());
        }

        void ReferenceItemManager_ItemRemoved(object sender, ReferenceItemArgs e)
        {
            bool removedItem = false;
            // Each well's items are copied before looping so that well.Remove does not change the
            // sequence being enumerated; replicates are reset only if some item referred to the
            // removed reference item.
            foreach (var well in this.WellStore.Wells)
            {
                foreach (var item in new List<WellItem>(well.Items))
                {
                    if (Object.Equals(item.ReferenceItem, e.Item))
                    {
                        removedItem = true;
                        well.Remove(item);
                    }
                }
            }
            if (removedItem)
                UpdateReplicatesAndNotify();
        }
        
        public event EventHandler RegionAdded;
        protected virtual void OnRegionAdded(EventArgs e)
        {
            if (RegionAdded != null)
                RegionAdded(this, e);
        }

        public event EventHandler RegionRemoved; 
        protected virtual void OnRegionRemoved(EventArgs e)
        {
            if (RegionRemoved != null)
                RegionRemoved(this, e);
        } 
        #endregion        

        public WellSetEditor WellSetEditor { get; private set; }

        void WellSetEditor_LabelChanged(object sender, EventArgs e) { UpdateReplicatesAndNotify(); }
        void WellSetEditor_ItemsAddedOrRemoved(object sender, EventArgs e) { UpdateReplicatesAndNotify(); }
        void WellSetEditor_ColorChanged(object sender, EventArgs e) { UpdateReplicatesAndNotify(); }

        void UpdateReplicatesAndNotify()
        {
            // The cache is dropped before the event so handlers that read Replicates get a freshly
            // collected list.
            ClearReplicates();
            OnReplicatesChanged(new EventArgs());
        }

        #region Replicates

        public IEnumerable<Replicate> Replicates
        {
            get
            {
                // Collected lazily from all wells on first read after a change, then reused until
                // ClearReplicates.
                if (_reps == null)
                {
                    var c = new ReplicateCollector();
                    _reps = c.Collect(this.WellStore.Wells);
                }
                return _reps; 
            }
        }

        private void ClearReplicates()
        {
            _reps = null; // deferred re-computation
        }
        #endregion

       
        public List<PlateMapRegion> Regions { get; private set; }

        public void AddRegion(PlateMapRegion r)
        {
            SnAssert.NotNull(new object[] { r }); 
            // Regions do not affect replicates; only RegionAdded is raised.
            this.Regions.Add(r); 
            OnRegionAdded(new EventArgs());
        }

        public void AddRegion(IEnumerable<Swell> area)
        {
            var region = new PlateMapRegion(area);
            this.AddRegion(region);
        }

        public void Remove(PlateMapRegion r)
        {
            // RegionRemoved is raised whether or not r was in the list.
            this.Regions.Remove(r);
            OnRegionRemoved(new EventArgs());
        }

        public ReferenceItemManager ReferenceItemManager { get; private set; }

        public Size Size { get { return this.WellStore.Size; } }

        /// <summary>
        /// Blind persistence
        /// </summary>
        public String Notes { get; set; }

        /// <summary>
        /// Data store identifier; it is not serialized, copied or hashed.
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Indicates that this can perform ATP analysis, so the user can turn the ATP features on/off.
        /// </summary>
        public bool IsAtpEnabled { get; set; }

        /// <summary>
        /// The serialization format used, to aid export
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// The map has no content, e.g. no color tags, regions, notes. It does not mean necessarily it had not sizing see: HasSize
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Wells are not checked directly; with ATP enabled the two sensors already make
                // the map non-empty.
                return 
                    !this.ReferenceItemManager.Items.Any() && 
                    !Regions.Any() && 
                    String.IsNullOrWhiteSpace(Notes); 
            }
        }

        public bool HasSize(Size s)
        {
            return WellStore.Size == s;
        }
        /// <summary>
        /// The AppliedCellTypePassageReport of this plate map
        /// </summary>
        /// <returns></returns>
        public AppliedCellTypePassageReport GetAppliedCellTypePassageReport()
        {
            //this way we can spit out the proper unique display names, too
            var cellTypesDisplayNames = new List<string>();
            var passages = new List<int>();
            // Gathers distinct cell type display names and distinct passages across all wells, in
            // first-seen order.
            foreach (var well in this.WellStore.Wells)
            {
                foreach (var cellType in well.Items.WellCellTypes())
                {
                    if (!cellTypesDisplayNames.Contains(cellType.ReferenceItem.DisplayName))
                        cellTypesDisplayNames.Add(cellType.ReferenceItem.DisplayName);
                    if (!passages.Contains(cellType.Passage))
                        passages.Add(cellType.Passage);
                }
            }
            var res = new AppliedCellTypePassageReport(); 
            res.CellTypes = StringHelper.One.Delimit(cellTypesDisplayNames, ", ");
            // Capped at 50 characters: a 60-character list becomes its first 47 characters
            // followed by "...".
            if (res.CellTypes.Length > 50)
                res.CellTypes = string.Format("{0}{1}", res.CellTypes.Substring(0, 50 - "...".Length), "...");
            // One distinct passage is reported as is; none or several fall back to 1, the same
            // default the report's constructor sets.
            if (passages.Count == 1)
                res.Passage = passages[0];
            else
                res.Passage = 1;
            return res;
        }

        public bool HasAppliedCellTypes
        {
            get
            {
                // True when any well holds at least one cell type item.
                return
                    this.WellStore.Wells.Where(w => w.Items.WellCellTypes().Any()).Any();
            }
        }

        public static bool Equals(PlateMap l, PlateMap r)
        {
            // Two nulls are equal and a single null is not; otherwise maps are equal when their
            // serialized hashes match.
            if (Object.Equals(l, null) && Object.Equals(r, null)) return true;
            if (Object.Equals(l, null) || Object.Equals(r, null)) return false;
            return PlateMap.GetHash(l) == PlateMap.GetHash(r);
        }

        public Byte[] ToBytes()
        {
            // Same bytes that GetHash(PlateMap) hashes.
            return PlateMap.ConvertToBytes(ToXElement());
        }
    }

    /// <summary>
    /// Transmission object: carries the cell types and passage applied to a plate map between layers of the architecture.
    /// </summary> 
    public class AppliedCellTypePassageReport
    {
        public AppliedCellTypePassageReport()
        { 
            // Defaults match the fallback in GetAppliedCellTypePassageReport: no cell types and
            // passage 1.
            CellTypes = string.Empty;
            Passage = 1;
        }
        public string CellTypes { get; set; }
        public int Passage { get; set; }
    }
}
