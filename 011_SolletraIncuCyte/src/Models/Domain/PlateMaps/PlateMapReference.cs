using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// Provides for treating plate maps as possibly-persisted objects. 
    /// 
    /// This class combines several properties of the plate map into a more cohesive
    /// shape that can be used to track the application of plate maps to experiments or analyses regardless of which server the operation ultimately is saved against. 
    /// </summary>
    public class PlateMapReference
    { 
        /// <summary>
        /// The server ID is the ID value and is the definitive reference.
        /// </summary>
        private int? _id;

        /// <summary>
        /// The boolean property that was saved for this map
        /// </summary>
        private bool? _PersitedMapHasCellType;

        /// <summary>
        /// the constructor used when loaded from a server
        /// </summary>
        /// <param name="anID"></param>
        /// <param name="persistedMapHash"></param>
        /// <param name="aPersistedMapHasCellType"></param>
        public PlateMapReference(int anID, string persistedMapHash, bool aPersistedMapHasCellType)
            : this(anID, persistedMapHash, aPersistedMapHasCellType, null)
        { }

        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="r"></param>
        public PlateMapReference(PlateMapReference r) : 
            this(r._id, r.PersistedHash, r._PersitedMapHasCellType, null)
        { }

        /// <summary>
        /// Safe for null
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static PlateMapReference Create(PlateMapReference val)
        {
            // Null input gives null instead of an exception.
            if (val == null) return null;
            return new PlateMapReference(val);
        }

        public static PlateMapReference Create(PlateMapState s)
        {
            if (s != null)
            {

                PlateMap map = null;
                if (s.Bytes != null)
                {
                    // Bytes are optional; without them the reference carries only the identity
                    // info and the map stays unloaded.
                    map = new PlateMap(PlateMap.DeserializeXElement(s.Bytes));
                }
                return new PlateMapReference(s.Info.ID, s.Info.MapHash, s.Info.MapHasCellType, map);
            }
            return null; 
        }
            
        /// <summary>
        /// Used when we want to save a map that the user has provided that is not yet on the server. 
        /// Alternatively, this constructor is invoked if the user creates a new map
        /// </summary>
        /// <param name="map"></param>
        public PlateMapReference(PlateMap map) : this(null, null, null, map)
        { }


        /// <summary>
        /// bind to all values used in the private constructor. See ClearIdentity()
        /// </summary>
        /// <param name="id"></param>
        /// <param name="persistedHash"></param>
        /// <param name="mapHasCellType"></param>
        /// <param name="map"></param>
        [JsonConstructor]
        private PlateMapReference(int? id, string persistedHash, bool? mapHasCellType, PlateMap map)
        {
            // Also the JSON constructor, so a deserialized reference keeps its id, hash and flag.
            _id = id;
            PersistedHash = persistedHash;
            _PersitedMapHasCellType = mapHasCellType;
            Map = map;
        }

        /// <summary>
        /// The data store identifier.
        /// </summary>
        public int? ID 
        { 
            get 
            { 
                // A loaded map's ID takes precedence over the stored id, even when the map's ID is
                // null.
                if (Map == null) return _id; 
                else return Map.ID; 
            }
        }

        /// <summary>
        /// Set when the reference is loaded for first time in from source.
        /// </summary>
        public string PersistedHash { get; private set; }

        public bool MapHasCellType
        {
            get
            {
                if (Map != null)
                {
                    // For a loaded map the flag is computed live; otherwise the saved value is
                    // used, defaulting to false.
                    return Map.HasAppliedCellTypes;
                }
                return _PersitedMapHasCellType.GetValueOrDefault(); 
            }
        }
        
        /// <summary>
        /// The business object that backs this
        /// </summary>
        public PlateMap Map 
        { 
            get { return _Map; } 
            set
            {
                // The outgoing map's ID is kept as the fallback id when it has one.
                if (_Map != null)
                {
                    if (_Map.ID.HasValue) _id = _Map.ID; 
                }
                _Map = value;
                if(_Map != null)
                {
                    // The new map's ID overwrites the stored id, even with null.
                    _id = _Map.ID; 
                    IsDeletedLocally = false;
                }
            }
        } PlateMap _Map; 

        public void Load(System.Func<int, PlateMapLoadContext> loader)
        {
            SnAssert.NotNull(loader);
            // Only a reference with an identity can be loaded, because the loader is keyed by ID.
            SnAssert.IsTrue(this.ID.HasValue); 
            var result = loader(this.ID.Value); 
            // A null result leaves the reference unchanged.
            if (result != null)
            {
                this.Map = result.Map;
                this.PersistedHash = result.MapHash;
                IsDeletedLocally = false;
            }
        }

        /// <summary>
        /// Mainly intended for "Save/SaveAs" platemaps. When SaveAs is applied, we need to clear the Identity of this reference (null), so when 
        /// the source is saved, the original does not get canned by the save--the save as *is a save*. 
        /// </summary>
        public void ClearIdentity()
        {
            // The map's own ID is cleared as well, because ID prefers the map's value over _id.
            _id = null; 
            this.PersistedHash = null; 
            if (_Map != null) _Map.ID = null;
            IsDeletedLocally = false;
        }

        /// <summary>
        /// This is a special case, where the map is to be unlinked from its Experiment/Analysis on an upload. 
        /// This is meant to clear the map's... map. The map is no longer "loaded". This *is not* available for selection next time
        /// an upload is performed. 
        /// </summary>
        [JsonIgnore]
        public bool IsDeletedLocally { get; private set; }
        public void DeleteLocal()
        {
            // The map is cleared before _id, because the Map setter copies the old map's ID back
            // into _id.
            Map = null;
            _id = null;
            IsDeletedLocally = true;
        }

        [JsonIgnore] 
        public bool MapExists
        {
            get
            {
                // Deletion overrides both the identity and a loaded map.
                if (IsDeletedLocally) return false; 
                if (ID.HasValue) return true;
                return Map != null;
            }
        }

        /// <summary>
        /// Used to suppress persistence when the user creates a plate map and doesn't enter anything in it. 
        /// Saving an empty plate map is silly. 
        /// </summary>
        [JsonIgnore]
        public bool IsUnsavedEmpty
        {
            get
            {
                // Only maps never saved can be skipped; a saved map that is now empty still
                // counts.
                return !this.ID.HasValue && Map != null && Map.IsEmpty;
            }
        }
    }
}
