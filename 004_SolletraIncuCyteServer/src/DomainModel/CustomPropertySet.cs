using System;
using System.Collections.Generic;
using Solletra.Validation;

namespace Solletra.IncuCyte.Server.DomainModel
{
    /// <summary>
    /// A name/value pair held as a struct, so assignment copies it; the constructor and setters do
    /// no checking.
    /// </summary>
    public struct CustomVesselProperty
    {
        #region Contracts

        /// <summary>
        /// Stands in for the name when only a value is known, as used by FromValueOnly and
        /// GetEmpty.
        /// </summary>
        public const string NameNotSetLabel = "<<Not Currently Set>>";

        #endregion

        #region Members

        string name;
        string value;

        #endregion

        #region Interface

        public CustomVesselProperty(string name, string value)
        {
            // No validation here - we do it only when submitting to DB.
            // NOTE: this may be called from the Server to construct the type, but will never be
            // called from the consumers Client since it only uses the read-only interface, so
            // there will be no conflict there

            this.value = value;
            this.name = name;
        }

        /// <summary>
        /// Value is set to String.Empty here, not null.
        /// </summary>
        public static CustomVesselProperty FromNameOnly(string name)
        {
            return new CustomVesselProperty(name, String.Empty);
        }

        public static CustomVesselProperty FromValueOnly(string value)
        {
            return new CustomVesselProperty(NameNotSetLabel, value);
        }

        public static CustomVesselProperty GetEmpty()
        {
            return new CustomVesselProperty(NameNotSetLabel, String.Empty);
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        #endregion

    }

    #region CustomProperty Exceptions

    /// <summary>
    /// Thrown by Create(names, values) when the two arrays differ in length.
    /// </summary>
    public class CustomPropertyNameValueMismatchException : ApplicationException
    {
        public CustomPropertyNameValueMismatchException(string message) : base(message) {}
    }

    public class DuplicateCustomPropertyNameException : ApplicationException
    {
        public DuplicateCustomPropertyNameException(string message) : base(message)
        { }
    }

    public class TooManyCustomPropertiesException : ApplicationException
    {
        public TooManyCustomPropertiesException(string message) : base(message)
        { }
    }

    /// <summary>
    /// Pairs a vessel set and a scan set and requires that no name appears in both; the check runs
    /// once in the constructor, so later Add calls on either set are not checked across sets.
    /// </summary>
    public class ScanAndVesselCustomPropertySet
    {
        CustomPropertySet _vesselSet;
        CustomPropertySet _scanSet;

        public ScanAndVesselCustomPropertySet(CustomPropertySet vesselSet, CustomPropertySet scanSet)
        {
            if (vesselSet == null)
            {
                throw new ArgumentNullException("The Vessel Custom Property Set cannot be null.");
            }
            _vesselSet = vesselSet;

            if (scanSet == null)
            {
                throw new ArgumentNullException("The Scan Custom Property Set cannot be null.");
            }
            _scanSet = scanSet;

            AssertNoDuplicateNames();
        }

        public CustomPropertySet VesselCustomPropertySet
        {
            get { return _vesselSet; }
        }

        public CustomPropertySet ScanCustomPropertySet
        {
            get { return _scanSet; }
        }

        /// <summary>
        /// Duplicates inside a single set are also caught, since both sets feed one dictionary.
        /// </summary>
        private void AssertNoDuplicateNames()
        {
            // Treat these sets as a joined enumeration and validate names across all items
            Dictionary<string, string> names = new Dictionary<string, string>(10);

            // Order is Scan then Vessel
            AssertNoDuplicateNames(names, _scanSet);
            AssertNoDuplicateNames(names, _vesselSet);
        }

