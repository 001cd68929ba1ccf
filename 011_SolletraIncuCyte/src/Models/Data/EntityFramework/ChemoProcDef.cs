/*
 * Maps a row of the ChemoProcDefs table as a LINQ to SQL entity. Its key, ProcDefID, is also the
 * foreign key to the owning ProcDef, and the entity can also link to a PhaseEngDef. Colour-channel
 * state is read through the ProcDef. The expected histogram count depends on whether the ProcDef's
 * job type is the chemotaxis top code or the top-and-bottom code. It also stores pore-size and
 * phase-threshold settings as nullable columns. Conversion to and from state is handed to
 * IncuCyteDbTypeConverter. Setters raise change notifications around each write, and the key
 * setters throw once their association has been loaded or assigned.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using System.Collections.Generic;
    using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    [Table(Name = "ChemoProcDefs")]
    public class ChemoProcDef : IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Nullable key of the linked PhaseEngDef, kept in step by the PhaseEngDef setter; null
        /// means no phase channel.
        /// </summary>
        private int? _ChemoPhaseProcDefImageChannelID;
        private int _ProcessingKeepout_pixels;
        private int _ProcDefID;
        private int? _PoreSizeAdjustment_pixels;
        private int? _PhaseThreshold1;
        private int? _PhaseThreshold2;
        private EntityRef<ProcDef> _ProcDef;
        private EntityRef<PhaseEngDef> _PhaseSegmentDef;

        /// <summary>
        /// Reads the stored key, so the PhaseEngDef association does not have to be loaded; the
        /// ColorN properties yield false or null when no ProcDef is linked.
        /// </summary>
        public bool PhaseOn    { get { return PhaseEngDefID.HasValue; } }
        public bool Color1On   { get { return ProcDef?.Color1EngDefID != null; } }
        public bool Color2On   { get { return ProcDef?.Color2EngDefID != null; } }
        public bool Color3On   { get { return ProcDef?.Color3EngDefID != null; } }

        public ColorEngDef Color1EngDef    { get { return this.ProcDef?.Color1EngDef; } }
        public ColorEngDef Color2EngDef    { get { return this.ProcDef?.Color2EngDef; } }
        public ColorEngDef Color3EngDef    { get { return this.ProcDef?.Color3EngDef; } }

        public int?    Color1EngDefID      { get { return this.ProcDef?.Color1EngDefID; } }
        public int?    Color2EngDefID      { get { return this.ProcDef?.Color2EngDefID; } }
        public int?    Color3EngDefID      { get { return this.ProcDef?.Color3EngDefID; } }

        /// <summary>
        /// Reads ProcDef without a null check, so it needs a linked ProcDef.
        /// </summary>
        public IEnumerable<int?>    ColorEngDefIDs    { get { return this.ProcDef.ColorEngDefIDs; } }

        /// <summary>
        /// The &amp;&amp; keeps each ColorN definition from being read when that channel is off; a
        /// null segmentation definition counts as no background subtraction.
        /// </summary>
        public bool AnalyzesColor1WithBackSub    { get { return this.Color1On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.Color1EngDef.ColorSegmentationEngDef); } }
        public bool AnalyzesColor2WithBackSub    { get { return this.Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.Color2EngDef.ColorSegmentationEngDef); } }
        public bool AnalyzesColor3WithBackSub    { get { return this.Color3On && PartialTypesUtils.SegmentationTypeDoesBackSub(this.Color3EngDef.ColorSegmentationEngDef); } }


        public bool HasHistograms                       { get { return ExpectedImageHistogramsPerTask > 0; } }

        /// <summary>
        /// Reads ProcDef.JobTypeID, so it needs a linked ProcDef. For the top code the count is one
        /// per channel analyzed with background subtraction, giving 0 to 3. Any job type other than
        /// top or top-and-bottom throws UnexpectedCaseException instead of returning 0.
        /// </summary>
        public int  ExpectedImageHistogramsPerTask
        {
            get
            {
                int ret = 0;


                if (this.ProcDef.JobTypeID == JobTypeCode.ChemotaxisTop.ToJobTypeCodeValue())
                {
                    if (AnalyzesColor1WithBackSub) ret++;
                    if (AnalyzesColor2WithBackSub) ret++;
                    if (AnalyzesColor3WithBackSub) ret++;
                }
                else if (this.ProcDef.JobTypeID == JobTypeCode.ChemotaxisTopBot.ToJobTypeCodeValue())
                {
                    // For top-and-bottom the count is two per enabled channel, whatever the
                    // segmentation; with channels 1 and 2 on and channel 3 off it is 4.
                    if (this.Color1On) ret += 2;
                    if (this.Color2On) ret += 2;
                    if (this.Color3On) ret += 2;
                }
                else
                    throw new UnexpectedCaseException("Found ChemoProcDef that is neither Top nor TopBot.");

                return ret;
            }
        }

        #region IJobTypeDef Members

        /// <summary>
        /// The converter does the whole conversion; this entity only selects the ChemoProcDef
        /// overload.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
        {
            return icDbTypeConverter.ConvertChemoProcDef(this);
        }

        /// <summary>
        /// The cast needs a ChemoProcDefState and throws InvalidCastException for any other state
        /// type; the converter then writes the state's values onto this entity.
        /// </summary>
        public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter,
            int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy)
        {
            var chemotaxisStackSetProcDefState = (ChemoProcDefState)procDefState;
            icDbTypeConverter.Apply(chemotaxisStackSetProcDefState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb, this, alysJobCopy);
        }
        #endregion

        public ChemoProcDef()
        {
            this._ProcDef = default(EntityRef<ProcDef>);
            this._PhaseSegmentDef = default(EntityRef<PhaseEngDef>);
        }

        /// <summary>
        /// Changing the key after the PhaseEngDef association is loaded or assigned throws, because
        /// the key would no longer match that entity; assigning an equal value does nothing.
        /// </summary>
        [Column(Storage = "_ChemoPhaseProcDefImageChannelID", DbType = "int")]
        public int? PhaseEngDefID
        {
            get { return this._ChemoPhaseProcDefImageChannelID; }
            set
            {
                if (this._ChemoPhaseProcDefImageChannelID != value)
                {
                    if (this._PhaseSegmentDef.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    this.SendPropertyChanging();
                    this._ChemoPhaseProcDefImageChannelID = value;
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
        /// most one ChemoProcDef row.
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
        /// This setting and the two phase settings below are nullable and store NULL when unset;
        /// they raise events only on a real change, including a change from null to a value.
        /// </summary>
        [Column(Storage = "_PoreSizeAdjustment_pixels", DbType = "int ")]
        public int? PoreSizeAdjustment_pixels
        {
            get { return this._PoreSizeAdjustment_pixels; }
            set
            {
                if (this._PoreSizeAdjustment_pixels != value)
                {
                    this.SendPropertyChanging();
                    this._PoreSizeAdjustment_pixels = value;
                    this.SendPropertyChanged("PoreSizeAdjustment_pixels");
                }
            }
        }

        [Column(Storage = "_PhaseThreshold1", DbType = "int")]
        public int? PhaseThreshold1
        {
            get { return this._PhaseThreshold1; }
            set
            {
                if (this._PhaseThreshold1 != value)
                {
                    this.SendPropertyChanging();
                    this._PhaseThreshold1 = value;
                    this.SendPropertyChanged("PhaseThreshold1");
                }
            }
        }

        /// <summary>
        /// The Column attribute gives no Name, so the column name comes from this property's name
        /// and not from the storage field _PhaseThreshold2.
        /// </summary>
        [Column(Storage = "_PhaseThreshold2", DbType = "int")]
        public int? PhaseHysteresisFactor
        {
            get { return this._PhaseThreshold2; }
            set
            {
                if (this._PhaseThreshold2 != value)
                {
                    this.SendPropertyChanging();
                    this._PhaseThreshold2 = value;
                    this.SendPropertyChanged("PhaseHysteresisFactor");
                }
            }
        }

        /// <summary>
        /// The setter still runs for an unchanged value if the reference was never loaded or
        /// assigned. It clears the old ProcDef's ChemoProcDefs back reference, which holds a single
        /// entity, sets the new one to this entity, and copies its ProcDefID, or resets the key to
        /// 0 when the value is null.
        /// </summary>
        [Association(Name = "ProcDef_ChemoProcDef", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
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
                        previousValue.ChemoProcDefs = null;
                    }
                    this._ProcDef.Entity = value;
                    if (value != null)
                    {
                        value.ChemoProcDefs = this;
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

        /// <summary>
        /// Unlike the ProcDef link, the PhaseEngDef side holds a collection, so the setter removes
        /// this entity from the old PhaseEngDef's ChemoProcDefs and adds it to the new one. It then
        /// copies the key, or sets it to null when the value is null.
        /// </summary>
        [Association(Name = "PhaseEngDef_ChemoProcDef", Storage = "_PhaseSegmentDef", ThisKey = "PhaseEngDefID", OtherKey = "PhaseEngDefID", IsForeignKey = true)]
        public PhaseEngDef PhaseEngDef
        {
            get { return this._PhaseSegmentDef.Entity; }
            set
            {
                PhaseEngDef previousValue = this._PhaseSegmentDef.Entity;
                if (previousValue != value || !this._PhaseSegmentDef.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._PhaseSegmentDef.Entity = null;
                        previousValue.ChemoProcDefs.Remove(this);
                    }
                    this._PhaseSegmentDef.Entity = value;
                    if (value != null)
                    {
                        value.ChemoProcDefs.Add(this);
                        this._ChemoPhaseProcDefImageChannelID = value.PhaseEngDefID;
                    }
                    else
                    {
                        this._ChemoPhaseProcDefImageChannelID = default(int?);
                    }
                    this.SendPropertyChanged("PhaseEngDef");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised before each field write so a listener can capture the old value, using the shared
        /// args that name no property.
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
