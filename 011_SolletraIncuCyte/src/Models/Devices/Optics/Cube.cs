/*
 * Optical cube identified solely by its integer ID: equality, hashing and the derived cube type
 * all come from ID, while Name serves display and ShortName. Colours live in a CubeColorSet, and
 * per-colour queries compare a colour by ID against Color1, Color2 and Color3 in that order. A
 * cube is built directly or from a CubeState, and ToCubeState and StateDeepCopy both build a new
 * CubeState from the current cube.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
    /// <summary>
    /// Represents an optical cube (fliter box) which has up to 3 colors.  
    /// </summary>
    public class Cube
    {
        [JsonConstructor]
        public Cube(int id, CubeColorSet cubeColorSet, string name)
        {
            SnAssert.NotNullOrWhiteSpace(name);

            this.ID = id;
            this.Colors = cubeColorSet;
            this.Name = name;
        }

        /// <summary>
        /// Passes this cube into ToCubeColorSet so the rebuilt colours can refer back to it; the
        /// name must be non-blank, as in the JSON constructor.
        /// </summary>
        public Cube(CubeState aState)
        {
            SnAssert.NotNullOrWhiteSpace(aState.Name);

            this.ID = aState.ID;
            this.Colors = aState.Colors.ToCubeColorSet(this);
            this.Name = aState.Name;
        }

        public CubeState ToCubeState()
        {
            return new CubeState(this);
        }
        #region ***** Properties *****
        public int ID { get; private set; }

        [JsonIgnore]
        public CubeColorSet Colors { get; private set; }
        public bool Is3ColorCube => Colors.Has3Colors;
        public CubeColor Color1 => Colors.Color1;
        public bool IsColor1(CubeColor val) => HaveSameIDs(Color1, val);
        public CubeColor Color2 => Colors.Color2;
        public bool IsColor2(CubeColor val) => HaveSameIDs(Color2, val);

        /// <summary>
        /// False when either colour is null, so IsColor1 and IsColor2 never match a missing colour,
        /// even for a null argument.
        /// </summary>
        private bool HaveSameIDs(CubeColor a, CubeColor b)
        {
            return a != null && b != null && a.ID == b.ID;
        }

        [JsonIgnore]
        public bool HasColor => Colors.HasColor();

        public string Name { get; private set; }

        /// <summary>
        /// The Name with the term " Optical Module" (if contained) and everything
        /// following it removed.
        /// </summary>
        public string ShortName
        {
            // Cuts at the first occurrence: "ABC Optical Module v2" becomes "ABC", and a name
            // without the term comes back unchanged.
            get
            {
                string ret = Name;
                string str_ChangeThis = " Optical Module";
                if (Name.Contains(str_ChangeThis))
                {
                    int index = Name.IndexOf(str_ChangeThis);
                    ret = Name.Remove(index);
                }
                return ret;
            }
        }
        #endregion
        #region ***** Methods *****
        /// <summary>
        /// Only IDs are compared, so two cubes with the same ID but different names or colours are
        /// equal; GetHashCode uses the same ID to stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Cube;
            if (other == null)
            {
                return false;
            }

            return this.ID == other.ID;
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

        public CubeState StateDeepCopy()
        {
            return ToCubeState();
        }
        #endregion

        /// <summary>
        /// These helpers fall back to the fixed labels "Color1", "Color2" or "Color3" when the
        /// cube, its colour set or that colour is null. Color1 and Color3 always pass false to
        /// GetDisplayName, so only Color2 can take the non-ATP display override.
        /// </summary>
        public static string Color1NameSafe(Cube c)
        {
            if (c?.Colors?.Color1 != null)
            {
                return c.Colors.Color1.GetDisplayName(false);
            }
            else
            {
                return "Color1";
            }
        }

        public static string Color2NameSafe(Cube c, bool notAtp)
        {
            if (c?.Colors?.Color2 != null)
            {
                return c.Colors.Color2.GetDisplayName(notAtp);
            }
            else
            {
                return "Color2";
            }
        }

        public static string Color3NameSafe(Cube c)
        {
            if (c?.Colors?.Color3 != null)
            {
                return c.Colors.Color3.GetDisplayName(false);
            }
            else
            {
                return "Color3";
            }
        }

        /// <summary>
        /// Checks Color1, then Color2, then Color3 with CubeColor.Equals, which matches on ID. An
        /// empty slot never matches because Equals returns false for null, a colour found in no
        /// slot throws CubeColorNotFoundException, and a null cc throws before any check.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorImageType GetSinglePlaneColorImageType(CubeColor cc)
        {
            if (cc.Equals(Colors.Color1))
            {
                return Domain.Images.ScanVesselColorImageTypeCode.Color1.ToColorImageType();
            }
            if (cc.Equals(Colors.Color2))
            {
                return Domain.Images.ScanVesselColorImageTypeCode.Color2.ToColorImageType();
            }
            if (cc.Equals(Colors.Color3))
            {
                return Domain.Images.ScanVesselColorImageTypeCode.Color3.ToColorImageType();
            }
            throw new CubeColorNotFoundException(cc);

        }

        /// <summary>
        /// The colour channel this cube images the colour in; a colour not on this cube throws.
        /// </summary>
        public Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes.ColorChannelType GetImageChannelType(CubeColor cc)
        {
            return GetSinglePlaneColorImageType(cc).ChannelType;
        }

        /// <summary>
        /// Swaps between the first two colours only: Color1 gives Color2 (null if the cube has
        /// none) and Color2 gives Color1; Color3 or any other colour throws.
        /// </summary>
        public CubeColor GetOtherCubeColor(CubeColor cc)
        {
            if (cc.Equals(Color1))
            {
                return Color2;
            }
            if (cc.Equals(Color2))
            {
                return Color1;
            }
            throw new CubeColorNotFoundException(cc);
        }

        public CubeTypeCode CubeType => this.ID.ToCubeTypeCode();

    }

}