        private void AssertNoDuplicateNames(Dictionary<string, string> names, CustomPropertySet set)
        {
            foreach (ICustomProperty_get item in set)
            {
                // ContainsKey uses the default ordinal, case-sensitive string comparison, and a
                // null NameString would make it throw.
                if (names.ContainsKey(item.NameString))
                {
                    throw new DuplicateCustomPropertyNameException(
                        "Duplicate names in Scan and Vessel Properties are prohibited.");
                }
                else
                {
                    names.Add(item.NameString, item.NameString);
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Holds at most MaxCount properties with unique names, kept in the order they were added.
    /// </summary>
    public class CustomPropertySet : System.Collections.Generic.IEnumerable<ICustomProperty_get>
    {
        #region Contract

        public const int MaxCount = 5;

        #endregion

        #region Member

        List<ICustomProperty_get> _properties;

        #endregion

        #region Interface

        public CustomPropertySet()
        {
            _properties = new List<ICustomProperty_get>();
        }

        /// <summary>
        /// A convenience method for creating a CustomPropertySet where
        /// there is only a name set, and no value. A CustomProperty
        /// object will be allocated for each string provided.
        /// </summary>
        /// <param name="names">An array of Custom Property Names</param>
        /// <returns>A CustomPropertySet with a property for each name</returns>
        public static CustomPropertySet Create(String[] names)
        {
            // A null array gives an empty set; each name gets a null value.
            if (names == null) names = new string[] { }; // protect against null

            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            foreach (string name in names)
            {
                pairs.Add(new KeyValuePair<string, string>(name, null));
            }
            return Create(pairs);
        }

        /// <summary>
        /// A convenience method for creating a CustomPropertySet
        /// </summary>
        /// <param name="names">An array of Custom Property Names</param>
        /// <param name="values">An array of Custom Property Values</param>
        /// <returns>A filled CustomPropertySet. A CustomProperty object will be allocated
        /// for each name and value provided.</returns>
        /// <exception cref="CustomPropertyNameValueMismatchException">If the number
        /// of names and values does not match exactly.</exception>
        public static CustomPropertySet Create(String[] names, String[] values)
        {
            // Protect against null
            if (names == null) names = new string[] { };
            if (values == null) values = new string[] { };

            // Require an invariant length (otherwise who's the master?)
            if (names.Length != values.Length)
            {
                throw new CustomPropertyNameValueMismatchException(
                    "Creating a Custom Property Set requires an equal number of names and values.");
            }

            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < names.Length; i++)
            {
                pairs.Add(new KeyValuePair<string, string>(names[i], values[i]));
            }
            return Create(pairs);
        }

        /// <summary>
        /// A builder method for creating a CustomPropertySet from a list of KeyValuePairs.
        /// A CustomProperty object is created for each pair.
        /// </summary>
        private static CustomPropertySet Create(List<KeyValuePair<string, string>> pairs)
        {
            // The count is checked before any item is built, so an oversized list fails whole; Add
            // repeats the check per item.
            if (pairs != null &&
                pairs.Count > CustomPropertySet.MaxCount)
            {
                ThrowFiveItemMaxException();
            }

            CustomPropertySet set = new CustomPropertySet();

            // A null pairs list would throw here; the public overloads always pass a list.
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                set.Add(pair.Key, pair.Value);
            }

            return set;
        }

        private static void ThrowFiveItemMaxException()
        {
            // The message text says five, so it must change together with MaxCount.
            throw new TooManyCustomPropertiesException(
                "The maximum number of Custom Properties allowed is five.");
        }


        public void Add(string name)
        {
            Add(new CustomProperty(name));
        }

        public void Add(string name, string value)
        {
            Add(new CustomProperty(name, value));
        }

        /// <summary>
        /// Adds a property to the set.
        /// </summary>
        /// <exception cref="TooManyCustomPropertiesException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public void Add(ICustomProperty_get property)
        {
            if (property == null)
            {
                throw new ArgumentNullException("Property",
                    "Custom Properties may not be null.");
            }

            // Equality is enough because Add is the only way in and it stops at MaxCount.
            if (_properties.Count == MaxCount)
            {
                ThrowFiveItemMaxException();
            }

            // A duplicate throws ArgumentException and leaves the set unchanged.
            if (!ContainsName(property))
            {
                _properties.Add(property);
            }
            else
            {
                throw new ArgumentException(
                    String.Format("This Custom Property Set already contains {0} and does not allow duplicate names.",
                    property.NameString));
            }
        }

        /// <summary>
        /// Uses the equality provider for null guarantee.
        /// </summary>
        private bool ContainsName(ICustomProperty_get property)
        {
            if (property == null) return false;

            return _properties.Exists(property.IsNameEqualTo);
        }

        #endregion

        #region IEnumerable<ICustomProperty_get>

        public int Count
        {
            get { return _properties.Count; }
        }

        #region IEnumerable<ICustomProperty> Members

        /// <summary>
        /// Returns an enumerator over the Custom Properties allocated with this Set.
        /// This will never be null.
        /// Uses add ordering.
        /// </summary>
        public System.Collections.Generic.IEnumerator<ICustomProperty_get> GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        #endregion
        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Provides validation and core behaviors for Custom Property
    /// values and names. Derived classes may implement interfaces
    /// to guarantee behaviors.
    /// </summary>
    public abstract class CustomPropertyItem
    {
        #region Members

        /// <summary>
        /// The stored value is always the output of PrepareForSet, so a subclass's checks run on
        /// both construction and every set.
        /// </summary>
        string _value;
        PrimitiveTypeValidator _validator;

        #endregion

        #region Interface

        public CustomPropertyItem(string value)
        {
            // The validator is created lazily, on first use.
            _validator = null;
            // This virtual call runs before the derived constructor body, so PrepareForSet
            // overrides must not rely on fields set in derived constructors.
            Value = value;
        }

        public string Value
        {
            get { return _value; }
            set { _value = PrepareForSet(value); }
        }

        protected virtual string PrepareForSet(string value)
        {
            return value;
        }

        /// <summary>
        /// Built on first use and then kept for the life of this item.
        /// </summary>
        protected PrimitiveTypeValidator Validator
        {
            get
            {
                if (_validator == null)
                {
                    _validator = new PrimitiveTypeValidator();
                }
                return _validator;
            }
        }

        #endregion
    }

    /// <summary>
    /// Simple Value-Semantic helper for custom property names.
    /// </summary>
    public class CustomPropertyName : CustomPropertyItem
    {
        #region Contracts

        public const int MaxLength = 20;

        #endregion

        #region Interface

        public CustomPropertyName(string value)
            : base(value)
        { }

        protected override string PrepareForSet(string value)
        {
            value = base.PrepareForSet(value);
            // Validation result is used from here on, so the stored name is what the validator
            // returns, not the raw input.
            IValidationResult result = Validator.AssertIsValid(value, CustomPropertyName.MaxLength,
            "Custom Property Name", false, false, false);
            AssertIsNotProhibitedName(result.Value);

            return result.Value;
        }
        
       

        private void AssertIsNotProhibitedName(string name)
        {
            if(IsProhibitedName(name)) 
            {
                throw new ArgumentException(
                    string.Format("Custom Property Names may not use reserved words which includes '{0}'.", name),
                    "Custom Property Name");
            }
        }
        
        public bool IsProhibitedName(string name)
        {
            if (name == null)
            {
                return false;
            }


            // Only the name is lowercased, so the list entries must stay lowercase; for example
            // "Barcode" matches, but " barcode" with a leading space does not.
            return Array.Exists<string>(CustomPropertyName.ProhibitedNameStrings, name.ToLower().Equals);

        }

        /// <summary>
        /// This is a public, non-readonly static array, so any code can replace it or change its
        /// entries.
        /// </summary>
        public static string[] ProhibitedNameStrings =
            new string[]
            {
                "label", "cell type", "celltype",
                "vessel type", "vesseltype",
                "type",
                "vessel id", "vesselid",
                "bar code", "barcode",
                "passage",
                "user name", "username",
                "time of scan", "timeofscan",
                "tray position", "trayposition",
                "cutout position", "cutoutposition"
            };

        #endregion
    }

    /// <summary>
    /// Simple Value-Semantic provider for custom property
    /// interface values
    /// </summary>
    public class CustomPropertyValue : CustomPropertyItem
    {
        #region Contracts

        public const int MaxLength = 20;

        #endregion

        #region Interface

        public CustomPropertyValue(string value)
            : base(value)
        { }

        public CustomPropertyValue()
            : base(null)
        { }

        protected override string PrepareForSet(string value)
        {
            // Only values are trimmed before validation; names are passed to the validator as
            // given.
            if (value != null)
            {
                // Remove Leading and trailing space
                value = value.Trim();
            }
            value = base.PrepareForSet(value);

            // The length limit comes from CustomPropertyName.MaxLength, not this class's
            // MaxLength; both are 20 today, so a change to only one of them has no effect here.
            return Validator.AssertIsValid(value, CustomPropertyName.MaxLength,
            "Custom Property Value", true, true, true).Value;
        }

        #endregion
    }
}
