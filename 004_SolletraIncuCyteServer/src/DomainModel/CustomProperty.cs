/*
 * Holds a required name object and value object as one property. Each constructor funnels into the
 * first, which rejects a null name or value. The string overloads build the name and value objects
 * from text, and the single-argument overloads use the parameterless value constructor. Read-only
 * accessors expose both objects and their inner strings, and names are compared as strings.
 */
namespace Solletra.IncuCyte.Server.DomainModel
{
    public class CustomProperty : ICustomProperty_get
    {
        private CustomPropertyName _name;
        private CustomPropertyValue _value;

        /// <summary>
        /// Every other constructor chains here, so these two null checks guard each construction
        /// path; the name is validated before the value.
        /// </summary>
        public CustomProperty(CustomPropertyName name, CustomPropertyValue value)
        {
            if (name == null)
            {
                throw new System.ArgumentNullException("Name", "Custom Property Name may not be null.");
            }
            _name = name;

            if (value == null)
            {
                throw new System.ArgumentNullException("Value", "Custom Property Value may not be null.");
            }
            _value = value;
        }

        public CustomProperty(CustomPropertyName name)
            : this(name, new CustomPropertyValue())
        {
        }

        public CustomProperty(string name, string value)
            : this(new CustomPropertyName(name), new CustomPropertyValue(value))
        {
        }

        public CustomProperty(string name)
            : this(new CustomPropertyName(name), new CustomPropertyValue())
        {
        }

        public CustomPropertyName Name
        {
            get
            {
                return _name;
            }
        }

        public string NameString
        {
            get
            {
                return this.Name.Value;
            }
        }

        public CustomPropertyValue Value
        {
            get
            {
                return _value;
            }
        }

        public string ValueString
        {
            get 
            {
                if (Value != null)
                {
                    return this.Value.Value;
                }
                return null;
            }
        }
        /// <summary>
        /// Values are ignored. The string == comparison is ordinal and case-sensitive, so "Temp"
        /// and "temp" differ, and a null argument gives false.
        /// </summary>
        public bool IsNameEqualTo(ICustomProperty_get property)
        {
            if (property == null)
            {
                return false;
            }
            return this.NameString == property.NameString;
        }
    }
}
