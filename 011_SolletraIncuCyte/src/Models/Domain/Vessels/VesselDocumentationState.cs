using System;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    /// <summary>
    /// Snapshot of a vessel's documentation, built from a live VesselDocumentation so it can be
    /// sent or compared without the live object.
    /// </summary>
    public class VesselDocumentationState
    {
        public VesselDocumentationState( VesselDocumentation v )
        {
            CellType = v.CellType;
            ID = v.ID;
            Label = v.Label;
            Notes = v.Notes;
            Passage = v.Passage;
            // A plate map is attached only when the reference exists and reports a map; otherwise
            // PlateMap stays null, and PropertyEquals treats that as "no map".
            if ( v.MapRef != null && v.MapRef.MapExists )
            {
                PlateMap = new PlateMapState
                           {
                               Info = new PlateMapInfoState
                                      {
                                          ID = v.MapRef.ID.GetValueOrDefault()
                                      }
                           };
                // With the map loaded, the hash is computed from the serialized bytes so it
                // matches what is sent; without it, the stored hash is reused and no bytes are
                // sent.
                if ( v.MapRef.Map != null )
                {
                    PlateMap.Bytes = v.MapRef.Map.ToBytes();
                    PlateMap.Info.MapHasCellType = v.MapRef.MapHasCellType;
                    PlateMap.Info.MapHash = Solletra.IncuCyte.Models.Domain.PlateMaps.PlateMap.GetHash(PlateMap.Bytes);
                }
                else
                {
                    PlateMap.Info.MapHasCellType = v.MapRef.MapHasCellType;
                    PlateMap.Info.MapHash = v.MapRef.PersistedHash;
                }
            }
            UserID = v.UserID;
            UserName = v.UserName;
            Version = v.Version;
        }

        /// <summary>
        /// Passage starts at 0 and Version at an empty array, so Version is never null on a
        /// default-constructed state.
        /// </summary>
        public VesselDocumentationState()
        {
            Passage = 0;
            Version = new byte[ 0 ];
        }

        public int? ID { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public string CellType { get; set; }
        public int Passage { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public PlateMapState PlateMap { get; set; } //transient, only if map payload needed to be sent as well.
        public byte[] Version { get; set; }

        //compare non-map properties to find when we're done.  Really only exists to handle a race condition 
        //that can happen if the user modifies the type of data, and then some other part of the app then modifies
        //the details without reloading what was the last update number.
        public bool PropertyEquals( string aCellType,
                                    string aLabel,
                                    string aNotes,
                                    int aPassage,
                                    string mapHash )
        {
            if ( PropertyDiffers(CellType, aCellType ) )
            {
                return false;
            }
            if ( PropertyDiffers(Label, aLabel ) )
            {
                return false;
            }
            if ( PropertyDiffers(Notes, aNotes ) )
            {
                return false;
            }
            if ( Passage != aPassage )
            {
                return false;
            }
            // A state whose PlateMap has no Info counts as having no map, the same as a null
            // PlateMap.
            bool mapExists = PlateMap != null && PlateMap.Info != null;

            //if map hashes both equal null, then they're equal
            if ( !mapExists && mapHash == null )
            {
                return true;
            }
            //lhs and rhs nulls are not equal
            if ( mapHash == null && mapExists )
            {
                return false;
            }
            if ( mapHash != null && !mapExists )
            {
                return false;
            }
            //at this point neither are null, so just compare the strings
            return PlateMap.Info.MapHash == mapHash;
        }

        /// <summary>
        /// Text fields compare ordinally and ignore case, so "HeLa" and "hela" count as equal; two
        /// nulls are equal, but null and "" are not.
        /// </summary>
        private bool PropertyDiffers( string lhs,
                                      string rhs )
        {
            return !string.Equals(lhs, rhs, StringComparison.OrdinalIgnoreCase );
        }
    }
}
