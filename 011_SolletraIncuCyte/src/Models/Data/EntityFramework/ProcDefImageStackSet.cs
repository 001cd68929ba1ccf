/*
 * Maps one row of the ProcDefImageStackSets table to an object for LINQ to SQL, holding image
 * size, scale, channel flags and the keys that tie the set to a cube and a user. Column properties
 * raise PropertyChanging before and PropertyChanged after each real change, so the change tracker
 * can record and save edits. Association properties keep both sides of each relation in step:
 * assigning Cube or User also updates the other entity's collection and copies its key. The three
 * ColorNOn flags are not columns; they read and write rows in the ProcDefImageStackSetColors child
 * collection, adding a row the first time a channel is set.
 */
using Solletra;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using System;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;

    /// <summary>
    /// Entity class for the ProcDefImageStackSets table; the Column and Association attributes
    /// below define the mapping LINQ to SQL uses to load and save it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ProcDefImageStackSets")]
    public class ProcDefImageStackSet : IncuCyteDbEntityBase, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name is passed on every PropertyChanging
        /// event, so those handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity primary key filled in by the database; it is 0 until the row has been inserted
        /// and read back.
        /// </summary>
        private int _ProcDefImageStackSetID;
        
        private string _Name;
        
        private int _CubeID;

        private int _ObjectiveMagnificationTypeID;
        
        private int _JobTypeID;
        
        private int _UserID;
        
        private bool _AllChips;
        
        private bool _PhaseOn;
        
        private int _Width_pixels;
        
        private int _Height_pixels;

        private float _MicronsPerPixel;
		
		private bool _AlysJobCopy;

        /// <summary>
        /// Deferred child collections and references; the constructor wires both collections to the
        /// attach and detach callbacks at the end of the class.
        /// </summary>
        private EntitySet<ProcDefImageStack> _ProcDefImageStacks;
        
        private EntityRef<ProcDef> _ProcDefs;
        
        private EntitySet<ProcDefImageStackSetColor> _ProcDefImageStackSetColors;
        
        private EntityRef<Cube> _Cube;
        
        private EntityRef<User> _User;

        /// <summary>
        /// Reports false when the set has no color row for channel C1; assigning either value
        /// creates that row if it is missing.
        /// </summary>
        public bool Color1On
        {
            get
            {
                // A missing row makes the null-conditional yield null, which the null-coalescing
                // operator turns into false.
                return GetProcDefImageStackSetColor(ColorChannelTypeC1)?.IsOn ?? false;
            }

            set
            {
                SetProcDefImageStackSetColor(ColorChannelTypeC1, value);
            }
        }

        public bool Color2On
        {
            get
            {
                return GetProcDefImageStackSetColor(ColorChannelTypeC2)?.IsOn ?? false;
            }

            set
            {
                SetProcDefImageStackSetColor(ColorChannelTypeC2, value);
            }
        }

        public bool Color3On
        {
            get
            {
                return GetProcDefImageStackSetColor(ColorChannelTypeC3)?.IsOn ?? false;
            }

            set
            {
                SetProcDefImageStackSetColor(ColorChannelTypeC3, value);
            }
        }

        /// <summary>
        /// Finds a channel's row by comparing ColorChannelTypeID with code.ToValue(); returns null
        /// when none matches, and the first match if several rows share a channel. Reading the
        /// collection may load it from the database first.
        /// </summary>
        public ProcDefImageStackSetColor GetProcDefImageStackSetColor(ColorChannelTypeCode code)
        {
            return ProcDefImageStackSetColors.Where(x => x.ColorChannelTypeID == code.ToValue()).FirstOrDefault();
        }
        /// <summary>
        /// Updates the channel's existing row, or adds a new one, so that later reads through
        /// GetProcDefImageStackSetColor see the value.
        /// </summary>
        public void SetProcDefImageStackSetColor(ColorChannelTypeCode code, bool value)
        {
            var color = GetProcDefImageStackSetColor(code);

            // When duplicate rows exist for a channel, only the first one found is updated.
            if(color != null)
            {
                color.IsOn = value;
            }
            else
            {
                // A row is added even when value is false, so after the first set every channel
                // written has an explicit row. For a set not yet inserted, ProcDefImageStackSetID
                // here is still 0.
                ProcDefImageStackSetColor newColor =
                    new ProcDefImageStackSetColor {
                        ProcDefImageStackSetID = this.ProcDefImageStackSetID,
                        ColorChannelTypeID = code.ToValue(),
                        IsOn = value
                    };
                // Adding to the EntitySet runs attach_ProcDefImageStackSetColors, which points the
                // new row's ProcDefImageStackSet back at this set.
                ProcDefImageStackSetColors.Add(newColor);
            }
        }
        
        /// <summary>
        /// LINQ to SQL builds entities through this parameterless constructor; both collections
        /// start empty and all three references start unloaded.
        /// </summary>
        public ProcDefImageStackSet()
        {
            // The attach and detach callbacks run whenever an item is added to or removed from the
            // collection, keeping each child's back-reference in step.
            this._ProcDefImageStacks = new EntitySet<ProcDefImageStack>(new Action<ProcDefImageStack>(this.attach_ProcDefImageStacks), new Action<ProcDefImageStack>(this.detach_ProcDefImageStacks));
            this._ProcDefs = default(EntityRef<ProcDef>);
            this._ProcDefImageStackSetColors = new EntitySet<ProcDefImageStackSetColor>(new Action<ProcDefImageStackSetColor>(this.attach_ProcDefImageStackSetColors), new Action<ProcDefImageStackSetColor>(this.detach_ProcDefImageStackSetColors));
            this._Cube = default(EntityRef<Cube>);
            this._User = default(EntityRef<User>);
        }
        
        /// <summary>
        /// AutoSync.OnInsert makes LINQ to SQL read the generated identity back into this property
        /// after the insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackSetID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ProcDefImageStackSetID
        {
            get
            {
                return this._ProcDefImageStackSetID;
            }
            set
            {
                // Each column setter skips the events when the value is unchanged, so assigning
                // the same value neither marks the entity dirty nor notifies listeners.
                if ((this._ProcDefImageStackSetID != value))
                {
                    // PropertyChanging must fire before the field is written so a change tracker
                    // can capture the old value first.
                    this.SendPropertyChanging();
                    this._ProcDefImageStackSetID = value;
                    this.SendPropertyChanged("ProcDefImageStackSetID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Foreign key to Cube; set directly only while no Cube entity has been loaded or assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="Int NOT NULL")]
        public int CubeID
        {
            get
            {
                return this._CubeID;
            }
            set
            {
                if ((this._CubeID != value))
                {
                    // Once the Cube reference holds an entity, the key must be changed through the
                    // Cube property instead, or the two would disagree; this check throws to
                    // prevent that.
                    if (this._Cube.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._CubeID = value;
                    this.SendPropertyChanged("CubeID");
                }
            }
        }
        
        /// <summary>
        /// The storage field and the property have different names; change events use the property
        /// name ObjectiveMagnificationID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveMagnificationTypeID", DbType="Int NOT NULL")]
        public int ObjectiveMagnificationID
        {
            get
            {
                return this._ObjectiveMagnificationTypeID;
            }
            set
            {
                if ((this._ObjectiveMagnificationTypeID != value))
                {
                    this.SendPropertyChanging();
                    this._ObjectiveMagnificationTypeID = value;
                    this.SendPropertyChanged("ObjectiveMagnificationID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTypeID", DbType="Int NOT NULL")]
        public int JobTypeID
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
                    this.SendPropertyChanged("JobTypeID");
                }
            }
        }
        
        /// <summary>
        /// Foreign key to User; follows the same rule as CubeID, throwing once the User reference
        /// has been loaded or assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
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
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllChips", DbType="Bit")]
        public bool AllChips
        {
            get
            {
                return this._AllChips;
            }
            set
            {
                if ((this._AllChips != value))
                {
                    this.SendPropertyChanging();
                    this._AllChips = value;
                    this.SendPropertyChanged("AllChips");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseOn", DbType="bit NOT NULL")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Width_pixels", DbType="int NOT NULL")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Height_pixels", DbType="int NOT NULL")]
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
        /// Compared with exact float equality, so any bit-level difference counts as a change and
        /// raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MicronsPerPixel", DbType="real NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlysJobCopy", DbType="bit NOT NULL")]
		public bool AlysJobCopy
		{
            get
            {
                return this._AlysJobCopy;
            }
            set
            {
                if ((this._AlysJobCopy != value))
                {
                    this.SendPropertyChanging();
                    this._AlysJobCopy = value;
                    this.SendPropertyChanged("AlysJobCopy");
                }
            }
        }
		
		/// <summary>
		/// One-to-many link to the image stacks whose ProcDefImageStackSetID equals this set's ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackSet_ProcDefImageStack", Storage="_ProcDefImageStacks", ThisKey="ProcDefImageStackSetID", OtherKey="ProcDefImageStackSetID")]
        public EntitySet<ProcDefImageStack> ProcDefImageStacks
        {
            get
            {
                return this._ProcDefImageStacks;
            }
            set
            {
                // Assign replaces the collection's contents instead of the instance, so the attach
                // and detach callbacks stay wired.
                this._ProcDefImageStacks.Assign(value);
            }
        }
        
        /// <summary>
        /// One-to-one link where ProcDef holds the key (IsForeignKey is false), so this side only
        /// sets ProcDef's back-reference and copies no key value.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackSet_ProcDef", Storage="_ProcDefs", ThisKey="ProcDefImageStackSetID", OtherKey="ProcDefImageStackSetID", IsUnique=true, IsForeignKey=false)]
        public ProcDef ProcDefs
        {
            get
            {
                return this._ProcDefs.Entity;
            }
            set
            {
                ProcDef previousValue = this._ProcDefs.Entity;
                // The second test lets a first assignment go through even when both old and new
                // values are null, marking the reference as assigned.
                if (((previousValue != value) 
                            || (this._ProcDefs.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The local entity is cleared before the old ProcDef's back-reference is
                    // reset, so at that point this set no longer points to it.
                    if ((previousValue != null))
                    {
                        this._ProcDefs.Entity = null;
                        previousValue.ProcDefImageStackSet = null;
                    }
                    this._ProcDefs.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDefImageStackSet = this;
                    }
                    this.SendPropertyChanged("ProcDefs");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackSet_ProcDefImageStackSetColor", Storage="_ProcDefImageStackSetColors", ThisKey="ProcDefImageStackSetID", OtherKey="ProcDefImageStackSetID")]
        public EntitySet<ProcDefImageStackSetColor> ProcDefImageStackSetColors
        {
            get
            {
                return this._ProcDefImageStackSetColors;
            }
            set
            {
                this._ProcDefImageStackSetColors.Assign(value);
            }
        }

		/// <summary>
		/// Many-to-one link to Cube through CubeID; this side holds the foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ProcDefImageStackSet", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
        public Cube Cube
        {
            get
            {
                return this._Cube.Entity;
            }
            set
            {
                Cube previousValue = this._Cube.Entity;
                // Same guard as ProcDefs: repeated assignment of the current cube does nothing,
                // but the first assignment always runs.
                if (((previousValue != value) 
                            || (this._Cube.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Cube.Entity = null;
                        // The old cube's collection drops this set so both sides agree after the
                        // move.
                        previousValue.ProcDefImageStackSets.Remove(this);
                    }
                    this._Cube.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDefImageStackSets.Add(this);
                        // The key is written to the field and not through CubeID, whose setter
                        // would throw now that the Cube reference has an assigned value.
                        this._CubeID = value.CubeID;
                    }
                    else
                    {
                        // Clearing the cube resets the key to 0.
                        this._CubeID = default(int);
                    }
                    this.SendPropertyChanged("Cube");
                }
            }
        }
        
        /// <summary>
        /// Many-to-one link to User through UserID; the setter mirrors Cube, moving this set
        /// between users' collections and copying the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ProcDefImageStackSet", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
        public User User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                User previousValue = this._User.Entity;
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._User.Entity = null;
                        previousValue.ProcDefImageStackSets.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.ProcDefImageStackSets.Add(this);
                        // As with Cube, the field is written directly because the UserID setter
                        // throws once the User reference is assigned; a null user resets the key
                        // to 0 below.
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
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by every setter and by the collection callbacks before any change; does nothing
        /// when no handler is subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Raised after the change with the property's name; a new args object is created for each
        /// call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Callback run when a stack is added to ProcDefImageStacks; it reports a pending change
        /// and sets the stack's back-reference to this set.
        /// </summary>
        private void attach_ProcDefImageStacks(ProcDefImageStack entity)
        {
            this.SendPropertyChanging();
            entity.ProcDefImageStackSet = this;
        }
        
        /// <summary>
        /// Callback run when a stack is removed; it clears the stack's back-reference.
        /// </summary>
        private void detach_ProcDefImageStacks(ProcDefImageStack entity)
        {
            this.SendPropertyChanging();
            entity.ProcDefImageStackSet = null;
        }

        /// <summary>
        /// Callback for an added color row, also reached from SetProcDefImageStackSetColor when a
        /// new channel row is created.
        /// </summary>
        private void attach_ProcDefImageStackSetColors(ProcDefImageStackSetColor entity)
        {
            this.SendPropertyChanging();
            entity.ProcDefImageStackSet = this;
        }

        /// <summary>
        /// Callback for a removed color row; it clears the row's back-reference, after which
        /// GetProcDefImageStackSetColor no longer finds that channel.
        /// </summary>
        private void detach_ProcDefImageStackSetColors(ProcDefImageStackSetColor entity)
        {
            this.SendPropertyChanging();
            entity.ProcDefImageStackSet = null;
        }
    }
}
