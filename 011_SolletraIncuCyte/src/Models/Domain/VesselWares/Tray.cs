using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    /// <summary>
    /// Parent class for tray types and trays.
    /// </summary>
    public abstract class TrayBase
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="aID">A unique identifier for the type.</param>
        /// <param name="aName">The human-readable name.</param>
        /// <param name="aSize">The width (x) and height (y) of the tray's exterior boundary in millimeters.</param>
        protected TrayBase(int aID, string aName, SizeF aSize)
        {
            ID = aID;
            Name = aName;
            Size = aSize;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// A unique identifier for the type.
        /// </summary>
        public int ID
        {
            get;
            private set;
        }

        /// <summary>
        /// The human-readable name.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// The width (x) and height (y) of the tray's exterior boundary in millimeters.
        /// </summary>
        public SizeF Size
        {
            get;
            private set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current <see cref="Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="Object"/>.
        /// </returns>
        public override string ToString()
        {
            return Name;
        }
        #endregion
    }

    /// <summary>
    /// Describes a tray type and the cutouts for loading vessels.
    /// </summary>
    public class TrayType : TrayBase
    {
        #region Private Fields

        /// <summary>
        /// An array of all the cutouts used for enumeration.
        /// </summary>
        private List<TrayTypeCutout> _Cutouts;

        #endregion

        #region Public Static Fields

        /// <summary>
        /// Delegates to Drawer, so every caller shares the one empty tray type instance Drawer
        /// holds.
        /// </summary>
        public static TrayType Empty { get { return Drawer.EmptyTrayType; } }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a tray or drawer type.
        /// </summary>
        /// <param name="aID"><see cref="ID"/></param>
        /// <param name="aName"><see cref="TrayBase.Name"/></param>
        /// <param name="aIdBits"><see cref="IdBits"/></param>
        /// <param name="aSize"><see cref="TrayBase.Size"/></param>
        /// <param name="aThickness"><see cref="Thickness"/></param>
        /// <param name="aCutouts"><see cref="Cutouts"/></param>
        public TrayType(int aID, string aName, byte aIdBits, SizeF aSize, float aThickness, List<TrayTypeCutout> aCutouts)
            : base(aID, aName, aSize)
        {
            SnAssert.NotNull(aCutouts);

            IdBits = aIdBits;
            Thickness = aThickness;
            // The list is stored by reference, not copied; changes by the caller alter this type's
            // cutouts and their indexes.
            _Cutouts = aCutouts;
        }

        /// <summary>
        /// Each cutout state is turned into a TrayTypeCutout, and a null Cutouts list throws from
        /// the query before the base constructor runs.
        /// </summary>
        public TrayType(TrayTypeState aState)
            : this(aState.ID, aState.Name, aState.IdBits, aState.Size, aState.Thickness, (from c in aState.Cutouts
                                                                                           select new TrayTypeCutout(c)).ToList())
        {

        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the identification bits of the tray type.
        /// </summary>
        public byte IdBits
        {
            get;
            private set;
        }

        /// <summary>
        /// The vertical space in the tray for plates.
        /// </summary>
        public float Thickness
        {
            get;
            private set;
        }

        /// <summary>
        /// To enumerate all available cutouts for loading plates.
        /// </summary>
        public IEnumerable<TrayTypeCutout> Cutouts
        {
            get
            {
                return _Cutouts;
            }
        }

        /// <summary>
        /// To quickly access all available cutout positions by index.
        /// </summary>
        /// <param name="index">The zero-based integer index into the <see cref="Cutouts"/> enumeration.</param>
        /// <returns><see cref="TrayTypeCutout" /></returns>
        public TrayTypeCutout CutoutAt(int index)
        {
            // Throws ArgumentOutOfRangeException for a negative index or one at or past the count.
            return _Cutouts[index];
        }

        public int IndexOf(TrayTypeCutout c)
        {
            // Uses TrayTypeCutout's default reference equality, so only the same instance is
            // found; otherwise -1.
            return _Cutouts.IndexOf(c);
        }
        /// <summary>
        /// To enumerate all available cutout positions regardless of whether or not anything has been loaded into them yet.
        /// </summary>
        public IEnumerable<DrawerCutoutPosition> CutoutPositions
        {
            get
            {
                // The position index is the list index, so it matches CutoutAt and
                // GetCutoutPosition for the same cutout.
                for(int i = 0; i < _Cutouts.Count; i++)
                    yield return new DrawerCutoutPosition(_Cutouts[i].Name, i);
            }
        }

        /// <summary>
        /// To resolve an index into a strongly-typed object.
        /// </summary>
        /// <param name="index">n+1th cutout from the left where leftmost cutout is 0.</param>
        /// <returns>a new instance of class <see cref="DrawerCutoutPosition"/>.</returns>
        /// <exception cref="ArgumentException">If the passed index exceeds the count of available cutouts.</exception>
        public DrawerCutoutPosition GetCutoutPosition(int index)
        {
            // Only the upper bound is checked; a negative index throws ArgumentOutOfRangeException
            // from the list instead.
            if (index >= _Cutouts.Count)
                throw ExceptionFactory.One.NewArgumentException("Passed index {0} does not exist.", index);
            else
                return new DrawerCutoutPosition(_Cutouts[index].Name, index);
        }

        /// <summary>
        /// The vessel type identifiers that the cutouts of the current tray type accept.
        /// </summary>
        public IEnumerable<int> ValidVesselTypeIDs
        {
            get
            {
                // An empty list is returned so callers get no vessel types rather than an
                // exception from First.
                if (!Cutouts.Any())
                    return new List<int>();

                // The first entry is sufficient so long as all have the same number of columns.
                return
                    from cvt in Cutouts.First().CutoutVesselTypes
                    select cvt.VesselTypeID;
            }
        }
        #endregion

        /// <summary>
        ///  Equatable: The trays or drawers have a unique identifier to determine equality.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>true or false</returns>
        public override bool Equals(object obj)
        {
            TrayType tt = obj as TrayType;

            if (tt == null)
                return false;

            // Equality and hash code use only ID, so two types with the same ID but different
            // cutouts count as equal, including as dictionary keys.
            return tt.ID == this.ID;
        }

        /// <summary>
        /// Uniquely hashcode : generated from the unique id.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }
    }

    /// <summary>
    /// A described cut into a tray or drawer type, for holding vessels.
    /// </summary>
    public class TrayTypeCutout
    {
        #region Public Constructors
        /// <summary>
        /// Initializes a type's cutout.
        /// </summary>
        /// <param name="aName">
        /// The name of the cutout.
        /// </param>
        /// <param name="aVertices">
        /// The (x, y) vertices of the cutout, in millimeters.
        /// </param>
        /// <param name="aOrientation">
        /// See <see cref="Orientation"/>.
        /// </param>
        /// <param name="aCutoutVesselTypes">
        /// See <see cref="CutoutVesselTypes"/>.
        /// </param>
        public TrayTypeCutout(string aName, List<PointF> aVertices, int aOrientation, List<TrayTypeCutoutVesselType> aCutoutVesselTypes)
        {
            SnAssert.NotNull(aCutoutVesselTypes);

            Name = aName;
            // Vertices are kept by reference without a null check, unlike the vessel type list.
            _Vertices = aVertices;
            Orientation = aOrientation;
            _CutoutVesselTypes = aCutoutVesselTypes;
        }

        /// <summary>
        /// A null CutoutVesselTypes in the state throws from the query before the null assertion
        /// runs.
        /// </summary>
        public TrayTypeCutout(TrayTypeCutoutState aState)
            : this(aState.Name, aState.Vertices, aState.Orientation, (from cvt in aState.CutoutVesselTypes
                                                                         select new TrayTypeCutoutVesselType(cvt)).ToList())

        {
        }
        #endregion

        #region Private Fields
        List<TrayTypeCutoutVesselType> _CutoutVesselTypes;
        List<PointF> _Vertices;
        #endregion

        #region Public Properties

        /// <summary>
        /// To enumerate the available vessel morphologies that may fit inside this cutout.
        /// </summary>
        public IEnumerable<TrayTypeCutoutVesselType> CutoutVesselTypes
        {
            get { return _CutoutVesselTypes; }
        }

        /// <summary>
        /// The orientation of the cutout.
        /// </summary>
        public int Orientation
        {
            get;
            private set;
        }

        /// <summary>
        /// The (x, y) vertices of the tray cutout, relative to the tray.
        /// </summary>
        public IEnumerable<PointF> Vertices
        {
            get { return _Vertices; }
        }

        public string Name
        {
            get;
            private set;
        }
        #endregion
    }

    /// <summary>
    /// Describes a morphology of vessel-ware which can be loaded into a cutout.
    /// </summary>
    public class TrayTypeCutoutVesselType
    {
        #region Public Constructors
        /// <summary>
        /// Initializes an allowable vessel type for a cutout.
        /// </summary>
        /// <param name="aVesselTypeID">
        /// Identifies the allowable vessel type.
        /// </param>
        /// <param name="aOffset">
        /// Offset (in millimeters) of the vessel within the containing <see cref="TrayTypeCutout"/>.
        /// </param>
        public TrayTypeCutoutVesselType(int aVesselTypeID, PointF aOffset)
        {
            VesselTypeID = aVesselTypeID;
            Offset = aOffset;
        }

        public TrayTypeCutoutVesselType(TrayTypeCutoutVesselTypeState aState)
            : this(aState.VesselTypeID, aState.Offset)
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Identifies the vessel type that may be loaded into the cutout.
        /// </summary>
        public int VesselTypeID
        {
            get;
            private set;
        }

        /// <summary>
        /// The horizontal and vertical offsets in millimeters of an object loaded into this cutout
        /// measured from the <see cref="TrayTypeCutout"/>.
        /// </summary>
        public PointF Offset
        {
            get;
            private set;
        }
        #endregion
    }

    /// <summary>
    /// State of a tray or drawer type, used to construct a <see cref="TrayType"/>.
    /// </summary>
    public class TrayTypeState
    {
        public int ID;
        public string Name;
        public SizeF Size;
        public byte IdBits;
        public float Thickness;
        public List<TrayTypeCutoutState> Cutouts;
    }

    public class TrayTypeCutoutState
    {
        public List<TrayTypeCutoutVesselTypeState> CutoutVesselTypes;
        public int Orientation;
        public List<PointF> Vertices;
        public string Name;
    }

    public class TrayTypeCutoutVesselTypeState
    {
        public int VesselTypeID;
        public PointF Offset;
    }

    public class CompareTrayByName : IComparer<TrayType>
    {
        /// <summary>
        /// The trailing space is part of the prefix, so only names like "Tray 12" get numeric
        /// ordering.
        /// </summary>
        const string TRAY = @"Tray ";

        public int Compare(TrayType x, TrayType y)
        {
            return Compare(x.Name, y.Name);
        }

        public int Compare(string x, string y)
        {
            // Numeric ordering applies only when both names start with the prefix, so "Tray 2"
            // sorts before "Tray 10"; with mixed names it falls back to culture-sensitive string
            // comparison.
            if (x.IndexOf(TRAY) == 0 && y.IndexOf(TRAY) == 0)
            {
                // When the text after the prefix is not a whole number, e.g. "Tray A", the names
                // fall back to string comparison.
                int px, py;
                if (int.TryParse(x.Substring(TRAY.Length), out px) && int.TryParse(y.Substring(TRAY.Length), out py))
                    return px.CompareTo(py);
            }

            return x.CompareTo(y);
        }
    }

    /// <summary>
    /// Thrown when a tray cannot be found.
    /// </summary>
    [Serializable]
    public class TrayNotFoundException : IncuCyteException
    {
        public TrayNotFoundException() { }

        public TrayNotFoundException(string message)
            : base(message) { }

        public TrayNotFoundException(string messageFormat, params object[] args) 
            : base(messageFormat, args){}

        public TrayNotFoundException(Exception innerException, string message)
            : base(innerException, message) { }

        public TrayNotFoundException(Exception innerException, string messageFormat, params object[] args) 
            : base (innerException, messageFormat, args){}

        /// <summary>
        /// Formats the tray ID into the message, e.g. 7 gives "Tray [ID=7] was not found."
        /// </summary>
        public TrayNotFoundException(int trayID)
            : this("Tray [ID={0}] was not found.", trayID) 
        {
        }

        /// <summary>
        /// Needed for deserialization of the [Serializable] exception.
        /// </summary>
        protected TrayNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
