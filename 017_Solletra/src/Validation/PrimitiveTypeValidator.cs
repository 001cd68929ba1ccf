using System;

namespace Solletra.Validation
{
    /// <summary>
    /// The outcome of checking a value: whether it passed, the value, and why it failed.
    /// </summary>
    public interface IValidationResult
    {
        bool IsValid { get; }

        string Value { get; }

        string Message { get; }
    }

    /// <summary>
    /// Checks field values against length and range limits; the Assert methods throw
    /// ArgumentOutOfRangeException (limits) or ArgumentException (text rules) naming the field.
    /// </summary>
    public class PrimitiveTypeValidator
    {
        private class ValidationResult : IValidationResult
        {
            public bool IsValid { get; set; }

            public string Value { get; set; }

            public string Message { get; set; }
        }

        public void AssertMaxLength(string value, int maxLength, string fieldName)
        {
            if (value != null && value.Length > maxLength)
                throw new ArgumentOutOfRangeException(fieldName, value.Length, string.Format("{0} may have at most {1} characters.", fieldName, maxLength));
        }

        public void AssertMaxValue(int value, int maxValue, string fieldName)
        {
            if (value > maxValue)
                throw new ArgumentOutOfRangeException(fieldName, value, string.Format("{0} may be at most {1}.", fieldName, maxValue));
        }

        public void AssertMinValue(int value, int minValue, string fieldName)
        {
            if (value < minValue)
                throw new ArgumentOutOfRangeException(fieldName, value, string.Format("{0} must be at least {1}.", fieldName, minValue));
        }

        /// <summary>
        /// A text passes when it is no longer than maxLength and, unless allowed, not null, not
        /// empty and not only white space.
        /// </summary>
        public IValidationResult IsValid(string value, int maxLength, string fieldName, bool allowNull, bool allowEmpty, bool allowWhiteSpace)
        {
            string message = null;
            if (value == null)
            {
                if (!allowNull) message = string.Format("{0} is required.", fieldName);
            }
            else if (value.Length == 0)
            {
                if (!allowEmpty) message = string.Format("{0} may not be empty.", fieldName);
            }
            else if (string.IsNullOrWhiteSpace(value) && !allowWhiteSpace)
            {
                message = string.Format("{0} may not be only white space.", fieldName);
            }
            else if (value.Length > maxLength)
            {
                message = string.Format("{0} may have at most {1} characters.", fieldName, maxLength);
            }
            return new ValidationResult { IsValid = message == null, Value = value, Message = message };
        }

        public IValidationResult AssertIsValid(string value, int maxLength, string fieldName, bool allowNull, bool allowEmpty, bool allowWhiteSpace)
        {
            var result = IsValid(value, maxLength, fieldName, allowNull, allowEmpty, allowWhiteSpace);
            if (!result.IsValid)
                throw new ArgumentException(result.Message, fieldName);
            return result;
        }
    }
}
