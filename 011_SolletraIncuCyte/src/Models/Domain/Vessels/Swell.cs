/*
 * Models a well position as a zero-based row and column, each limited to 0 through 255. It is
 * shown as a row letter plus a one-based column, so row 2, column 9 is "C10". Swell compares by
 * value through Equals overloads and the == and != operators, and orders row first, then column.
 * SwellState stores the same pair in public byte fields. SwellEditable is a Swell that can be
 * changed in place and raises ValueChanged when it is. SwellXElementConverter writes a Swell to a
 * "swell" element with col and row attributes and reads it back; reading applies the constructor's
 * range check again.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using Solletra.SystemNamespaceExtensions;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.Vessels 
{
    /// <summary>
    /// 0,0 is swell A1 and 15, 23 is P24.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Swell : IComparable
    {
        /// <summary>
        /// Create or return null.
        /// </summary>
        public static Swell CreateSwell(SwellState val) 
        {
            // Null state gives null. Otherwise the state's row and column go through the
            // range-checked constructor.
            if (val != null)
                return new Swell(val);
            return null;
        }

        /// <summary>
        /// For deserialization. Do not use in application logic.
        /// </summary>
        [JsonConstructor]
        private Swell()
        {
        }

        public Swell(Swell source) : this(source.RowZeroBased, source.ColumnZeroBased)
		{
		}

        /// <summary>
        /// Both values are checked before any assignment, so a failing call leaves nothing half
        /// set.
        /// </summary>
        public Swell(int aRowZeroBased, int aColumnZeroBased) 
        {
            AssertRange(aRowZeroBased,"row");
            AssertRange(aColumnZeroBased,"column");
			RowZeroBased = aRowZeroBased;
			ColumnZeroBased = aColumnZeroBased;
		}

        public Swell(SwellState aState) : this(aState.RowZeroBased, aState.ColumnZeroBased)
        {
        }

        /// <summary>
        /// Lets callers check a row and column pair before construction, instead of catching the
        /// exception.
        /// </summary>
        public static bool ValuesInRange(int aRowZeroBased, int aColumnZeroBased)
        {
            return (!ValueNotInRange(aRowZeroBased) && !ValueNotInRange(aColumnZeroBased));
        }

        /// <summary>
        /// Inclusive.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static private bool ValueNotInRange(int value)
        {
            // Out of range means below 0 or above 255. For example, 256 is rejected and 255 is
            // accepted, which matches the byte range SwellState uses.
            return (value < 0 || value > 255);
        }

        /// <summary>
        /// Inclusive.
        /// </summary>
        private void AssertRange(int value, string rowOrCol)
        {
            if (ValueNotInRange(value))
            {
                string msg = "Swell constrains the {0} value to the inclusive range {{0,255}} but it was {1}."
                    .FormatSafe(rowOrCol, value);
                // The exception's parameter name is always "value", and the message says whether
                // the row or the column failed.
                throw new ArgumentOutOfRangeException("value", msg);
            }
        }

        /// <summary>
        /// Parses "A1" or "C10".
        /// <para/>
        /// Returns null if s can't be parsed.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Swell Parse(string s)
        {
            // Trace for "C10": 'C' - 'A' is 2, so row 2; "10" minus 1 gives column 9. Null returns
            // only for null input, input shorter than two characters, or a second character above
            // '9'. A non-numeric tail throws FormatException, and "A0" gives column -1, which the
            // constructor rejects.
            if (s!=null && s.Length > 1 && s[1] <= '9')
            {
                var row = int.Parse((s[0] - 'A').ToString());
                var col = (short)(int.Parse(s.Substring(1)) - 1);
                return new Swell(row,col);
            }
            return null;
        }

        public static bool TryParse(string s, out Swell swell)
        {
            swell = null;
            // Uses the same checks as Parse, but a non-numeric tail returns false instead of
            // throwing. Column values outside the range still reach the constructor.
            if (s!=null && s.Length > 1 && s[1] <= '9')
            {
                int row, col;
                if (int.TryParse((s[0] - 'A').ToString(), out row)
                    && int.TryParse(s.Substring(1), out col))
                {
                    swell = new Swell(row,(short)col-1);    
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Protected setter so SwellEditable can change the position in place.
        /// </summary>
        [JsonProperty]
        public int RowZeroBased { get; protected set; }
        
        public string RowString
        {
            // Row 0 gives "A" and row 25 gives "Z". Higher rows give the characters that follow
            // 'Z'.
            get { return Convert.ToChar(('A' + this.RowZeroBased)).ToString(); }
        }

        [JsonProperty]
        public int ColumnZeroBased { get; protected set; }
        
        public string ColumnString
        {
            // One-based: column 0 prints as "1".
            get { return (this.ColumnZeroBased + 1).ToString(); }
        }

        public string Description
        {
            get { return RowString + ColumnString; }
        }

        public override bool Equals(object obj)
        {
            return Equals(this, obj as Swell);
        }

        /// <summary>
        /// Delegates to the static Equals, which checks references and uses object casts, so ==
        /// never calls itself.
        /// </summary>
        public static bool operator ==(Swell x, Swell y)
        {
            return Swell.Equals(x, y);
        }

        public static bool operator !=(Swell x, Swell y)
        {
            return !Swell.Equals(x, y);
        }

        public bool Equals(Swell s)
        {
            // s != null calls the overloaded operator. That ends in the static Equals' reference
            // checks and does not recurse back here.
            return s != null && RowZeroBased == s.RowZeroBased && ColumnZeroBased == s.ColumnZeroBased;
        }

        /// <summary>
        /// Returns true if lhs and rhs are equal (they point to the same instance or
        /// their memberwise values are equal). 
        /// <para/>
        /// Relies on Equals(Swell rhs).
        /// </summary>
        public static bool Equals(Swell lhs, Swell rhs)
        {
            // If they're the same object (or both null), then they're equal.
            if (Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            // If one of them is null, they're not equal.
            if ((object)lhs == null || (object)rhs == null)
            {
                return false;
            }
            // They're both non-null, so we can check their member data for equality.
            return lhs.Equals(rhs);
        }

        public override int GetHashCode()
        {
            // XOR of the two coordinates. Row 1, column 2 and row 2, column 1 both hash to 3, but
            // Equals still tells them apart.
            return RowZeroBased.GetHashCode() ^ ColumnZeroBased.GetHashCode();
        }
        
        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Same rule as ScanDateTime.EqualScanDateTimes: both null counts as equal, then counts
        /// must match and no distinct left value may be missing on the right.
        /// </summary>
        public static bool EqualSwells(IEnumerable<Swell> lhs, IEnumerable<Swell> rhs)
        {
            var lhsIsNull = (lhs == null);
            var rhsIsNull = (rhs == null);
            if (lhsIsNull != rhsIsNull)
            {
                return false;
            }
            if (lhsIsNull)
            {
                return true;
            }
            if (lhs.Count() != rhs.Count())
            {
                return false;
            }
            var difference = lhs.Except(rhs);
            return !(difference.Any());
        }

        public XElement ToXElement()
        {
            // A new converter each call. The converter holds only constant names.
            var conv = new SwellXElementConverter();
            return conv.ToXElement(this);
        }

        #region IComparable Members

        /// <summary>
        /// Row-based using row then column.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Orders by row, then by column, so A2 (0,1) comes before B1 (1,0). A null obj returns
            // -1, placing this instance before null.
            var sx = obj as Swell;
            if (obj == null)
            {
                return -1;
            }
            if (this.RowZeroBased == sx.RowZeroBased)
            {
                if (this.ColumnZeroBased == sx.ColumnZeroBased)
                {
                    return 0;
                }
                return this.ColumnZeroBased.CompareTo(sx.ColumnZeroBased);
            }
            return this.RowZeroBased.CompareTo(sx.RowZeroBased);
        }

        #endregion
    }

    /// <summary>
    /// Same position as Swell, stored as public byte fields that default to 0, which is A1.
    /// </summary>
    public class SwellState
    {
        public SwellState() 
        {
        }

        public SwellState(int aRowZeroBased, int aColumnZeroBased)
        {
            // Convert.ToByte throws OverflowException outside 0 through 255, which matches Swell's
            // range.
            RowZeroBased = Convert.ToByte(aRowZeroBased);
            ColumnZeroBased = Convert.ToByte(aColumnZeroBased);
        }

        public SwellState(Swell s) : this(s.RowZeroBased, s.ColumnZeroBased)
        {
        }

        public SwellState DeepCopy() 
        {
            // The only fields are two bytes, so a memberwise clone copies everything.
            return MemberwiseClone() as SwellState;
        }

        public byte RowZeroBased = 0;
        public byte ColumnZeroBased = 0;

        public override bool Equals(object obj)
        {
            SwellState s = obj as SwellState;
            if (s == null)
            {
                return false;
            }
            return s.RowZeroBased == this.RowZeroBased && s.ColumnZeroBased == this.ColumnZeroBased;
        }

        public override int GetHashCode()
        {
            return RowZeroBased.GetHashCode() ^ ColumnZeroBased.GetHashCode();
        }

        public override string ToString()
        {
            // Builds a Swell to reuse its formatting, so row 0, column 0 prints "A1".
            return new Swell(this).ToString();
        }

    }

    /// <summary>
    /// Mutable Swell. ValueChanged is a public delegate field, not an event, so outside code can
    /// assign it or invoke it directly.
    /// </summary>
    public class SwellEditable : Swell
    {
        public EventHandler ValueChanged;

        public SwellEditable(Swell s) : base(s) 
        {
        }
        
        public SwellEditable(SwellEditable s) : base(s)
        {
        }

        public SwellEditable(int aRowZeroBased, int aColumnZeroBased) : base(aRowZeroBased, aColumnZeroBased)
        {
        }

        public void SetValue(Swell s)
        {
            SetValue(s.RowZeroBased, s.ColumnZeroBased);
        }

        public void SetValue(int aRowZeroBased, int aColumnZeroBased)
        {
            // The change flag is worked out before assignment, so handlers run only when the
            // position actually changes. Unlike the constructors, this method applies no range
            // check.
            bool differ = RowZeroBased != aRowZeroBased ||   (ColumnZeroBased != aColumnZeroBased);
            RowZeroBased = aRowZeroBased;
            ColumnZeroBased = aColumnZeroBased;
            if (differ)
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, new EventArgs());
                }
            }
        }
    }

    public class SwellXElementConverter
    {
        public const string SwellXName = "swell";

        const string ColXName = "col";
        const string RowXName = "row";

        public XElement ToXml(Swell s)
        {
            // Attributes hold zero-based values, for example <swell col="9" row="2"/> for C10.
            var e = new XElement(SwellXName, new XAttribute(ColXName, s.ColumnZeroBased), new XAttribute(RowXName, s.RowZeroBased));
            return e;
        }

        public XElement ToXElement(Swell s)
        {
            return ToXml(s);
        }

        public Swell ToSwell(XElement xe)
        {
            SnAssert.NotNull(xe);
            // Matches on LocalName only, so any XML namespace on the element is ignored.
            if (xe.Name.LocalName != SwellXName)
            {
                throw ExceptionFactory.One.NewArgumentException("Expects XName {0} but got {1}.", SwellXName, xe.Name.LocalName);
            }
            // Both attributes are read as Int32 before the range-checked constructor validates
            // them.
            int col = xe.Int32AttributeVal(ColXName);
            int row = xe.Int32AttributeVal(RowXName);
            return new Swell(row, col);
        }
    }
}
