/*
 * Maps one row of the Vessels table to a LINQ to SQL entity and adds helper members that the rest
 * of the application uses. Scalar columns are properties that raise PropertyChanging before a real
 * change and PropertyChanged after it, which is how a DataContext tracks edits. Foreign-key IDs
 * refuse to change once their matching reference is loaded or assigned. Child collections are
 * EntitySets whose attach and detach callbacks keep each child's Vessel reference pointing back
 * here. The four parent references keep the parent's Vessels set and the stored key in step.
 * Helper members either pass this entity to DataVesselBehaviors or read and upsert VesselUnmix and
 * VesselColor child rows keyed by color channel type ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Xml.Linq;

using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Data.Interfaces.Behaviors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;


namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	/// <summary>
	/// Entity for the Vessels table. Helper members come first, followed by the mapped columns, the
	/// associations and the change-notification plumbing.
	/// </summary>
	[Table(Name = "Vessels")]
	public class Vessel : IncuCyteDbEntityBase, IDataVessel, INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region <Helpers>

		/// <summary>
		/// The Collects* helpers and the other read-only helpers hold no logic of their own. Each
		/// passes this entity to the matching DataVesselBehaviors method, so any rule they apply
		/// lives there and sees the current column values, including unsaved ones.
		/// </summary>
		public bool CollectsPhase
		{
			get
			{
				return DataVesselBehaviors.CollectsPhase(this);
			}
		}
		public bool CollectsColor1
		{
			get
			{
				return DataVesselBehaviors.CollectsColor1(this);
			}
		}
		public bool CollectsColor2
		{
			get
			{
				return DataVesselBehaviors.CollectsColor2(this);
			}
		}
		public bool CollectsColor3
		{
			get
			{
				return DataVesselBehaviors.CollectsColor3(this);
			}
		}
		/// <summary>
		/// Works like the fixed-channel helpers above, but the caller's code chooses the channel.
		/// </summary>
		public bool CollectsColor(ColorChannelTypeCode code)
		{
			return DataVesselBehaviors.CollectsColor(this, code);
		}

		public int ChannelCount
		{
			get
			{
				return DataVesselBehaviors.GetChannelCount(this);
			}
		}

		/// <summary>
		/// Reading builds the size in DataVesselBehaviors, and writing splits it back into three
		/// mapped columns.
		/// </summary>
		public Domain.Images.ImageSize ImageSize
		{
			get
			{
				return DataVesselBehaviors.GetImageSize(this);
			}
			// Width_pixels, Height_pixels and MicronsPerPixel each raise their own change events,
			// and only if that value differs; no event named ImageSize is raised. For example,
			// storing 1024 by 768 pixels at 1.24 microns per pixel over 1024 by 1024 at 1.24
			// changes only Height_pixels.
			set
			{
				Width_pixels = value.Size_pixels.Width;
				Height_pixels = value.Size_pixels.Height;
				MicronsPerPixel = value.MicronsPerPixel;
			}
		}

		public bool HasFirstAndLastScanDateTime
		{
			get
			{
				return DataVesselBehaviors.HasFirstAndLastScanDateTime(this);
			}
		}

		public bool IsDeleted
		{
			get
			{
				return DataVesselBehaviors.IsDeleted(this);
			}
		}

		/// <summary>
		/// Passes this entity to DataVesselBehaviors and returns its result as is.
		/// </summary>
		public Domain.Images.ImageSize GetAssertedChannelSize()
		{
			return DataVesselBehaviors.GetAssertedChannelSize(this);
		}

		
		/// <summary>
		/// SCENARIO: If you edit the Vessel name but don't save, then press Cancel, EF will reset
		///	the Vessel's Name property back to its original setting.
		///	HOWEVER: If the Vessel's ScanOpticsConfig was originally not null then this property
		///	will still be non-null after the Cancel operation, but a requery of the Vessel will show
		///	that ScanOpticsConfigID is indeed null.
		///	SOLUTION: Every time you explicitly null out the ScanOpticsConfigID property, you need
		///	to explicitly reset the ScanOpticsConfig reference here, similarly to how you have
		///	to explicitly requery the DB when you Cancel a transaction.
		/// </summary>
		public void ClearScanOpticsConfig()
		{
			// A default EntityRef holds no entity and reports no loaded or assigned value.
			// Afterwards the ScanOpticsConfig getter returns null, and the ScanOpticsConfigID
			// setter no longer throws ForeignKeyReferenceAlreadyHasValueException. No
			// PropertyChanging or PropertyChanged event is raised here.
			_ScanOpticsConfig = default(EntityRef<ScanOpticsConfig>);
		}

		/// <summary>
		/// Finds the unmix row for one recipient/contributor channel pair by comparing integer
		/// channel type IDs across the in-memory VesselUnmixes set. Returns null when no row
		/// matches and the first match when several do.
		/// </summary>
		private VesselUnmix GetVesselUnmix( VesselUnmixPairState pair )
		{
			int recipientID = pair.Recipient.ToValue();
			int contributorID = pair.Contributor.ToValue();

			VesselUnmix vesselUnmix = VesselUnmixes
				.Where( x => x.RecipientColorChannelTypeID == recipientID && x.ContributorColorChannelTypeID == contributorID )
				.FirstOrDefault();
			return vesselUnmix;
		}

		/// <summary>
		/// Upserts one unmix ratio: an existing row for the pair gets the new ratio, otherwise a
		/// new row is created and added to VesselUnmixes. For example, with no rows, setting
		/// recipient A and contributor B to 0.15 adds one row. A second call with 0.2 for the same
		/// pair changes that row's ratio instead of adding another.
		/// </summary>
		public void SetUnmixValue( VesselUnmixPairState pair )
		{
			VesselUnmix vesselUnmix = GetVesselUnmix( pair );
			if( vesselUnmix == null )
			{
				vesselUnmix = new VesselUnmix();
				vesselUnmix.RecipientColorChannelTypeID = pair.Recipient.ToValue();
				vesselUnmix.ContributorColorChannelTypeID = pair.Contributor.ToValue();
				vesselUnmix.Value_ratio = pair.ValueRatio;
				// Adding to the set runs attach_VesselUnmixes, which sets the new row's Vessel to
				// this entity. The row's vessel link therefore comes from that callback, not from
				// a key assigned here.
				VesselUnmixes.Add( vesselUnmix );
			}
			else
			{
				vesselUnmix.Value_ratio = pair.ValueRatio;
			}
		}

		/// <summary>
		/// Projects each stored unmix row into a new VesselUnmixPairState and converts the channel
		/// IDs back to codes. The query is lazy, so every enumeration reads the set again. Editing
		/// a returned pair does not touch the row; pass it to SetUnmixValue to store a change.
		/// </summary>
		public IEnumerable<VesselUnmixPairState> AllUnmixPairs
		{
			get
			{
				return VesselUnmixes.Select( x => new VesselUnmixPairState()
				{
					ValueRatio = x.Value_ratio,
					Recipient = x.RecipientColorChannelTypeID.ToColorChannelTypeCode(),
					Contributor = x.ContributorColorChannelTypeID.ToColorChannelTypeCode()
				} );
			}
		}

		/// <summary>
		/// The Color1On, Color2On and Color3On properties read and write VesselColor child rows,
		/// not a column of this table. A channel with no row reads as false. Setting the property
		/// creates the row, so writing false to a missing channel still adds a row with IsOn false.
		/// </summary>
		public bool Color1On
		{
			get
			{
				return (GetVesselColor( ColorChannelTypeC1 )?.IsOn ?? false);
			}
			set
			{
				SetVesselColor( ColorChannelTypeC1, value );
			}
		}
		public bool Color2On
		{
			get
			{
				return ( GetVesselColor( ColorChannelTypeC2 )?.IsOn ?? false );
			}
			set
			{
				SetVesselColor( ColorChannelTypeC2, value );
			}
		}
		public bool Color3On
		{
			get
			{
				return ( GetVesselColor( ColorChannelTypeC3 )?.IsOn ?? false );
			}
			set
			{
				SetVesselColor( ColorChannelTypeC3, value );
			}
		}

		/// <summary>
		/// Upserts one channel's on/off flag, matched on ColorChannelTypeID. If several rows match,
		/// only the first is updated.
		/// </summary>
		public void SetVesselColor( ColorChannelTypeCode code, bool value )
		{
			int id = code.ToValue();
			VesselColor vesselColor = VesselColors.Where( x => x.ColorChannelTypeID == id ).FirstOrDefault();
			if( vesselColor != null )
			{
				vesselColor.IsOn = value;
			}
			else
			{
				// VesselID is copied as it stands, so on a vessel not yet inserted it is still 0.
				// The attach callback that Add runs sets the row's Vessel to this entity in every
				// case.
				VesselColor newVesselColor = new VesselColor()
				{
					VesselID = VesselID,
					ColorChannelTypeID = id,
					IsOn = value
				};

				VesselColors.Add( newVesselColor );
			}
		}

		/// <summary>
		/// Returns null when the channel has no row, and the ColorNOn getters turn that into false.
		/// The code is converted to its ID inside the predicate, once for each row examined.
		/// </summary>
		private VesselColor GetVesselColor( ColorChannelTypeCode code )
		{
			return VesselColors.Where( x => x.ColorChannelTypeID == code.ToValue() ).FirstOrDefault();
		}
		#endregion </Helpers>



		/// <summary>
		/// One shared argument with an empty property name is used for every PropertyChanging
		/// event. Listeners therefore learn only that something on this vessel is about to change,
		/// not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Backing fields for the mapped columns. The Column attributes name them through Storage,
		/// so LINQ to SQL reads and writes these fields directly when materializing rows, bypassing
		/// the setters and their events.
		/// </summary>
		private int _VesselID;
		private int _VesselTypeID;

		private byte _AcquisitionTypeID;

		private bool _WideMode;

		private Nullable<DateTime> _FirstScanDateTime;

		private Nullable<DateTime> _LastScanDateTime;

		private int _VesselDocumentationID;

		private bool _ImageMirrored;

		private short _ImageRotation;

		private Nullable<DateTime> _DeletedAt;

		private Nullable<int> _ScanOpticsConfigID;

		private int _ObjectiveID;

		private int _Width_pixels;

		private int _Height_pixels;

		private float _MicronsPerPixel;

		private bool _PhaseOn;

		private bool _IsScanned;

		private bool _AdherentCellByCell;

		private bool _NonAdherentCellByCell;

		private bool _IsAutomation;

		private DateTime _CreatedAt;

		private byte _ScheduleDurationMode;

		private Nullable<int> _StopAfterScanCount;

		private Nullable<DateTime> _StopAfterDateTime;

		private Nullable<int> _StopAfterHours;

		private bool _IsScheduleDurationExpired;

		/// <summary>
		/// Child collections, one for each one-to-many association keyed on VesselID. The
		/// constructor creates each one with its attach and detach callbacks.
		/// </summary>
		private EntitySet<LayoutVessel> _LayoutVessels;

		private EntitySet<ScanVesselMetric> _Metrics;

		private EntitySet<ScanVesselImageInfo> _ScanVesselImageInfos;

		private EntitySet<ProcDefImageStack> _ProcDefImageStacks;

		private EntitySet<AlysJob> _Jobs;

		private EntitySet<ScheduleAlysJob> _ScheduleJobs;

		private EntitySet<PrintingMark> _PrintingMarks;

		private EntitySet<VesselImageMarkGroup> _VesselImageMarkGroups;

		private EntitySet<PrintingMarkJob> _PrintingMarkJobs;

		private EntitySet<VesselScan> _VesselScans;

		private EntitySet<ImagePyramidLevel> _ImagePyramidLevels;

		private EntitySet<VesselUnmix> _VesselUnmixes;

		private EntitySet<VesselColor> _VesselColors;

		/// <summary>
		/// Parent references for the four foreign keys. A default EntityRef is empty and counts as
		/// neither loaded nor assigned.
		/// </summary>
		private EntityRef<VesselDocumentation> _VesselDocumentation;

		private EntityRef<VesselType> _VesselType;

		private EntityRef<ScanOpticsConfig> _ScanOpticsConfig;

		private EntityRef<Models.Data.EntityFramework.Objective> _Objective;

		/// <summary>
		/// Every EntitySet gets the matching attach and detach callbacks defined at the end of the
		/// class. Adding a child to one of these sets sets that child's Vessel to this vessel, and
		/// removing it sets Vessel to null.
		/// </summary>
		public Vessel()
		{
			_LayoutVessels = new EntitySet<LayoutVessel>(new Action<LayoutVessel>(this.attach_LayoutVessels), new Action<LayoutVessel>(this.detach_LayoutVessels));
			_Metrics = new EntitySet<ScanVesselMetric>(new Action<ScanVesselMetric>(this.attach_Metrics), new Action<ScanVesselMetric>(this.detach_Metrics));
			_ScanVesselImageInfos = new EntitySet<ScanVesselImageInfo>(new Action<ScanVesselImageInfo>(this.attach_ScanVesselImageInfos), new Action<ScanVesselImageInfo>(this.detach_ScanVesselImageInfos));
			_ProcDefImageStacks = new EntitySet<ProcDefImageStack>(new Action<ProcDefImageStack>(this.attach_ProcDefImageStacks), new Action<ProcDefImageStack>(this.detach_ProcDefImageStacks));
			_Jobs = new EntitySet<AlysJob>(new Action<AlysJob>(this.attach_Jobs), new Action<AlysJob>(this.detach_Jobs));
			_ScheduleJobs = new EntitySet<ScheduleAlysJob>(new Action<ScheduleAlysJob>(this.attach_ScheduleJobs), new Action<ScheduleAlysJob>(this.detach_ScheduleJobs));
			_PrintingMarks = new EntitySet<PrintingMark>(new Action<PrintingMark>(this.attach_PrintingMarks), new Action<PrintingMark>(this.detach_PrintingMarks));
			_VesselImageMarkGroups = new EntitySet<VesselImageMarkGroup>(new Action<VesselImageMarkGroup>(this.attach_VesselImageMarkGroups), new Action<VesselImageMarkGroup>(this.detach_VesselImageMarkGroups));
			_PrintingMarkJobs = new EntitySet<PrintingMarkJob>(new Action<PrintingMarkJob>(this.attach_PrintingMarkJobs), new Action<PrintingMarkJob>(this.detach_PrintingMarkJobs));
			_VesselScans = new EntitySet<VesselScan>(new Action<VesselScan>(this.attach_VesselScans), new Action<VesselScan>(this.detach_VesselScans));
			_ImagePyramidLevels = new EntitySet<ImagePyramidLevel>(new Action<ImagePyramidLevel>(this.attach_ImagePyramidLevels), new Action<ImagePyramidLevel>(this.detach_ImagePyramidLevels));
			_VesselUnmixes = new EntitySet<VesselUnmix>(new Action<VesselUnmix>(this.attach_VesselUnmixes), new Action<VesselUnmix>(this.detach_VesselUnmixes));
			_VesselColors = new EntitySet<VesselColor>(new Action<VesselColor>(this.attach_VesselColors), new Action<VesselColor>(this.detach_VesselColors));
			_VesselDocumentation = default(EntityRef<VesselDocumentation>);
			_VesselType = default(EntityRef<VesselType>);
			_ScanOpticsConfig = default(EntityRef<ScanOpticsConfig>);
			_Objective = default(EntityRef<Models.Data.EntityFramework.Objective>);
		}

		/// <summary>
		/// Identity primary key generated by the database. AutoSync.OnInsert makes LINQ to SQL read
		/// the generated value back into this property after insert; until then it stays 0.
		/// </summary>
		[Column(Storage = "_VesselID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int VesselID
		{
			get
			{
				return this._VesselID;
			}
			// Every column setter has this shape. Nothing happens when the value is unchanged.
			// Otherwise PropertyChanging fires before the field is written and PropertyChanged
			// after it, which lets a tracking DataContext record the original value and mark the
			// row modified.
			set
			{
				if ((this._VesselID != value))
				{
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}

		[Column(Storage = "_VesselTypeID", DbType = "Int NOT NULL")]
		public int VesselTypeID
		{
			get
			{
				return this._VesselTypeID;
			}
			set
			{
				// Once the VesselType reference is loaded or assigned, this setter throws
				// ForeignKeyReferenceAlreadyHasValueException for any new value, so the ID and the
				// reference cannot disagree. Assign the VesselType property instead, which updates
				// this field itself.
				if ((this._VesselTypeID != value))
				{
					if (this._VesselType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselTypeID = value;
					this.SendPropertyChanged("VesselTypeID");
				}
			}
		}


		[Column(Storage = "_AcquisitionTypeID", DbType = "TinyInt NOT NULL")]
		public byte AcquisitionTypeID
		{
			get
			{
				return this._AcquisitionTypeID;
			}
			set
			{
				if ((this._AcquisitionTypeID != value))
				{
					this.SendPropertyChanging();
					this._AcquisitionTypeID = value;
					this.SendPropertyChanged("AcquisitionTypeID");
				}
			}
		}

		[Column(Storage = "_WideMode", DbType = "Bit NOT NULL")]
		public bool WideMode
		{
			get
			{
				return this._WideMode;
			}
			set
			{
				if ((this._WideMode != value))
				{
					this.SendPropertyChanging();
					this._WideMode = value;
					this.SendPropertyChanged("WideMode");
				}
			}
		}

		/// <summary>
		/// FirstScanDateTime and LastScanDateTime are nullable, so a vessel can have neither,
		/// either or both scan times, stored as SQL NULL when absent.
		/// </summary>
		[Column(Storage = "_FirstScanDateTime", DbType = "DateTime")]
		public Nullable<DateTime> FirstScanDateTime
		{
			get
			{
				return this._FirstScanDateTime;
			}
			set
			{
				if ((this._FirstScanDateTime != value))
				{
					this.SendPropertyChanging();
					this._FirstScanDateTime = value;
					this.SendPropertyChanged("FirstScanDateTime");
				}
			}
		}

		[Column(Storage = "_LastScanDateTime", DbType = "DateTime")]
		public Nullable<DateTime> LastScanDateTime
		{
			get
			{
				return this._LastScanDateTime;
			}
			set
			{
				if ((this._LastScanDateTime != value))
				{
					this.SendPropertyChanging();
					this._LastScanDateTime = value;
					this.SendPropertyChanged("LastScanDateTime");
				}
			}
		}

		[Column(Storage = "_VesselDocumentationID", DbType = "Int NOT NULL")]
		public int VesselDocumentationID
		{
			get
			{
				return this._VesselDocumentationID;
			}
			set
			{
				if ((this._VesselDocumentationID != value))
				{
					// Same guard as VesselTypeID, tied to the VesselDocumentation reference.
					if (this._VesselDocumentation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselDocumentationID = value;
					this.SendPropertyChanged("VesselDocumentationID");
				}
			}
		}


		[Column(Storage = "_ImageMirrored", DbType = "Bit NOT NULL")]
		public bool ImageMirrored
		{
			get
			{
				return this._ImageMirrored;
			}
			set
			{
				if ((this._ImageMirrored != value))
				{
					this.SendPropertyChanging();
					this._ImageMirrored = value;
					this.SendPropertyChanged("ImageMirrored");
				}
			}
		}

		[Column(Storage = "_ImageRotation", DbType = "SmallInt NOT NULL")]
		public short ImageRotation
		{
			get
			{
				return this._ImageRotation;
			}
			set
			{
				if ((this._ImageRotation != value))
				{
					this.SendPropertyChanging();
					this._ImageRotation = value;
					this.SendPropertyChanged("ImageRotation");
				}
			}
		}

		[Column(Storage = "_DeletedAt", DbType = "DateTime")]
		public Nullable<DateTime> DeletedAt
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

		[Column(Storage = "_ScanOpticsConfigID", DbType = "Int")]
		public Nullable<int> ScanOpticsConfigID
		{
			get
			{
				return this._ScanOpticsConfigID;
			}
			set
			{
				if ((this._ScanOpticsConfigID != value))
				{
					// Same guard, tied to ScanOpticsConfig. ClearScanOpticsConfig empties that
					// reference so this ID can be changed again.
					if (this._ScanOpticsConfig.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScanOpticsConfigID = value;
					this.SendPropertyChanged("ScanOpticsConfigID");
				}
			}
		}

		[Column(Storage = "_ObjectiveID", DbType = "Int NOT NULL")]
		public int ObjectiveID
		{
			get
			{
				return this._ObjectiveID;
			}
			set
			{
				if ((this._ObjectiveID != value))
				{
					// Same guard, tied to the Objective reference.
					if (this._Objective.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ObjectiveID = value;
					this.SendPropertyChanged("ObjectiveID");
				}
			}
		}

		/// <summary>
		/// The ImageSize setter also writes Width_pixels, Height_pixels and MicronsPerPixel
		/// together, each through its own setter.
		/// </summary>
		[Column(Storage = "_Width_pixels", DbType = "int NOT NULL")]
		public int Width_pixels
		{
			get
			{
				return this._Width_pixels;
			}
			set
			{
				if ((this._Width_pixels != value))
				{
					this.SendPropertyChanging();
					this._Width_pixels = value;
					this.SendPropertyChanged("Width_pixels");
				}
			}
		}

		[Column(Storage = "_Height_pixels", DbType = "int NOT NULL")]
		public int Height_pixels
		{
			get
			{
				return this._Height_pixels;
			}
			set
			{
				if ((this._Height_pixels != value))
				{
					this.SendPropertyChanging();
					this._Height_pixels = value;
					this.SendPropertyChanged("Height_pixels");
				}
			}
		}

		/// <summary>
		/// The change test is an exact floating-point inequality, so any differing float value
		/// raises both events.
		/// </summary>
		[Column(Storage = "_MicronsPerPixel", DbType = "real NOT NULL")]
		public float MicronsPerPixel
		{
			get
			{
				return this._MicronsPerPixel;
			}
			set
			{
				if ((this._MicronsPerPixel != value))
				{
					this.SendPropertyChanging();
					this._MicronsPerPixel = value;
					this.SendPropertyChanged("MicronsPerPixel");
				}
			}
		}

		[Column(Storage = "_PhaseOn", DbType = "bit NOT NULL")]
		public bool PhaseOn
		{
			get
			{
				return this._PhaseOn;
			}
			set
			{
				if ((this._PhaseOn != value))
				{
					this.SendPropertyChanging();
					this._PhaseOn = value;
					this.SendPropertyChanged("PhaseOn");
				}
			}
		}

		/// <summary>
		/// No Name is given in the Column attribute, so the column takes its name from this
		/// property, ImmutablesOn, while the value is held in the field _IsScanned. PropertyChanged
		/// reports the name ImmutablesOn.
		/// </summary>
		[Column(Storage = "_IsScanned", DbType = "bit NOT NULL")]
		public bool ImmutablesOn
		{
			get
			{
				return this._IsScanned;
			}
			set
			{
				if ((this._IsScanned != value))
				{
					this.SendPropertyChanging();
					this._IsScanned = value;
					this.SendPropertyChanged("ImmutablesOn");
				}
			}
		}

		[Column(Storage = "_AdherentCellByCell", DbType = "Bit NOT NULL")]
		public bool AdherentCellByCell
		{
			get
			{
				return this._AdherentCellByCell;
			}
			set
			{
				if ((this._AdherentCellByCell != value))
				{
					this.SendPropertyChanging();
					this._AdherentCellByCell = value;
					this.SendPropertyChanged("AdherentCellByCell");
				}
			}
		}

		[Column(Storage = "_NonAdherentCellByCell", DbType = "Bit NOT NULL")]
		public bool NonAdherentCellByCell
		{
			get
			{
				return this._NonAdherentCellByCell;
			}
			set
			{
				if ((this._NonAdherentCellByCell != value))
				{
					this.SendPropertyChanging();
					this._NonAdherentCellByCell = value;
					this.SendPropertyChanged("NonAdherentCellByCell");
				}
			}
		}


		[Column(Storage = "_IsAutomation", DbType = "Bit NOT NULL")]
		public bool IsAutomation
		{
			get
			{
				return this._IsAutomation;
			}
			set
			{
				if ((this._IsAutomation != value))
				{
					this.SendPropertyChanging();
					this._IsAutomation = value;
					this.SendPropertyChanged("IsAutomation");
				}
			}
		}

		[Column(Storage = "_CreatedAt", DbType = "DateTime NOT NULL")]
		public DateTime CreatedAt
		{
			get
			{
				return this._CreatedAt;
			}
			set
			{
				if ((this._CreatedAt != value))
				{
					this.SendPropertyChanging();
					this._CreatedAt = value;
					this.SendPropertyChanged("CreatedAt");
				}
			}
		}

		/// <summary>
		/// This class stores ScheduleDurationMode, the three nullable StopAfter columns and
		/// IsScheduleDurationExpired as independent values and does not relate them to one another.
		/// </summary>
		[Column(Storage = "_ScheduleDurationMode", DbType = "TINYINT NOT NULL")]
		public byte ScheduleDurationMode
		{
			get
			{
				return this._ScheduleDurationMode;
			}
			set
			{
				if ((this._ScheduleDurationMode != value))
				{
					this.SendPropertyChanging();
					this._ScheduleDurationMode = value;
					this.SendPropertyChanged("ScheduleDurationMode");
				}
			}
		}

		[Column(Storage = "_StopAfterScanCount", DbType = "INT NULL")]
		public Nullable<int> StopAfterScanCount
		{
			get
			{
				return this._StopAfterScanCount;
			}
			set
			{
				if ((this._StopAfterScanCount != value))
				{
					this.SendPropertyChanging();
					this._StopAfterScanCount = value;
					this.SendPropertyChanged("StopAfterScanCount");
				}
			}
		}

		[Column(Storage = "_StopAfterDateTime", DbType = "DATETIME NULL")]
		public Nullable<DateTime> StopAfterDateTime
		{
			get
			{
				return this._StopAfterDateTime;
			}
			set
			{
				if ((this._StopAfterDateTime != value))
				{
					this.SendPropertyChanging();
					this._StopAfterDateTime = value;
					this.SendPropertyChanged("StopAfterDateTime");
				}
			}
		}

		[Column(Storage = "_StopAfterHours", DbType = "INT NULL")]
		public Nullable<int> StopAfterHours
		{
			get
			{
				return this._StopAfterHours;
			}
			set
			{
				if ((this._StopAfterHours != value))
				{
					this.SendPropertyChanging();
					this._StopAfterHours = value;
					this.SendPropertyChanged("StopAfterHours");
				}
			}
		}

		[Column(Storage = "_IsScheduleDurationExpired", DbType = "BIT NOT NULL")]
		public bool IsScheduleDurationExpired
		{
			get
			{
				return this._IsScheduleDurationExpired;
			}
			set
			{
				if ((this._IsScheduleDurationExpired != value))
				{
					this.SendPropertyChanging();
					this._IsScheduleDurationExpired = value;
					this.SendPropertyChanged("IsScheduleDurationExpired");
				}
			}
		}

		/// <summary>
		/// Collection setters keep the same EntitySet instance. Assign replaces its contents in
		/// place, so references to the set held elsewhere stay valid.
		/// </summary>
		[Association(Name = "Vessel_LayoutVessel", Storage = "_LayoutVessels", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<LayoutVessel> LayoutVessels
		{
			get
			{
				return this._LayoutVessels;
			}
			set
			{
				this._LayoutVessels.Assign(value);
			}
		}

		/// <summary>
		/// The property name ScanVesselMetrics differs from its storage field _Metrics. The
		/// association maps through Storage, so both refer to the same set.
		/// </summary>
		[Association(Name = "Vessel_ScanVesselMetric", Storage = "_Metrics", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<ScanVesselMetric> ScanVesselMetrics
		{
			get
			{
				return this._Metrics;
			}
			set
			{
				this._Metrics.Assign(value);
			}
		}

		[Association(Name = "Vessel_ScanVesselImageInfo", Storage = "_ScanVesselImageInfos", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<ScanVesselImageInfo> ScanVesselImageInfos
		{
			get
			{
				return this._ScanVesselImageInfos;
			}
			set
			{
				this._ScanVesselImageInfos.Assign(value);
			}
		}

		[Association(Name = "Vessel_ProcDefImageStack", Storage = "_ProcDefImageStacks", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<ProcDefImageStack> ProcDefImageStacks
		{
			get
			{
				return this._ProcDefImageStacks;
			}
			set
			{
				this._ProcDefImageStacks.Assign(value);
			}
		}

		[Association(Name = "Vessel_AlysJob", Storage = "_Jobs", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<AlysJob> AlysJobs
		{
			get
			{
				return this._Jobs;
			}
			set
			{
				this._Jobs.Assign(value);
			}
		}

		[Association(Name = "Vessel_ScheduleAlysJob", Storage = "_ScheduleJobs", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<ScheduleAlysJob> ScheduleAlysJobs
		{
			get
			{
				return this._ScheduleJobs;
			}
			set
			{
				this._ScheduleJobs.Assign(value);
			}
		}

		[Association(Name = "Vessel_PrintingMark", Storage = "_PrintingMarks", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<PrintingMark> PrintingMarks
		{
			get
			{
				return this._PrintingMarks;
			}
			set
			{
				this._PrintingMarks.Assign(value);
			}
		}

		[Association(Name = "Vessel_VesselImageMarkGroup", Storage = "_VesselImageMarkGroups", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<VesselImageMarkGroup> VesselImageMarkGroups
		{
			get
			{
				return this._VesselImageMarkGroups;
			}
			set
			{
				this._VesselImageMarkGroups.Assign(value);
			}
		}

		[Association(Name = "Vessel_PrintingMarkJob", Storage = "_PrintingMarkJobs", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<PrintingMarkJob> PrintingMarkJobs
		{
			get
			{
				return this._PrintingMarkJobs;
			}
			set
			{
				this._PrintingMarkJobs.Assign(value);
			}
		}

		[Association(Name = "Vessel_VesselScan", Storage = "_VesselScans", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<VesselScan> VesselScans
		{
			get
			{
				return this._VesselScans;
			}
			set
			{
				this._VesselScans.Assign(value);
			}
		}

		[Association(Name = "Vessel_ImagePyramidLevel", Storage = "_ImagePyramidLevels", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<ImagePyramidLevel> ImagePyramidLevels
		{
			get
			{
				return this._ImagePyramidLevels;
			}
			set
			{
				this._ImagePyramidLevels.Assign(value);
			}
		}

		/// <summary>
		/// The set that GetVesselUnmix, SetUnmixValue and AllUnmixPairs read and extend.
		/// </summary>
		[Association(Name = "Vessel_VesselUnmix", Storage = "_VesselUnmixes", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<VesselUnmix> VesselUnmixes
		{
			get
			{
				return this._VesselUnmixes;
			}
			set
			{
				this._VesselUnmixes.Assign(value);
			}
		}

		/// <summary>
		/// The set that the ColorNOn properties, SetVesselColor and GetVesselColor read and extend.
		/// </summary>
		[Association(Name = "Vessel_VesselColor", Storage = "_VesselColors", ThisKey = "VesselID", OtherKey = "VesselID")]
		public EntitySet<VesselColor> VesselColors
		{
			get
			{
				return this._VesselColors;
			}
			set
			{
				this._VesselColors.Assign(value);
			}
		}

		/// <summary>
		/// Parent reference setters keep both ends of the link and the key in step. They run when
		/// the entity differs or when the reference has never been loaded or assigned, so a first
		/// assignment of null still marks the reference as assigned and sets the ID to 0.
		/// </summary>
		[Association(Name = "VesselDocumentation_Vessel", Storage = "_VesselDocumentation", ThisKey = "VesselDocumentationID", OtherKey = "VesselDocumentationID", IsForeignKey = true)]
		public VesselDocumentation VesselDocumentation
		{
			get
			{
				return this._VesselDocumentation.Entity;
			}
			set
			{
				VesselDocumentation previousValue = this._VesselDocumentation.Entity;
				if (((previousValue != value)
							|| (this._VesselDocumentation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before this vessel is removed from the old
						// parent's Vessels set. A nested assignment of null during that removal
						// then finds an equal, assigned reference and does nothing.
						this._VesselDocumentation.Entity = null;
						previousValue.Vessels.Remove(this);
					}
					this._VesselDocumentation.Entity = value;
					if ((value != null))
					{
						value.Vessels.Add(this);
						// The field is written directly instead of through VesselDocumentationID,
						// because that setter would throw now that the reference is assigned.
						this._VesselDocumentationID = value.VesselDocumentationID;
					}
					else
					{
						this._VesselDocumentationID = default(int);
					}
					this.SendPropertyChanged("VesselDocumentation");
				}
			}
		}

		/// <summary>
		/// Same pattern as VesselDocumentation, keeping VesselTypeID and the parent's Vessels set
		/// in step. A null value leaves the key at 0.
		/// </summary>
		[Association(Name = "VesselType_Vessel", Storage = "_VesselType", ThisKey = "VesselTypeID", OtherKey = "VesselTypeID", IsForeignKey = true)]
		public VesselType VesselType
		{
			get
			{
				return this._VesselType.Entity;
			}
			set
			{
				VesselType previousValue = this._VesselType.Entity;
				if (((previousValue != value)
							|| (this._VesselType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VesselType.Entity = null;
						previousValue.Vessels.Remove(this);
					}
					this._VesselType.Entity = value;
					if ((value != null))
					{
						value.Vessels.Add(this);
						this._VesselTypeID = value.VesselTypeID;
					}
					else
					{
						this._VesselTypeID = default(int);
					}
					this.SendPropertyChanged("VesselType");
				}
			}
		}

		[Association(Name = "ScanOpticsConfig_Vessel", Storage = "_ScanOpticsConfig", ThisKey = "ScanOpticsConfigID", OtherKey = "ScanOpticsConfigID", IsForeignKey = true)]
		public ScanOpticsConfig ScanOpticsConfig
		{
			get
			{
				return this._ScanOpticsConfig.Entity;
			}
			set
			{
				ScanOpticsConfig previousValue = this._ScanOpticsConfig.Entity;
				if (((previousValue != value)
							|| (this._ScanOpticsConfig.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScanOpticsConfig.Entity = null;
						previousValue.Vessels.Remove(this);
					}
					this._ScanOpticsConfig.Entity = value;
					if ((value != null))
					{
						value.Vessels.Add(this);
						this._ScanOpticsConfigID = value.ScanOpticsConfigID;
					}
					else
					{
						// Unlike the other three references, clearing this one stores null, not 0,
						// in the key, because ScanOpticsConfigID is nullable. For example,
						// assigning null to a vessel whose config key is 5 leaves
						// ScanOpticsConfigID null.
						this._ScanOpticsConfigID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ScanOpticsConfig");
				}
			}
		}

		/// <summary>
		/// Same pattern for the Objective reference. The key falls back to 0 when the reference is
		/// cleared.
		/// </summary>
		[Association(Name = "Objective_Vessel", Storage = "_Objective", ThisKey = "ObjectiveID", OtherKey = "ObjectiveID", IsForeignKey = true)]
		public Models.Data.EntityFramework.Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Models.Data.EntityFramework.Objective previousValue = this._Objective.Entity;
				if (((previousValue != value)
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						previousValue.Vessels.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.Vessels.Add(this);
						this._ObjectiveID = value.ObjectiveID;
					}
					else
					{
						this._ObjectiveID = default(int);
					}
					this.SendPropertyChanged("Objective");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised at the start of every column change and every child attach or detach, always with
		/// the shared empty-name argument. Does nothing when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Carries the changed property's name. For parent references this is the reference name,
		/// not the ID, even though the ID field changes too.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Callback for the LayoutVessels set: announces a pending change on this vessel, then
		/// points the child back here. The other attach methods below do the same for their own
		/// sets.
		/// </summary>
		private void attach_LayoutVessels(LayoutVessel entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		/// <summary>
		/// Detach callbacks clear the child's Vessel when it leaves the set, so a removed child no
		/// longer refers to this vessel.
		/// </summary>
		private void detach_LayoutVessels(LayoutVessel entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_Metrics(ScanVesselMetric entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_Metrics(ScanVesselMetric entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_ScanVesselImageInfos(ScanVesselImageInfo entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_ScanVesselImageInfos(ScanVesselImageInfo entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_ProcDefImageStacks(ProcDefImageStack entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_ProcDefImageStacks(ProcDefImageStack entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_Jobs(AlysJob entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_Jobs(AlysJob entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_ScheduleJobs(ScheduleAlysJob entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_ScheduleJobs(ScheduleAlysJob entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_PrintingMarks(PrintingMark entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_PrintingMarks(PrintingMark entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_VesselImageMarkGroups(VesselImageMarkGroup entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_VesselImageMarkGroups(VesselImageMarkGroup entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_PrintingMarkJobs(PrintingMarkJob entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_PrintingMarkJobs(PrintingMarkJob entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_VesselScans(VesselScan entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_VesselScans(VesselScan entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		private void attach_ImagePyramidLevels(ImagePyramidLevel entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_ImagePyramidLevels(ImagePyramidLevel entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		/// <summary>
		/// Runs when SetUnmixValue adds a new row and gives that row its link to this vessel.
		/// </summary>
		private void attach_VesselUnmixes(VesselUnmix entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_VesselUnmixes(VesselUnmix entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}

		/// <summary>
		/// Runs when SetVesselColor adds a new row, linking it to this vessel alongside the
		/// VesselID copied there.
		/// </summary>
		private void attach_VesselColors(VesselColor entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = this;
		}

		private void detach_VesselColors(VesselColor entity)
		{
			this.SendPropertyChanging();
			entity.Vessel = null;
		}
	}
}
