/*
 * Maps one row of the SphProcDefs table for LINQ to SQL, as an extension of a ProcDef row that
 * shares its ProcDefID key and can point at a SphBrightFieldEngDef row. Colour settings are not
 * stored here. The colour flags, engine definitions and ids are read through the linked ProcDef,
 * and the BackSub checks built on them decide how many image histograms a task is expected to
 * produce. Moving to and from a ProcDefState is handed to an IncuCyteDbTypeConverter. The mapped
 * setters raise PropertyChanging before and PropertyChanged after a real change, and the
 * association setters keep the linked objects and the key fields in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [Table(Name = "SphProcDefs")]
    public class SphProcDef : IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for the primary key, which is also the key of the linked ProcDef; the
        /// ProcDef setter overwrites it whenever a ProcDef is assigned.
        /// </summary>
        private int _ProcDefID;
        private int _ProcessingKeepoutBiased_pixels;
        /// <summary>
        /// Null when no SphBrightFieldEngDef is linked, and PhaseOn reads exactly that.
        /// </summary>
        private int? _SphBrightFieldEngDefID;
        /// <summary>
        /// HasLoadedOrAssignedValue on these references decides whether the matching key may still
        /// be set directly.
        /// </summary>
        private EntityRef<ProcDef> _ProcDef;
        private EntityRef<SphBrightFieldEngDef> _SphBrightFieldEngDef;

        /// <summary>
        /// True only when colour 1 is on and its segmentation engine definition does BackSub; the
        /// &amp;&amp; stops the engine definition being read when Color1On is false, and colours 2
        /// and 3 below follow the same rule.
        /// </summary>
        public bool AnalyzesColor1WithBackSub
        {
            get { return Color1On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color1EngDef.ColorSegmentationEngDef); }
        }

        public bool AnalyzesColor2WithBackSub
        {
            get { return Color2On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color2EngDef.ColorSegmentationEngDef); }
        }

        public bool AnalyzesColor3WithBackSub
        {
            get { return Color3On && PartialTypesUtils.SegmentationTypeDoesBackSub(Color3EngDef.ColorSegmentationEngDef); }
        }

		/// <summary>
		/// With one colour using BackSub the count is 1, so this is true; with none it is 0 and
		/// false.
		/// </summary>
		public bool HasHistograms
		{
			get { return ExpectedImageHistogramsPerTask > 0; }
		}

		/// <summary>
		/// Counts colours 1, 2 and 3 only when each is analysed with BackSub, so the result is 0 to
		/// 3. For example, colour 1 with it and colour 2 without gives 1.
		/// </summary>
		public int ExpectedImageHistogramsPerTask
		{
			get
			{
				int ret = 0;

				if (AnalyzesColor1WithBackSub)	++ret;
				if (AnalyzesColor2WithBackSub)	++ret;
				if (AnalyzesColor3WithBackSub)	++ret;

				return ret;
			}
		}

        /// <summary>
        /// Phase counts as on exactly when a bright field engine definition id is set, so 5 gives
        /// true and null gives false; PhaseEngDefID returns that same id.
        /// </summary>
        public bool PhaseOn
        {
            get { return SphBrightFieldEngDefID != null; }
        }

        public int? PhaseEngDefID
        {
            get { return this.SphBrightFieldEngDefID; }
        }



        /// <summary>
        /// Through the ?. operator each colour member below gives false or null, rather than
        /// throwing, when ProcDef is null.
        /// </summary>
        public bool Color1On
        {
            get { return this.ProcDef?.Color1EngDefID != null; }
        }

        public bool Color2On
        {
            get { return this.ProcDef?.Color2EngDefID != null; }
        }

        public bool Color3On
        {
            get { return this.ProcDef?.Color3EngDefID != null; }
        }



        public ColorEngDef Color1EngDef
        {
            get { return this.ProcDef?.Color1EngDef; }
        }

        public ColorEngDef Color2EngDef
        {
            get { return this.ProcDef?.Color2EngDef; }
        }

        public ColorEngDef Color3EngDef
        {
            get { return this.ProcDef?.Color3EngDef; }
        }



        public int? Color1EngDefID
        {
            get { return this.ProcDef?.Color1EngDefID; }
        }

        public int? Color2EngDefID
        {
            get { return this.ProcDef?.Color2EngDefID; }
        }

        public int? Color3EngDefID
        {
            get { return this.ProcDef?.Color3EngDefID; }
        }



        /// <summary>
        /// Unlike the colour members above, this reads ProcDef without ?., so a ProcDef must be
        /// linked.
        /// </summary>
        public IEnumerable<int?> ColorEngDefIDs
        {
            get { return ProcDef.ColorEngDefIDs; }
        }



        /// <summary>
        /// The converter's Sph-specific method builds the state, so the caller does not choose the
        /// conversion itself.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
        {
            return icDbTypeConverter.ConvertSphProcDef(this);
        }



        //Populates entity from procDefState
        public void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy)
        {
            // The cast throws InvalidCastException when the state is not a SphProcDefState, so
            // this entity must be paired with the matching state type.
            SphProcDefState sphProcDefState = (SphProcDefState)procDefState;
            // The converter writes the state's values into this entity; as the parameter name
            // says, the creator id is passed as null for an update.
            icDbTypeConverter.Apply(sphProcDefState, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, phaseModelID_icdb, this, alysJobCopy);
        }

        /// <summary>
        /// Both references start empty, so HasLoadedOrAssignedValue is false and the key setters
        /// accept values until an entity is linked or loaded.
        /// </summary>
        public SphProcDef()
        {
            this._ProcDef = default(EntityRef<ProcDef>);
            this._SphBrightFieldEngDef = default(EntityRef<SphBrightFieldEngDef>);
        }

        [Column(Storage = "_ProcDefID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ProcDefID
        {
            get
            {
                return this._ProcDefID;
            }
            set
            {
                if ((this._ProcDefID != value))
                {
                    // Once a ProcDef has been loaded or assigned, the key may only change through
                    // the ProcDef property, which keeps the key and the linked object in
                    // agreement.
                    if (this._ProcDef.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Changing is raised before the write, so a listener still sees the old value,
                    // and Changed is raised after it.
                    this.SendPropertyChanging();
                    this._ProcDefID = value;
                    this.SendPropertyChanged("ProcDefID");
                }
            }
        }

        [Column(Storage = "_ProcessingKeepoutBiased_pixels", DbType = "int NOT NULL")]
        public int ProcessingKeepoutBiased_pixels
        {
            get
            {
                return this._ProcessingKeepoutBiased_pixels;
            }
            set
            {
                if ((this._ProcessingKeepoutBiased_pixels != value))
                {
                    this.SendPropertyChanging();
                    this._ProcessingKeepoutBiased_pixels = value;
                    this.SendPropertyChanged("ProcessingKeepoutBiased_pixels");
                }
            }
        }

        [Column(Storage = "_SphBrightFieldEngDefID", DbType = "Int NULL")]
        public int? SphBrightFieldEngDefID
        {
            get
            {
                return this._SphBrightFieldEngDefID;
            }
            set
            {
                if ((this._SphBrightFieldEngDefID != value))
                {
                    if (this._SphBrightFieldEngDef.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SphBrightFieldEngDefID = value;
                    this.SendPropertyChanged("SphBrightFieldEngDefID");
                }
            }
        }

        [Association(Name = "ProcDef_SphProcDef", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
        public ProcDef ProcDef
        {
            get
            {
                return this._ProcDef.Entity;
            }
            set
            {
                ProcDef previousValue = this._ProcDef.Entity;
                // The second test lets the first assignment run even when it repeats the current
                // value, such as null on a new entity, so the reference becomes marked as
                // assigned.
                if (((previousValue != value)
                            || (this._ProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old ProcDef is unlinked on both sides first, including its
                        // SphProcDefs back-reference.
                        this._ProcDef.Entity = null;
                        previousValue.SphProcDefs = null;
                    }
                    this._ProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.SphProcDefs = this;
                        // The new parent's key goes straight into the field, bypassing the
                        // ProcDefID setter and its exception.
                        this._ProcDefID = value.ProcDefID;
                    }
                    else
                    {
                        // Without a parent the key falls back to 0.
                        this._ProcDefID = default(int);
                    }
                    this.SendPropertyChanged("ProcDef");
                }
            }
        }

        [Association(Name = "SphBrightFieldEngDef_SphProcDef", Storage = "_SphBrightFieldEngDef", ThisKey = "SphBrightFieldEngDefID", OtherKey = "SphBrightFieldEngDefID", IsForeignKey = true)]
        public SphBrightFieldEngDef SphBrightFieldEngDef
        {
            get
            {
                return this._SphBrightFieldEngDef.Entity;
            }
            set
            {
                // Same protocol as ProcDef: unlink the old engine definition, link the new one
                // through its SphProcDef back-reference, then copy its key.
                SphBrightFieldEngDef previousValue = this._SphBrightFieldEngDef.Entity;
                if (((previousValue != value)
                            || (this._SphBrightFieldEngDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SphBrightFieldEngDef.Entity = null;
                        previousValue.SphProcDef = null;
                    }
                    this._SphBrightFieldEngDef.Entity = value;
                    if ((value != null))
                    {
                        value.SphProcDef = this;
                        this._SphBrightFieldEngDefID = value.SphBrightFieldEngDefID;
                    }
                    else
                    {
                        // Unlinking sets the key to null, so PhaseOn turns false.
                        this._SphBrightFieldEngDefID = default(int?);
                    }
                    this.SendPropertyChanged("SphBrightFieldEngDef");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Every changing event shares one static argument with an empty property name, so
                // listeners cannot tell which property is about to change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
