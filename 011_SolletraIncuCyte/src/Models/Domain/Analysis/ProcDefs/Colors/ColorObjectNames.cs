/*
 * Models per-channel object names in two forms and converts between them. ColorObjectName holds a
 * ColorAlysChannelType object fixed at construction; ColorObjectNameState holds only the channel
 * code, with settable properties. Each form converts to the other through ToColorAlysChannelType
 * and CodeColor. ColorObjectNameSet keys names by channel type over three colors and four
 * overlaps, while ColorObjectNameStateSet keys states by code over ten slots that add three bottom
 * colors. Both sets fill every slot in their constructors, write only through an indexer that
 * calls the inherited Validate, and convert to each other by walking the source set's All.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Sets;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors
{
    public class ColorObjectNameState
    {
        public ColorObjectNameState()
        {
        }

        public ColorObjectNameState(ColorAlysChannelTypeCode code)
        {
            ChannelType = code;
        }

        /// <summary>
        /// Reads procDefColor and its ChannelType without null checks, so a null argument or a null
        /// channel type throws NullReferenceException.
        /// </summary>
        public ColorObjectNameState(ColorObjectName procDefColor)
        {
            ObjectName = procDefColor.ObjectName;
            ChannelType = procDefColor.ChannelType.CodeColor;
        }

        public ColorObjectName ToColorObjectName()
        {
            return new ColorObjectName(this);
        }

        public string ObjectName { get; set; }
        public ColorAlysChannelTypeCode ChannelType { get; set; }
    }

    public class ColorObjectName
    {
        public ColorObjectName(ColorAlysChannelType channelType, string objectName)
        {
            // Only the channel type goes through SnAssert.NotNull; ObjectName may be null, which
            // the set constructors use for unnamed slots.
            SnAssert.NotNull(channelType);

            ChannelType = channelType;
            ObjectName = objectName;
        }

        /// <summary>
        /// Copies the channel type reference and the name into a new object; a null source arrives
        /// at the main constructor as a null channel type.
        /// </summary>
        public ColorObjectName(ColorObjectName colorObjectName)
            :this(colorObjectName?.ChannelType, colorObjectName?.ObjectName)
        {
        }

        /// <summary>
        /// If colorState is null, the null-conditional chain short-circuits to a null channel type
        /// before ToColorAlysChannelType runs.
        /// </summary>
        public ColorObjectName(ColorObjectNameState colorState)
            : this(colorState?.ChannelType.ToColorAlysChannelType(), colorState?.ObjectName)
        { }

        public ColorObjectNameState ToColorObjectNameState()
        {
            return new ColorObjectNameState(this);
        }

        public string ObjectName { get; set; }
        /// <summary>
        /// Get-only, so an entry's channel type cannot change after construction, while ObjectName
        /// stays settable.
        /// </summary>
        public ColorAlysChannelType ChannelType { get; }
    }

    public class ColorObjectNameSet : AlysChannelTypeSet
    {
        private Dictionary<ColorAlysChannelType, ColorObjectName> _names;
        
        private void todo()
        {
        }

        /// <summary>
        /// Every argument is optional, and each missing one becomes an unnamed entry of its own
        /// channel type, so all seven properties are non-null after construction; this set has no
        /// bottom slots.
        /// </summary>
        public ColorObjectNameSet(
            ColorObjectName c1 = null,
            ColorObjectName c2 = null,
            ColorObjectName c3 = null,
            ColorObjectName ol12 = null,
            ColorObjectName ol13 = null,
            ColorObjectName ol23 = null,
            ColorObjectName ol123 = null)
        {
            _names = new Dictionary<ColorAlysChannelType, ColorObjectName>();

            Color1 = c1 ?? new ColorObjectName(C1, null);
            Color2 = c2 ?? new ColorObjectName(C2, null);
            Color3 = c3 ?? new ColorObjectName(C3, null);

            Overlap12 = ol12 ?? new ColorObjectName(Ov12, null);
            Overlap13 = ol13 ?? new ColorObjectName(Ov13, null);
            Overlap23 = ol23 ?? new ColorObjectName(Ov23, null);
            Overlap123 = ol123 ?? new ColorObjectName(Ov123, null);
        }

        /// <summary>
        /// The state set's All yields every one of its ten slots, named or not. Each is converted
        /// and written under the channel type its code converts to, on top of the seven entries
        /// seeded here.
        /// </summary>
        public ColorObjectNameSet(ColorObjectNameStateSet objNameStateSet)
            : this()
        {
            if (objNameStateSet == null)
            {
                return;
            }

            foreach (ColorObjectNameState sphObjName in objNameStateSet.All)
            {
                this[sphObjName.ChannelType.ToColorAlysChannelType()] = sphObjName.ToColorObjectName();
            }
        }

        /// <summary>
        /// Each entry is rebuilt with the copy constructor, so renaming an entry in one set leaves
        /// the other set unchanged.
        /// </summary>
        public ColorObjectNameSet(ColorObjectNameSet objNameSet)
            : this()
        {
            if(objNameSet == null)
            {
                return;
            }

            foreach (ColorObjectName objName in objNameSet.All)
            {
                this[objName.ChannelType] = new ColorObjectName(objName);
            }
        }

        public ColorObjectName Color1 { get { return this[C1]; } private set { this[C1] = value; } }
        public ColorObjectName Color2 { get { return this[C2]; } private set { this[C2] = value; } }
        public ColorObjectName Color3 { get { return this[C3]; } private set { this[C3] = value; } }
        public ColorObjectName Overlap12 { get { return this[Ov12]; } private set { this[Ov12] = value; } }
        public ColorObjectName Overlap13 { get { return this[Ov13]; } private set { this[Ov13] = value; } }
        public ColorObjectName Overlap23 { get { return this[Ov23]; } private set { this[Ov23] = value; } }
        public ColorObjectName Overlap123 { get { return this[Ov123]; } private set { this[Ov123] = value; } }

        public ColorObjectName this[ColorAlysChannelType val]
        {
            get
            {
                return (_names.ContainsKey(val) ? _names[val] : null);
            }

            // Private, so slots change only inside the constructors; unlike the state set, a null
            // value is stored as null and later skipped by All.
            private set
            {
                Validate(value?.ChannelType, val);
                _names[val] = value;
            }
        }

        public IEnumerable<ColorObjectName> All
        {
            get
            {
                foreach (KeyValuePair<ColorAlysChannelType, ColorObjectName> entry in _names)
                {
                    if (entry.Value != null)
                    {
                        yield return entry.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Round-trips through the state set's constructor, which writes every entry back by its
        /// CodeColor, whether it is named or not.
        /// </summary>
        public ColorObjectNameStateSet ToColorObjectNameStateSet()
        {
            return new ColorObjectNameStateSet(this);
        }
    }

    /// <summary>
    /// Mutable, code-keyed counterpart of ColorObjectNameSet with ten slots; its public setters let
    /// callers replace any slot.
    /// </summary>
    public class ColorObjectNameStateSet : ColorAlysChannelTypeStateSet
    {
        private Dictionary<ColorAlysChannelTypeCode, ColorObjectNameState> _names;

        private void todo()
        {
        }

        /// <summary>
        /// Seeds all ten slots with unnamed states so that none of the properties reads null.
        /// </summary>
        public ColorObjectNameStateSet()
        {
            _names = new Dictionary<ColorAlysChannelTypeCode, ColorObjectNameState>();

            Color1 = new ColorObjectNameState(C1);
            Color2 = new ColorObjectNameState(C2);
            Color3 = new ColorObjectNameState(C3);
            Color1Bottom = new ColorObjectNameState(C1Bottom);
            Color2Bottom = new ColorObjectNameState(C2Bottom);
            Color3Bottom = new ColorObjectNameState(C3Bottom);
            Overlap12 = new ColorObjectNameState(Ov12);
            Overlap13 = new ColorObjectNameState(Ov13);
            Overlap23 = new ColorObjectNameState(Ov23);
            Overlap123 = new ColorObjectNameState(Ov123);
        }

        /// <summary>
        /// Chains to the seeding constructor, then assigns each argument through its property. A
        /// null argument passes through the indexer and becomes a fresh unnamed state, so every
        /// slot is still filled.
        /// </summary>
        public ColorObjectNameStateSet(ColorObjectNameState c1 = null,
            ColorObjectNameState c2 = null,
            ColorObjectNameState c3 = null,
            ColorObjectNameState c1b = null,
            ColorObjectNameState c2b = null,
            ColorObjectNameState c3b = null,
            ColorObjectNameState ol12 = null,
            ColorObjectNameState ol13 = null,
            ColorObjectNameState ol23 = null,
            ColorObjectNameState ol123 = null)
            : this()
        {
            Color1 = c1;
            Color2 = c2;
            Color3 = c3;
            Color1Bottom = c1b;
            Color2Bottom = c2b;
            Color3Bottom = c3b;

            Overlap12 = ol12;
            Overlap13 = ol13;
            Overlap23 = ol23;
            Overlap123 = ol123;
        }

        public ColorObjectNameStateSet(ColorObjectNameSet objNameSet)
            : this()
        {
            if (objNameSet == null)
            {
                return;
            }

            foreach (ColorObjectName objName in objNameSet.All)
            {
                // The entry's channel type is reduced to its code, and the slot receives a new
                // state built from the entry's name and that code.
                ColorAlysChannelTypeCode actc = objName.ChannelType.CodeColor;
                this[actc] = objName.ToColorObjectNameState();
            }
        }

        public ColorObjectNameState Color1 { get { return this[C1]; } set { this[C1] = value; } }
        public ColorObjectNameState Color2 { get { return this[C2]; } set { this[C2] = value; } }
        public ColorObjectNameState Color3 { get { return this[C3]; } set { this[C3] = value; } }

        public ColorObjectNameState Color1Bottom { get { return this[C1Bottom]; } set { this[C1Bottom] = value; } }
        public ColorObjectNameState Color2Bottom { get { return this[C2Bottom]; } set { this[C2Bottom] = value; } }
        public ColorObjectNameState Color3Bottom { get { return this[C3Bottom]; } set { this[C3Bottom] = value; } }

        public ColorObjectNameState Overlap12 { get { return this[Ov12]; } set { this[Ov12] = value; } }
        public ColorObjectNameState Overlap13 { get { return this[Ov13]; } set { this[Ov13] = value; } }
        public ColorObjectNameState Overlap23 { get { return this[Ov23]; } set { this[Ov23] = value; } }
        public ColorObjectNameState Overlap123 { get { return this[Ov123]; } set { this[Ov123] = value; } }


        public ColorObjectNameState this[ColorAlysChannelTypeCode code]
        {
            get
            {
                return (_names.ContainsKey(code) ? _names[code] : null);
            }

            set
            {
                // Checks the value's code against the key through the inherited Validate, and
                // passes null when value is null.
                Validate(value?.ChannelType, code);

                // Null becomes an unnamed state for the code, so slots written here are never
                // null.
                _names[code] = value ?? new ColorObjectNameState(code);
            }
        }

        public IEnumerable<ColorObjectNameState> All
        {
            get
            {
                foreach (KeyValuePair<ColorAlysChannelTypeCode, ColorObjectNameState> entry in _names)
                {
                    // Because the setter never stores null, this yields every written slot,
                    // unnamed ones included; ColorEngDefStateSet.All, by contrast, drops slots
                    // without a definition.
                    if (entry.Value != null)
                    {
                        yield return entry.Value;
                    }
                }
            }
        }

        public ColorObjectNameSet ToColorObjectNameSet()
        {
            return new ColorObjectNameSet(this);
        }
    }
}
