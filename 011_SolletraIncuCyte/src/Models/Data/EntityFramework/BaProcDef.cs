/*
 * Maps a row of the BaProcDefs table as a LINQ to SQL entity. Its key, ProcDefID, is also the
 * foreign key to the owning ProcDef, and the entity can also link to a PhaseEngDef. The
 * colour-channel flags and definitions are read through the linked ProcDef, and they feed the
 * histogram count expected per task. Conversion to and from ProcDefState is handed to
 * IncuCyteDbTypeConverter. Mapped setters raise PropertyChanging before a write and
 * PropertyChanged after it, and the key setters throw once their association has been loaded or
 * assigned, so re-linking goes through the association setters.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
    using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    
    [Table(Name = "BaProcDefs")]
    public class BaProcDef : IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name is sent with every PropertyChanging
        /// event, so that notification never names the property being changed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Nullable key of the linked PhaseEngDef; null means no phase channel, which is what
        /// PhaseOn reports.
        /// </summary>
        private int? _CountingProcDefPhaseID;
        private int _ProcessingKeepout_pixels;
        private int _ProcDefID;
        /// <summary>
        /// EntityRef holders for the two associations; the ID fields above mirror their keys and
        /// are kept in step by the association setters.
        /// </summary>
        private EntityRef<ProcDef> _ProcDef;
        private EntityRef<PhaseEngDef> _PhaseSegmentDef;

        /// <summary>
        /// True only when channel 1 is set on the ProcDef and its segmentation definition turns
        /// background subtraction on; the &amp;&amp; keeps Color1EngDef from being read when the
        /// channel is off. Channels 2 and 3 follow the same rule.
        /// </summary>
        public bool AnalyzesColor1WithBackSub    { get { return Color1On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color1EngDef.ColorSegmentationEngDef); } }
        public bool AnalyzesColor2WithBackSub    { get { return Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color2EngDef.ColorSegmentationEngDef); } }
        public bool AnalyzesColor3WithBackSub    { get { return Color3On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color3EngDef.ColorSegmentationEngDef); } }

        public bool HasHistograms                { get { return ExpectedImageHistogramsPerTask > 0; } }

        /// <summary>
        /// One histogram per channel analyzed with background subtraction, so the result is 0 to 3;
        /// for example channels 1 and 3 on with background subtraction and channel 2 off gives 2,
        /// and HasHistograms is then true.
        /// </summary>
        public int  ExpectedImageHistogramsPerTask
        {
            get
            {
                int ret = 0;

                // Check to see if any color channels are assigned to backsub and adjust our 
                // collection for likely count
                if (this.AnalyzesColor1WithBackSub) ++ret;
                if (this.AnalyzesColor2WithBackSub) ++ret;
                if (this.AnalyzesColor3WithBackSub) ++ret;

                return ret;
            }
        }

        /// <summary>
        /// Reads the stored key, not the PhaseEngDef entity, so the association does not have to be
        /// loaded.
        /// </summary>
        public bool PhaseOn    { get { return this.PhaseEngDefID.HasValue; } }
        /// <summary>
        /// Each ColorN property forwards to the ProcDef through ?. and yields false or null when no
        /// ProcDef is linked.
        /// </summary>
        public bool Color1On   { get { return this.ProcDef?.Color1EngDefID != null; } }
        public bool Color2On   { get { return this.ProcDef?.Color2EngDefID != null; } }
        public bool Color3On   { get { return this.ProcDef?.Color3EngDefID != null; } }

        public ColorEngDef Color1EngDef    { get { return this.ProcDef?.Color1EngDef; } }
        public ColorEngDef Color2EngDef    { get { return this.ProcDef?.Color2EngDef; } }
        public ColorEngDef Color3EngDef    { get { return this.ProcDef?.Color3EngDef; } }

        public int?    Color1EngDefID      { get { return this.ProcDef?.Color1EngDefID; } }
        public int?    Color2EngDefID      { get { return this.ProcDef?.Color2EngDefID; } }
        public int?    Color3EngDefID      { get { return this.ProcDef?.Color3EngDefID; } }

        /// <summary>
        /// Unlike the ColorN properties this reads ProcDef without a null check, so it needs a
        /// linked ProcDef.
        /// </summary>
        public IEnumerable<int?>    ColorEngDefIDs      { get { return this.ProcDef.ColorEngDefIDs; } }

        #region IJobTypeDef Members

        /// <summary>
        /// The converter does the whole conversion; this entity only selects the BaProcDef
        /// overload.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
        {
            return icDbTypeConverter.ConvertBaProcDef(this);
        }

        /// <summary>
        /// The cast needs a BaProcDefState and throws InvalidCastException for any other state
        /// type; the converter then writes the state's values onto this entity.
        /// </summary>
        public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, 
            int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy)
        {
            var countingStackSetProcDefState = (BaProcDefState) procDefState;
            icDbTypeConverter.Apply(countingStackSetProcDefState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb, this, alysJobCopy);
        }
        #endregion

        public BaProcDef()
        {
            this._ProcDef = default(EntityRef<ProcDef>);
            this._PhaseSegmentDef = default(EntityRef<PhaseEngDef>);
        }

        [Column(Storage = "_CountingProcDefPhaseID", DbType = "int")]
        public int? PhaseEngDefID
        {
            get { return this._CountingProcDefPhaseID; }
            // Changing the key after the PhaseEngDef association is loaded or assigned throws,
            // because the key would no longer match that entity; assigning an equal value does
            // nothing and raises no events.
            set
            {
                if (this._CountingProcDefPhaseID != value)
                {
                    if (this._PhaseSegmentDef.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    this.SendPropertyChanging();
                    this._CountingProcDefPhaseID = value;
                    this.SendPropertyChanged("PhaseEngDefID");
                }
            }
        }

        [Column(Storage = "_ProcessingKeepout_pixels", DbType = "int NOT NULL")]
        public int ProcessingKeepoutBiased_pixels
        {
            get { return this._ProcessingKeepout_pixels; }
            set
            {
                if (this._ProcessingKeepout_pixels != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessingKeepout_pixels = value;
                    this.SendPropertyChanged("ProcessingKeepoutBiased_pixels");
                }
            }
        }

        /// <summary>
        /// Primary key of this table and also the foreign key to ProcDef, so each ProcDef has at
        /// most one BaProcDef row.
        /// </summary>
        [Column(Storage = "_ProcDefID", DbType = "int NOT NULL", IsPrimaryKey = true)]
        public int ProcDefID
        {
            get { return this._ProcDefID; }
            set
            {
                if (this._ProcDefID != value)
                {
                    if (this._ProcDef.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    this.SendPropertyChanging();
                    this._ProcDefID = value;
                    this.SendPropertyChanged("ProcDefID");
                }
            }
        }

        /// <summary>
        /// The setter still runs for an unchanged value if the reference was never loaded or
        /// assigned, which marks it as assigned. It clears the old ProcDef's BaProcDef back
        /// reference, points the new ProcDef's back reference at this entity, and copies its
        /// ProcDefID, or resets the key to 0 when the value is null.
        /// </summary>
        [Association(Name = "ProcDef_BaProcDef", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
        public ProcDef ProcDef
        {
            get { return this._ProcDef.Entity; }
            set
            {
                ProcDef previousValue = this._ProcDef.Entity;
                if (previousValue != value || !this._ProcDef.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._ProcDef.Entity = null;
                        previousValue.BaProcDef = null;
                    }
                    this._ProcDef.Entity = value;
                    if (value != null)
                    {
                        value.BaProcDef = this;
                        this._ProcDefID = value.ProcDefID;
                    }
                    else
                    {
                        this._ProcDefID = default(int);
                    }
                    this.SendPropertyChanged("ProcDef");
                }
            }
        }

        [Association(Name = "PhaseEngDef_BaProcDef", Storage = "_PhaseSegmentDef", ThisKey = "PhaseEngDefID", OtherKey = "PhaseEngDefID", IsForeignKey = true)]
        public PhaseEngDef PhaseEngDef
        {
            get { return this._PhaseSegmentDef.Entity; }
            // Stores the entity and copies its key into the ID field, or null when the value is
            // null; no reference on the PhaseEngDef side is touched here.
            set
            {
                if (this._PhaseSegmentDef.Entity != value)
                {
                    this.SendPropertyChanging();
                    this._PhaseSegmentDef.Entity = value;
                    this._CountingProcDefPhaseID = value?.PhaseEngDefID;
                    this.SendPropertyChanged("PhaseEngDef");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each field write so a listener can capture the old value; nothing is sent
        /// when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
                this.PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
