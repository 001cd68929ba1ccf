namespace Solletra.IncuCyte.Server.DomainModel
{
    using System;
    using System.Text;
    using Solletra.IncuCyte.DomainModel;
    using Solletra.Validation;

    /// <summary>
    /// Class Experiment - Represents one experiment
    /// </summary>
    public class Experiment
    {
        #region Data
        /// <summary>
        /// Length and range limits checked by the property setters below; a value outside them
        /// makes the setter throw and leaves the old value in place.
        /// </summary>
        public const int NameMaxLength = 50;
        public const int UserNameMaxLength = 50;
        public const int AnnotationMaxLength = 3500;
        public const int CellTypeMaxLength = 50;
        public const int PassageMaxValue = 9999;
        public const int PassageMinValue = 1;

        string name;
        string userName;
        string annotation;
        /// <summary>
        /// Starts at 1 so a new experiment already satisfies the PassageMinValue check.
        /// </summary>
        int passage = 1;
        string cellType;

        private PrimitiveTypeValidator _fieldValidator = new PrimitiveTypeValidator();
        
        /// <summary>
        /// Invalid ExperimentID value
        /// </summary>
        public const int InvalidID = -1;
        #endregion Data

        #region Construction
        public Experiment()
            : this(InvalidID)
        {
        }

        /// <summary>
        /// An ID of InvalidID marks an experiment not yet stored; IgnoreUpdate reads any negative
        /// ID that way.
        /// </summary>
        public Experiment(int experimentID)
        {
            ExperimentID = experimentID;
        }

        #endregion Construction

       #region Properties

        private PrimitiveTypeValidator FieldValidator
        {
            get { return _fieldValidator; }
        }

        /// <summary>
        /// Unique experiment ID.
        /// </summary>
        public int ExperimentID
        {
            get;
            set; //LinqToSql requires getter and setter to be public
        }

        /// <summary>
        /// Experiment type
        /// </summary>
        public ExperimentTypeCode ExperimentType
        {
            get;
            set;
        }

        /// <summary>
        /// Name of this experiment.
        /// Must not exceed NameMaxLength characters.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                // Null is stored as an empty string, so Name never reads back null once it has
                // been set.
                if (value != null)
                {
                    FieldValidator.AssertMaxLength(value, Experiment.NameMaxLength, "Name"); // throw out of bounds Ex on error
                    name = value;
                }
                else
                {
                    name = string.Empty;
                }
            }
        }

        /// <summary>
        /// Name of user who was logged onto the system when vessel was scanned.
        /// Must not exceed UserNameMaxLength characters.
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set
            {
                // Unlike the other string setters, null is passed to the validator as is, so
                // whether null is accepted depends on AssertMaxLength.
                FieldValidator.AssertMaxLength(value, Experiment.UserNameMaxLength, "UserName"); // throw out of bounds Ex on error
                userName = value;
            }
        }

        /// <summary>
        /// User defined description of this experiment.
        /// Must not exceed AnnotationMaxLength characters.
        /// </summary>
        public string Annotation
        {
            get { return annotation; }
            set
            {
                if (value != null)
                {
                    FieldValidator.AssertMaxLength(value, Experiment.AnnotationMaxLength, "Annotation"); // throw out of bounds Ex on error
                    annotation = value;
                }
                else {
                    annotation = string.Empty;
                }
            }
        }

        /// <summary>
        /// The type of cell being analyzed.
        /// Must not exceed CellTypeMaxLength characters.
        /// </summary>
        public string CellType
        {
            get { return cellType; }
            set
            {
                if (value != null)
                {
                    FieldValidator.AssertMaxLength(value, Experiment.CellTypeMaxLength, "CellType"); // throw out of bounds Ex on error
                    cellType = value;
                }
                else
                {
                    cellType = string.Empty;
                }
            }
        }

        /// <summary>
        /// The number of times the cell has been repetitively sub cultured since its initial isolation.
        /// Must be in the range [PassageMinValue, PassageMaxValue].
        /// </summary>
        public int Passage
        {
            get { return passage; }
            set
            {
                // Both limits are checked before the assignment, so a rejected value never reaches
                // the field; 0 and 10000 both throw.
                FieldValidator.AssertMaxValue(value, Experiment.PassageMaxValue, "Passage"); // throw out of bounds Ex on error
                FieldValidator.AssertMinValue(value, Experiment.PassageMinValue, "Passage"); // throw out of bounds Ex on error
                passage = value;
            }
        }
        /// <summary>
        /// Width of anticipated phase scan window in image pixels at the given
        /// scan resolution.
        /// </summary>
        public Int16? PhaseWidth_pixels { get; set; }

        /// <summary>
        /// Height of anticipated phase scan window in image pixels at the given
        /// scan resolution.
        /// </summary>
        public Int16? PhaseHeight_pixels { get; set; }

        /// <summary>
        /// Image scaling factor of anticipated phase scan in microns per pixel.
        /// </summary>
        public float? PhaseMpp { get; set; }

        /// <summary>
        /// Primary key into tblValidBackgroundLevel table. Background should be "Fixed" for
        /// any IncuCyte Z experiments.
        /// </summary>
        public Int32? Color1BackgroundLevelID { get; set; }

        /// <summary>
        /// Primary key into tblValidBackgroundLevelType table. But "Fixed" is
        /// guaranteed to be type 0: [None, Fixed, Auto], all IncuCyte Z experiments
        /// use "Fixed".
        /// </summary>
        public Int32? Color1BackgroundLevelTypeID { get; set; }

        /// <summary>
        /// Value of offset background for color 1
        /// </summary>
        public Int32? Color1BackgroundLevelValue { get; set; }

		public Int32? Color1AcquisitionTime { get; set; }
		/// <summary>
        /// Width of anticipated color 1 scan window in image pixels at the given
        /// scan resolution.
        /// </summary>
        public Int16? Color1Width_pixels { get; set; }

        /// <summary>
        /// Height of anticipated color 1 scan window in image pixels at the given
        /// scan resolution.
        /// </summary>
        public Int16? Color1Height_pixels { get; set; }

        /// <summary>
        /// Image scaling factor of anticipated color 1 scan in microns per pixel.
        /// </summary>
        public float? Color1Mpp { get; set; }

        /// <summary>
        /// Primary key into tblValidBackgroundLevel table. Background should be "Fixed" for
        /// any IncuCyte Z experiments.
        /// </summary>
        public Int32? Color2BackgroundLevelID { get; set; }

        /// <summary>
        /// Primary key into tblValidBackgroundLevelType table. But "Fixed" is
        /// guaranteed to be type 0: [None, Fixed, Auto], all IncuCyte Z experiments
        /// use "Fixed".
        /// </summary>
        public Int32? Color2BackgroundLevelTypeID { get; set; }

        /// <summary>
        /// Value of offset background for color 2
        /// </summary>
        public Int32? Color2BackgroundLevelValue { get; set; }

		public Int32? Color2AcquisitionTime { get; set; }
        /// <summary>
        /// Width of anticipated color 2 scan window in image pixels at the given
        /// scan resolution.
        /// </summary>
        public Int16? Color2Width_pixels { get; set; }

        /// <summary>
        /// Height of anticipated color 2 scan window in image pixels at the given
        /// scan resolution.
        /// </summary>
        public Int16? Color2Height_pixels { get; set; }

        /// <summary>
        /// Image scaling factor of anticipated color 2 scan in microns per pixel.
        /// </summary>
        public float? Color2Mpp { get; set; }


		/// <summary>
		/// Is this an widemode experiment? If true then image scanning is single pass over
		/// progressive sectors.
        /// </summary>
        public bool WideMode { get; set; }

        /// <summary>
        /// Database ID for plate map, valid only for plate vessel type with plate
        /// map present.
        /// If null, then no plate map. If not null then the ID is valid genuine database row ID.
        /// </summary>
        public int? PlateMapID { get; set; }

        /// <summary>
        /// Md5 hash of plate map. Valid only if PlateMapID is not null,
        /// or PlateMapID is null but old experiment has applied markings semantics.
        /// Database sets this, not application.
        /// </summary>
        public string PlateMapHash { get; set; }

        /// <summary>
        /// Long form debug description.
        /// </summary>
        public string DebugDescription
        {
            get
            {
                var sb = new StringBuilder();
                // Shares one formatter with callers that build a longer description into their own
                // StringBuilder.
                this.AppendDebugDescription(sb);
                return sb.ToString();
            }
        }
        #endregion Properties

        public void AppendDebugDescription(StringBuilder sb)
        {
            // Nullable values that are null are formatted as empty text, so an unset PhaseMpp
            // shows as "PMpp=".
            sb.AppendFormat("Name={0} User={1} Notes={2} CellType={3} Passage={4} PWidth_pix={5} PHeight_pix={6} PMpp={7} C1Width_pix={8} C1Height_pix={9} C1Mpp={10} C2Width_pix={11} C2Height_pix={12} C2Mpp={13} WideMode={14} PlateMap[ID={15},hash={16}]",
                  Name, UserName, Annotation, CellType, Passage,
                  PhaseWidth_pixels, PhaseHeight_pixels, PhaseMpp,
                  Color1Width_pixels, Color1Height_pixels, Color1Mpp,
                  Color2Width_pixels, Color2Height_pixels, Color2Mpp,
                  WideMode, PlateMapID, PlateMapHash);
        }

        /// <summary>
        /// true means ignore updates to data modified by this user; go ahead with update
        /// if false.
        /// </summary>
        public bool IgnoreUpdate
        {
            // Any negative ID, not only InvalidID, counts as unsaved.
            get { return (ExperimentID < 0); }
        }

        //reset the experiment to default one. prepare for the new read barcode scan
        public void ScanOnDemandReset()
        {
            // The ID is reset first so the record is treated as unsaved even if a later setter
            // throws.
            ExperimentID = InvalidID; //the new scan will soon start with new experimentID
            Name = "";
            CellType = "";
            // Passage goes through its setter; 1 is the lowest value it accepts.
            Passage = 1;
            Annotation = "";
            // The other fields, such as UserName and the channel settings, are left as they were.
            PlateMapID = null;
        }
    }
}
