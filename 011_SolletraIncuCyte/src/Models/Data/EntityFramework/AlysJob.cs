/*
 * Maps one row of the AlysJobs table to a LINQ to SQL entity, with column properties, child
 * collections and parent references. It also adds helpers that read and write per-channel settings
 * kept in related AlysJobColor rows. Channel flags, names and background image sizes all go
 * through GetAlysJobColor, which finds the row for a channel code; the setters either update that
 * row or add a new one to AlysJobColors, so each call creates at most one row. Each column and
 * parent-reference setter raises PropertyChanging before it writes and PropertyChanged after,
 * which is how LINQ to SQL change tracking learns the entity is dirty. The collection attach and
 * detach callbacks and the parent-reference setters keep both ends of each relationship and the
 * foreign key fields in step.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;

    /// <summary>
    /// Column properties below name their backing fields through Storage, so LINQ to SQL reads and
    /// writes those fields directly when it materialises a row, without running the setters or
    /// raising their events.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "AlysJobs")]
    public class AlysJob : IncuCyteDbEntityBase, global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed for every PropertyChanging
        /// event, so listeners learn only that this entity is about to change, not which property;
        /// no new event args are allocated per change.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the AlysJobID key; on a new entity it stays 0 until the database
        /// generates the identity value on insert.
        /// </summary>
        private int _JobID;

        /// <summary>
        /// Foreign key to Vessel; the Vessel setter overwrites it with the assigned vessel's key,
        /// or with 0 when the vessel is cleared.
        /// </summary>
        private int _VesselID;

        private int _JobTypeID;

        private string _JobName;

        /// <summary>
        /// Foreign key to User, written by both the UserID setter and the User reference setter.
        /// </summary>
        private int _UserID;

        private System.DateTime _CreatedAt;

        /// <summary>
        /// Nullable, so a job can exist with no completion time stored.
        /// </summary>
        private System.Nullable<System.DateTime> _CompletedAt;

        private int _JobStatusID;

        private string _Notes;

        private bool _IsOpenEnded;

        /// <summary>
        /// A value here is what makes IsDeleted true.
        /// </summary>
        private System.Nullable<System.DateTime> _DeletedAt;

        private bool _PhaseData;

        private int _JobVersionID;

        /// <summary>
        /// ProcDefID and DataLocationID below follow the same pairing with their EntityRef fields
        /// as VesselID and UserID.
        /// </summary>
        private int _ProcDefID;

        private int _DataLocationID;

        private System.Nullable<System.DateTime> _DeleteBeginAt;

        /// <summary>
        /// Nullable key to a parent AlysJob; null means the job has no parent and is what the
        /// AlysJob1 setter writes when the parent is cleared.
        /// </summary>
        private System.Nullable<int> _ParentAlysJobID;

        /// <summary>
        /// Child collections; the constructor creates each with attach and detach callbacks, and
        /// the public properties only ever hand out these instances.
        /// </summary>
        private EntitySet<AlysJobScanDateTime> _JobScanDateTimes;

        private EntitySet<AlysJobSwell> _JobSwells;

        private EntitySet<AlysJobSwellSite> _JobSwellSites;

        private EntitySet<AlysJob> _AlysJobs;

        private EntitySet<AlysJobUnmix> _AlysJobUnmixes;

        private EntitySet<AlysJobColor> _AlysJobColors;

        private EntitySet<AlysJobProcessingModels> _AlysJobProcessingModels;

        /// <summary>
        /// Single references to parent rows; while one holds no loaded or assigned value, the
        /// matching ID property may still be set directly.
        /// </summary>
        private EntityRef<User> _User;

        private EntityRef<Vessel> _Vessel;

        private EntityRef<ProcDef> _ProcDef;

        private EntityRef<DataLocation> _DataLocation;

        /// <summary>
        /// Reference to the parent job named by _ParentAlysJobID; it is the inverse side of the
        /// _AlysJobs collection.
        /// </summary>
        private EntityRef<AlysJob> _AlysJob1;

        /// <summary>
        /// The ImageChannelsCount 
        /// one, two, three, four or some other value, see the Vessel class reference documentation for a possible list of vessels
        /// and an indication of correspondence between vessel and number of image channel counts
        /// </summary>
        public int ImageChannelsCount
        {
            get
            {
                // Returns 0 instead of throwing when no vessel is loaded or assigned; otherwise
                // the count comes straight from the vessel.
                if (this.Vessel == null)
                {
                    return 0;
                }

                return Vessel.ChannelCount;
            }
        }

        /// <summary>
        /// The IsDeleted
        /// true if there is a date/time value in the DeletedAt property
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                // Only DeletedAt is consulted, so a job with only DeleteBeginAt set still reports
                // false.
                return this.DeletedAt.HasValue;
            }
        }

        public bool HasC1BackgroundImage
        {
            get
            {
                // True only when a C1 color row exists and both of its stored dimensions are
                // greater than zero.
                return HasBackgroundImage(C1BgImage_Width_pixels, C1BgImage_Height_pixels);
            }
        }

        public ImageSizePixelsState GetC1BackgroundImageSize()
        {
            // Passes the nullable dimensions as read, including nulls when there is no C1 row; how
            // those are handled is left to ImageSizePixelsState.Create.
            return ImageSizePixelsState.Create(C1BgImage_Width_pixels, C1BgImage_Height_pixels);
        }

        public bool HasC2BackgroundImage
        {
            get
            {
                // Same test as HasC1BackgroundImage but against the C2 color row.
                return HasBackgroundImage(C2BgImage_Width_pixels, C2BgImage_Height_pixels);
            }
        }

        public ImageSizePixelsState GetC2BackgroundImageSize()
        {
            return ImageSizePixelsState.Create(C2BgImage_Width_pixels, C2BgImage_Height_pixels);
        }

        private bool HasBackgroundImage(int? w, int? h)
        {
            // Null counts as 0 and both values must be strictly positive: width 512 and height 384
            // gives true, while width 512 with height null or 0 gives false.
            return w.GetValueOrDefault() > 0 && h.GetValueOrDefault() > 0;
        }

        public int? C1BgImage_Width_pixels
        {
            get
            {
                // Null when no color row exists for channel C1, or when that row stores no width.
                return this.GetAlysJobColor(ColorChannelTypeC1)?.BackgroundImage_Width_pixels;
            }
        }

        public int? C1BgImage_Height_pixels
        {
            get
            {
                return this.GetAlysJobColor(ColorChannelTypeC1)?.BackgroundImage_Height_pixels;
            }
        }

        public int? C2BgImage_Width_pixels
        {
            get
            {
                // The C2 dimension getters read a different row through the same lookup, so C1 and
                // C2 sizes never share storage.
                return this.GetAlysJobColor(ColorChannelTypeC2)?.BackgroundImage_Width_pixels;
            }
        }

        public int? C2BgImage_Height_pixels
        {
            get
            {
                return this.GetAlysJobColor(ColorChannelTypeC2)?.BackgroundImage_Height_pixels;
            }
        }

        /// <summary>
        /// Updates the dimensions of the channel's existing color row in place; passing null stores
        /// null, which HasBackgroundImage then treats as no image.
        /// </summary>
        public void SetBackgroundImageDimensions(ColorChannelTypeCode code, int? width, int? height)
        {
            var backgroundImage = this.GetAlysJobColor(code);

            if (backgroundImage != null)
            {
                backgroundImage.BackgroundImage_Width_pixels = width;
                backgroundImage.BackgroundImage_Height_pixels = height;
                return;
            }

            // When no row exists for the channel, a new one is built with IsOn false and no name,
            // so recording a background size never switches a channel on.
            var newBackgroundImage = new AlysJobColor
            {
                AlysJobID = this.AlysJobID,
                ColorChannelTypeID = this.ToColorChannelTypeCodeValue(code),
                IsOn = false,
                BackgroundImage_Width_pixels = width,
                BackgroundImage_Height_pixels = height
            };
            this.AlysJobColors.Add(newBackgroundImage);
        }

        private int ToColorChannelTypeCodeValue(ColorChannelTypeCode val)
        {
            // The same conversion is used for lookups and for new rows, so a row created for a
            // code is found by later lookups for that code.
            return val.ToValue();
        }

        public bool Color1On
        {
            get
            {
                // False when no color row exists for channel C1, so reading the flag never creates
                // a row.
                return this.GetAlysJobColor(ColorChannelTypeC1)?.IsOn ?? false;
            }
            set
            {
                // The value is a bool, so the bool overload runs and a missing row is created with
                // the name unset.
                this.SetAlysJobColor(ColorChannelTypeC1, value);
            }
        }

        public bool Color2On
        {
            get
            {
                return this.GetAlysJobColor(ColorChannelTypeC2)?.IsOn ?? false;
            }
            set
            {
                this.SetAlysJobColor(ColorChannelTypeC2, value);
            }
        }

        public bool Color3On
        {
            get
            {
                return this.GetAlysJobColor(ColorChannelTypeC3)?.IsOn ?? false;
            }
            set
            {
                this.SetAlysJobColor(ColorChannelTypeC3, value);
            }
        }

        public string Color1Name
        {
            get
            {
                // Null when the channel has no color row.
                return this.GetAlysJobColor(ColorChannelTypeC1)?.Name;
            }

            set
            {
                // The value is a string, so the string overload runs and a missing row is created
                // with IsOn false.
                this.SetAlysJobColor(ColorChannelTypeC1, value);
            }
        }

        public string Color2Name
        {
            get
            {
                return this.GetAlysJobColor(ColorChannelTypeC2)?.Name;
            }
            set
            {
                this.SetAlysJobColor(ColorChannelTypeC2, value);
            }
        }

        public string Color3Name
        {
            get
            {
                return this.GetAlysJobColor(ColorChannelTypeC3)?.Name;
            }
            set
            {
                this.SetAlysJobColor(ColorChannelTypeC3, value);
            }
        }

        private AlysJobColor GetAlysJobColor(ColorChannelTypeCode code)
        {
            // Scans AlysJobColors in memory, which may load the set first, and returns the first
            // row whose type ID matches, or null; if several rows share one channel, only the
            // first is ever read or updated.
            var ajc = this.AlysJobColors.Where(x => x.ColorChannelTypeID == ToColorChannelTypeCodeValue(code)).FirstOrDefault();
            return ajc;
        }

        /// <summary>
        /// The flag call runs first and adds a row if none exists; the name call then finds that
        /// row through GetAlysJobColor, so the pair adds at most one row per channel.
        /// </summary>
        public void SetAlysJobColor(ColorChannelTypeCode code, bool isOn, string name)
        {
            this.SetAlysJobColor(code, isOn);
            this.SetAlysJobColor(code, name);
        }

        private void SetAlysJobColor(ColorChannelTypeCode code, string name)
        {
            // Looks the row up again rather than caching it, so rows added by earlier calls on
            // this job are seen.
            var ajc = this.GetAlysJobColor(code);

            if (ajc != null)
            {
                ajc.Name = name;
                return;
            }

            // A row created here starts with IsOn false even if the caller means to switch the
            // channel on afterwards.
            var newajc = new AlysJobColor
            {
                AlysJobID = this.AlysJobID,
                ColorChannelTypeID = this.ToColorChannelTypeCodeValue(code),
                IsOn = false,
                Name = name
            };
            this.AlysJobColors.Add(newajc);
        }

        private void SetAlysJobColor(ColorChannelTypeCode code, bool isOn)
        {
            var ajc = this.GetAlysJobColor(code);

            // An existing row keeps its name and dimensions; only the flag changes.
            if (ajc != null)
            {
                ajc.IsOn = isOn;
                return;
            }

            // The new row takes the requested flag; Name and the dimensions stay unset.
            var newajc = new AlysJobColor
            {
                AlysJobID = this.AlysJobID,
                ColorChannelTypeID = this.ToColorChannelTypeCodeValue(code),
                IsOn = isOn
                /* name is set later*/
            };
            this.AlysJobColors.Add(newajc);
        }

        /// <summary>
        /// Ranges from 0 to 2, and channel C3 is never counted; for example, a C1 row sized 512 by
        /// 384 with no C2 row gives 1.
        /// </summary>
        public int BackgroundImageCount
        {
            get
            {
                int count = 0;

                if (this.HasC1BackgroundImage)
                {
                    count++;
                }

                if (this.HasC2BackgroundImage)
                {
                    count++;
                }

                return count;
            }
        }

        /// <summary>
        /// Each EntitySet gets callbacks that run when an item is added or removed, so adding to a
        /// collection sets the child's reference back to this job.
        /// </summary>
        public AlysJob()
        {
            this._JobScanDateTimes = new EntitySet<AlysJobScanDateTime>(new Action<AlysJobScanDateTime>(this.attach_JobScanDateTimes), new Action<AlysJobScanDateTime>(this.detach_JobScanDateTimes));
            this._JobSwells = new EntitySet<AlysJobSwell>(new Action<AlysJobSwell>(this.attach_JobSwells), new Action<AlysJobSwell>(this.detach_JobSwells));
            this._JobSwellSites = new EntitySet<AlysJobSwellSite>(new Action<AlysJobSwellSite>(this.attach_JobSwellSites), new Action<AlysJobSwellSite>(this.detach_JobSwellSites));
            this._AlysJobs = new EntitySet<AlysJob>(new Action<AlysJob>(this.attach_AlysJobs), new Action<AlysJob>(this.detach_AlysJobs));
            this._AlysJobUnmixes = new EntitySet<AlysJobUnmix>(new Action<AlysJobUnmix>(this.attach_AlysJobUnmixes), new Action<AlysJobUnmix>(this.detach_AlysJobUnmixes));
            this._AlysJobColors = new EntitySet<AlysJobColor>(new Action<AlysJobColor>(this.attach_AlysJobColors), new Action<AlysJobColor>(this.detach_AlysJobColors));
            this._AlysJobProcessingModels = new EntitySet<AlysJobProcessingModels>(new Action<AlysJobProcessingModels>(this.attach_AlysJobProcessingModels), new Action<AlysJobProcessingModels>(this.detach_AlysJobProcessingModels));
            // A default EntityRef holds no entity and reports no loaded or assigned value, so the
            // ID setters accept direct changes until a reference is set or loaded.
            this._User = default(EntityRef<User>);
            this._Vessel = default(EntityRef<Vessel>);
            this._ProcDef = default(EntityRef<ProcDef>);
            this._DataLocation = default(EntityRef<DataLocation>);
            this._AlysJob1 = default(EntityRef<AlysJob>);
        }

        /// <summary>
        /// Identity primary key: IsDbGenerated means the database supplies it, and
        /// AutoSync.OnInsert copies the generated value back into _JobID after the insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int AlysJobID
        {
            get
            {
                return this._JobID;
            }
            set
            {
                // Equal values raise no events, so assigning the current value does not mark the
                // entity as changed.
                if ((this._JobID != value))
                {
                    this.SendPropertyChanging();
                    this._JobID = value;
                    this.SendPropertyChanged("AlysJobID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VesselID", DbType = "Int NOT NULL")]
        public int VesselID
        {
            get
            {
                return this._VesselID;
            }
            set
            {
                if ((this._VesselID != value))
                {
                    // Once the Vessel reference is loaded or assigned, the raw key cannot be
                    // changed here; change the Vessel property instead, whose setter writes
                    // _VesselID directly.
                    if (this._Vessel.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._VesselID = value;
                    this.SendPropertyChanged("VesselID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobTypeID", DbType = "Int NOT NULL")]
        public int AlysJobTypeID
        {
            get
            {
                return this._JobTypeID;
            }
            set
            {
                if ((this._JobTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._JobTypeID = value;
                    this.SendPropertyChanged("AlysJobTypeID");
                }
            }
        }

        /// <summary>
        /// The DbType allows up to 100 characters and null; the length is not checked in this
        /// setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobName", DbType = "NVarChar(100) NULL")]
        public string Name
        {
            get
            {
                return this._JobName;
            }
            set
            {
                if ((this._JobName != value))
                {
                    this.SendPropertyChanging();
                    this._JobName = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserID", DbType = "Int NOT NULL")]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                if ((this._UserID != value))
                {
                    // Same rule as VesselID: after User is loaded or assigned, the key can only
                    // change through the User property.
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedAt", DbType = "DateTime NOT NULL")]
        public System.DateTime CreatedAt
        {
            get
            {
                return this._CreatedAt;
            }
            set
            {
                // DateTime is a value type, so this comparison is by value and an identical
                // timestamp raises no events.
                if ((this._CreatedAt != value))
                {
                    this.SendPropertyChanging();
                    this._CreatedAt = value;
                    this.SendPropertyChanged("CreatedAt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CompletedAt", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CompletedAt
        {
            get
            {
                return this._CompletedAt;
            }
            set
            {
                // Nullable comparison: changing between null and a value, or between two different
                // values, raises both events.
                if ((this._CompletedAt != value))
                {
                    this.SendPropertyChanging();
                    this._CompletedAt = value;
                    this.SendPropertyChanged("CompletedAt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobStatusID", DbType = "Int NOT NULL")]
        public int AlysJobStatusID
        {
            get
            {
                return this._JobStatusID;
            }
            set
            {
                if ((this._JobStatusID != value))
                {
                    this.SendPropertyChanging();
                    this._JobStatusID = value;
                    this.SendPropertyChanged("AlysJobStatusID");
                }
            }
        }

        /// <summary>
        /// The DbType allows up to 2000 characters; longer text is not checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Notes", DbType = "NVarChar(2000)")]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                if ((this._Notes != value))
                {
                    this.SendPropertyChanging();
                    this._Notes = value;
                    this.SendPropertyChanged("Notes");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsOpenEnded", DbType = "Bit NOT NULL")]
        public bool IsOpenEnded
        {
            get
            {
                return this._IsOpenEnded;
            }
            set
            {
                if ((this._IsOpenEnded != value))
                {
                    this.SendPropertyChanging();
                    this._IsOpenEnded = value;
                    this.SendPropertyChanged("IsOpenEnded");
                }
            }
        }

        /// <summary>
        /// Setting a value here is what IsDeleted reads; clearing it back to null makes IsDeleted
        /// false again.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeletedAt", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DeletedAt
        {
            get
            {
                return this._DeletedAt;
            }
            set
            {
                if ((this._DeletedAt != value))
                {
                    this.SendPropertyChanging();
                    this._DeletedAt = value;
                    this.SendPropertyChanged("DeletedAt");
                }
            }
        }

        /// <summary>
        /// Exposed as PhaseOn while the backing field is _PhaseData, and the event name raised is
        /// PhaseOn.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PhaseData", DbType = "Bit NOT NULL")]
        public bool PhaseOn
        {
            get
            {
                return this._PhaseData;
            }
            set
            {
                if ((this._PhaseData != value))
                {
                    this.SendPropertyChanging();
                    this._PhaseData = value;
                    this.SendPropertyChanged("PhaseOn");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobVersionID", DbType = "int NOT NULL")]
        public int AlysJobVersionID
        {
            get
            {
                return this._JobVersionID;
            }
            set
            {
                if ((this._JobVersionID != value))
                {
                    this.SendPropertyChanging();
                    this._JobVersionID = value;
                    this.SendPropertyChanged("AlysJobVersionID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProcDefID", DbType = "int NOT NULL")]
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
                    // Locked once ProcDef is loaded or assigned; the ProcDef setter writes
                    // _ProcDefID itself.
                    if (this._ProcDef.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ProcDefID = value;
                    this.SendPropertyChanged("ProcDefID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DataLocationID", DbType = "Int NOT NULL")]
        public int DataLocationID
        {
            get
            {
                return this._DataLocationID;
            }
            set
            {
                if ((this._DataLocationID != value))
                {
                    // Locked once DataLocation is loaded or assigned; the DataLocation setter
                    // writes _DataLocationID itself.
                    if (this._DataLocation.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._DataLocationID = value;
                    this.SendPropertyChanged("DataLocationID");
                }
            }
        }

        /// <summary>
        /// Stored separately from DeletedAt and not read by IsDeleted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DeleteBeginAt", DbType = "DateTime")]
        public System.Nullable<System.DateTime> DeleteBeginAt
        {
            get
            {
                return this._DeleteBeginAt;
            }
            set
            {
                if ((this._DeleteBeginAt != value))
                {
                    this.SendPropertyChanging();
                    this._DeleteBeginAt = value;
                    this.SendPropertyChanged("DeleteBeginAt");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ParentAlysJobID", DbType = "Int")]
        public System.Nullable<int> ParentAlysJobID
        {
            get
            {
                return this._ParentAlysJobID;
            }
            set
            {
                if ((this._ParentAlysJobID != value))
                {
                    // Locked once the AlysJob1 parent reference is loaded or assigned; the
                    // AlysJob1 setter writes _ParentAlysJobID itself.
                    if (this._AlysJob1.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentAlysJobID = value;
                    this.SendPropertyChanged("ParentAlysJobID");
                }
            }
        }

        /// <summary>
        /// Child rows are joined on AlysJobID on both sides, so they match only once this job has
        /// its generated key or are linked through the attach callback.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJobScanDateTime", Storage = "_JobScanDateTimes", ThisKey = "AlysJobID", OtherKey = "AlysJobID")]
        public EntitySet<AlysJobScanDateTime> AlysJobScanDateTimes
        {
            get
            {
                return this._JobScanDateTimes;
            }
            set
            {
                // Assign replaces the contents of the existing EntitySet instead of swapping in a
                // new one, so the attach and detach callbacks wired in the constructor stay in
                // place.
                this._JobScanDateTimes.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJobSwell", Storage = "_JobSwells", ThisKey = "AlysJobID", OtherKey = "AlysJobID")]
        public EntitySet<AlysJobSwell> AlysJobSwells
        {
            get
            {
                return this._JobSwells;
            }
            set
            {
                this._JobSwells.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJobSwellSite", Storage = "_JobSwellSites", ThisKey = "AlysJobID", OtherKey = "AlysJobID")]
        public EntitySet<AlysJobSwellSite> AlysJobSwellSites
        {
            get
            {
                return this._JobSwellSites;
            }
            set
            {
                this._JobSwellSites.Assign(value);
            }
        }

        /// <summary>
        /// Self-referencing link: it holds the jobs whose ParentAlysJobID equals this job's
        /// AlysJobID, and it shares its association name with the AlysJob1 parent reference.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJob", Storage = "_AlysJobs", ThisKey = "AlysJobID", OtherKey = "ParentAlysJobID")]
        public EntitySet<AlysJob> AlysJobs
        {
            get
            {
                return this._AlysJobs;
            }
            set
            {
                this._AlysJobs.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJobUnmix", Storage = "_AlysJobUnmixes", ThisKey = "AlysJobID", OtherKey = "AlysJobID")]
        public EntitySet<AlysJobUnmix> AlysJobUnmixes
        {
            get
            {
                return this._AlysJobUnmixes;
            }
            set
            {
                this._AlysJobUnmixes.Assign(value);
            }
        }

        /// <summary>
        /// These rows back every channel helper above; adding one runs attach_AlysJobColors.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJobColor", Storage = "_AlysJobColors", ThisKey = "AlysJobID", OtherKey = "AlysJobID")]
        public EntitySet<AlysJobColor> AlysJobColors
        {
            get
            {
                return this._AlysJobColors;
            }
            set
            {
                this._AlysJobColors.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJobProcessingModels", Storage = "_AlysJobProcessingModels", ThisKey = "AlysJobID", OtherKey = "AlysJobID")]
        public EntitySet<AlysJobProcessingModels> AlysJobProcessingModels
        {
            get
            {
                return this._AlysJobProcessingModels;
            }
            set
            {
                this._AlysJobProcessingModels.Assign(value);
            }
        }

        /// <summary>
        /// Foreign key side of the link to User, keyed by UserID on both ends.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "User_AlysJob", Storage = "_User", ThisKey = "UserID", OtherKey = "UserID", IsForeignKey = true)]
        public User User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                User previousValue = this._User.Entity;
                // Runs when the value differs or when the reference has never been loaded or
                // assigned, so assigning null to an untouched reference still records it as
                // assigned and sets UserID to 0.
                if (((previousValue != value)
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before this job is removed from the old user's
                        // collection, so any callback that re-enters this setter during that
                        // removal finds no previous value.
                        this._User.Entity = null;
                        previousValue.AlysJobs.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        // The job joins the new user's collection and takes its key, so the
                        // reference, the collection and UserID agree.
                        value.AlysJobs.Add(this);
                        this._UserID = value.UserID;
                    }
                    else
                    {
                        this._UserID = default(int);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Vessel_AlysJob", Storage = "_Vessel", ThisKey = "VesselID", OtherKey = "VesselID", IsForeignKey = true)]
        public Vessel Vessel
        {
            get
            {
                return this._Vessel.Entity;
            }
            set
            {
                // Same pattern as User; ImageChannelsCount depends on the vessel set here.
                Vessel previousValue = this._Vessel.Entity;
                if (((previousValue != value)
                            || (this._Vessel.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Vessel.Entity = null;
                        previousValue.AlysJobs.Remove(this);
                    }
                    this._Vessel.Entity = value;
                    if ((value != null))
                    {
                        value.AlysJobs.Add(this);
                        // The key is copied from the vessel at assignment; a later change to the
                        // vessel's own key is not carried back here.
                        this._VesselID = value.VesselID;
                    }
                    else
                    {
                        this._VesselID = default(int);
                    }
                    this.SendPropertyChanged("Vessel");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ProcDef_AlysJob", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
        public ProcDef ProcDef
        {
            get
            {
                return this._ProcDef.Entity;
            }
            set
            {
                // Same pattern as User, keeping ProcDefID in step with the assigned ProcDef.
                ProcDef previousValue = this._ProcDef.Entity;
                if (((previousValue != value)
                            || (this._ProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ProcDef.Entity = null;
                        previousValue.AlysJobs.Remove(this);
                    }
                    this._ProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.AlysJobs.Add(this);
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DataLocation_AlysJob", Storage = "_DataLocation", ThisKey = "DataLocationID", OtherKey = "DataLocationID", IsForeignKey = true)]
        public DataLocation DataLocation
        {
            get
            {
                return this._DataLocation.Entity;
            }
            set
            {
                // Same pattern as User, keeping DataLocationID in step with the assigned
                // DataLocation.
                DataLocation previousValue = this._DataLocation.Entity;
                if (((previousValue != value)
                            || (this._DataLocation.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._DataLocation.Entity = null;
                        previousValue.AlysJobs.Remove(this);
                    }
                    this._DataLocation.Entity = value;
                    if ((value != null))
                    {
                        value.AlysJobs.Add(this);
                        this._DataLocationID = value.DataLocationID;
                    }
                    else
                    {
                        this._DataLocationID = default(int);
                    }
                    this.SendPropertyChanged("DataLocation");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "AlysJob_AlysJob", Storage = "_AlysJob1", ThisKey = "ParentAlysJobID", OtherKey = "AlysJobID", IsForeignKey = true)]
        public AlysJob AlysJob1
        {
            get
            {
                return this._AlysJob1.Entity;
            }
            set
            {
                // Parent job of this job; moving it removes this job from the old parent's
                // AlysJobs and adds it to the new parent's.
                AlysJob previousValue = this._AlysJob1.Entity;
                if (((previousValue != value)
                            || (this._AlysJob1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._AlysJob1.Entity = null;
                        previousValue.AlysJobs.Remove(this);
                    }
                    this._AlysJob1.Entity = value;
                    if ((value != null))
                    {
                        value.AlysJobs.Add(this);
                        // The parent's AlysJobID is copied now, so a parent that has not been
                        // inserted yet gives 0 here.
                        this._ParentAlysJobID = value.AlysJobID;
                    }
                    else
                    {
                        // Clearing the parent sets ParentAlysJobID to null rather than 0, unlike
                        // the other reference setters, because the key is nullable.
                        this._ParentAlysJobID = default(System.Nullable<int>);
                    }
                    this.SendPropertyChanged("AlysJob1");
                }
            }
        }

        /// <summary>
        /// LINQ to SQL change tracking can subscribe here to capture original values before the
        /// first change to the entity.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can extend it; it passes the shared empty-name args and does
        /// nothing when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this one creates new args carrying the property name on each
        /// call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Run by the EntitySet when a row is added; raising PropertyChanging first marks this job
        /// as changed before the child's reference is set to it.
        /// </summary>
        private void attach_JobScanDateTimes(AlysJobScanDateTime entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = this;
        }

        /// <summary>
        /// Run when a row is removed; the child's AlysJob reference is set to null.
        /// </summary>
        private void detach_JobScanDateTimes(AlysJobScanDateTime entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = null;
        }

        private void attach_JobSwells(AlysJobSwell entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = this;
        }

        private void detach_JobSwells(AlysJobSwell entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = null;
        }

        private void attach_JobSwellSites(AlysJobSwellSite entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = this;
        }

        private void detach_JobSwellSites(AlysJobSwellSite entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = null;
        }

        /// <summary>
        /// Setting the child's AlysJob1 runs that job's parent setter, which also writes this job's
        /// AlysJobID into the child's ParentAlysJobID.
        /// </summary>
        private void attach_AlysJobs(AlysJob entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob1 = this;
        }

        /// <summary>
        /// Clearing AlysJob1 on the child sets its ParentAlysJobID to null through the parent
        /// setter.
        /// </summary>
        private void detach_AlysJobs(AlysJob entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob1 = null;
        }

        private void attach_AlysJobUnmixes(AlysJobUnmix entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = this;
        }

        private void detach_AlysJobUnmixes(AlysJobUnmix entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = null;
        }

        /// <summary>
        /// Runs for rows added by the channel helpers too, so each new color row is linked back to
        /// this job.
        /// </summary>
        private void attach_AlysJobColors(AlysJobColor entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = this;
        }

        private void detach_AlysJobColors(AlysJobColor entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = null;
        }

        private void attach_AlysJobProcessingModels(AlysJobProcessingModels entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = this;
        }

        /// <summary>
        /// Removing a processing model row clears that row's AlysJob reference, following the same
        /// detach pattern as the other collections.
        /// </summary>
        private void detach_AlysJobProcessingModels(AlysJobProcessingModels entity)
        {
            this.SendPropertyChanging();
            entity.AlysJob = null;
        }
    }
}
