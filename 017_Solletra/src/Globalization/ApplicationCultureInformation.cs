/*
 * Captures a culture's number, date and time settings plus a time zone's name and offset as
 * strings at construction. Equals, GetHashCode and ToString all iterate the same reflected list of
 * public instance properties, so a public property added later takes part in comparison, hashing
 * and printing with no further changes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Solletra.Globalization
{
    /// <summary>
    ///     Application culture information object for an application culture such as the Sys culture or the UI culture.
    ///     This object wraps data normally retrieved from CultureInfo.CurrentCulture or CultureInfo.CurrentUICulture after refreshing
    ///     of the CurrentCulture object's cached data.
    /// </summary>
    public class ApplicationCultureInformation
    {
        /// <summary>
        /// Filled once per instance; GetProperties does not promise an order, so ToString's line
        /// order follows whatever order it returns.
        /// </summary>
        readonly PropertyInfo[] _reflectionFields;

        public string DecimalSymbol { get; private set; }
        public string DigitGroupingSymbol { get; private set; }
        public string DigitGrouping { get; private set; }
        public string FirstDayOfWeek { get; private set; }
        public string Format { get; private set; }
        public string IsoLanguageName { get; private set; }
        public string LongDate { get; private set; }
        public string LongTime { get; private set; }
        public string Name { get; private set; }
        public string NegativeNumberFormat { get; private set; }
        public string NegativeNumberSymbol { get; private set; }
        public string ShortDate { get; private set; }
        public string ShortTime { get; private set; }
        public string StandardDigits { get; private set; }
        public string TimeZoneName { get; private set; }
        public string UtcOffset { get; private set; }

        public ApplicationCultureInformation(CultureInfo cultureInfo, TimeZoneInfo timeZone)
        {
            // Indexed by NumberNegativePattern, whose values run from 0 to 4; pattern 1, for
            // example, becomes "-n".
            var negSymbols = new[]
                                {
                                    "(n)",
                                    "-n",
                                    "- n",
                                    "n-",
                                    "n -"
                                };

            _reflectionFields = typeof(ApplicationCultureInformation).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            DecimalSymbol = cultureInfo.NumberFormat.NumberDecimalSeparator;
            DigitGroupingSymbol = cultureInfo.NumberFormat.NumberGroupSeparator;
            // Group sizes are joined with commas, so {3} gives "3" and {3, 2} gives "3,2".
            DigitGrouping = string.Join(",", cultureInfo.NumberFormat.NumberGroupSizes);
            Format = cultureInfo.EnglishName;
            FirstDayOfWeek = cultureInfo.DateTimeFormat.FirstDayOfWeek.ToString();
            IsoLanguageName = cultureInfo.TwoLetterISOLanguageName;
            LongDate = cultureInfo.DateTimeFormat.LongDatePattern;
            LongTime = cultureInfo.DateTimeFormat.LongTimePattern;
            Name = cultureInfo.Name;
            NegativeNumberFormat = negSymbols[cultureInfo.NumberFormat.NumberNegativePattern];
            NegativeNumberSymbol = cultureInfo.NumberFormat.NegativeSign;
            ShortDate = cultureInfo.DateTimeFormat.ShortDatePattern;
            ShortTime = cultureInfo.DateTimeFormat.ShortTimePattern;
            StandardDigits = string.Join(string.Empty, cultureInfo.NumberFormat.NativeDigits);
            // Picks the daylight or standard name by the moment of construction, so the same zone
            // can give unequal objects in summer and winter.
            TimeZoneName = timeZone.IsDaylightSavingTime(DateTime.Now) ? timeZone.DaylightName : timeZone.StandardName;
            // BaseUtcOffset ignores daylight saving, so a zone one hour ahead of UTC gives
            // "01:00:00" all year.
            UtcOffset = timeZone.BaseUtcOffset.ToString();
        }

        public override bool Equals(object obj)
        {
            // Compares property by property with each value's Equals; every property is a string,
            // so the comparison is ordinal and case-sensitive.
            return obj is ApplicationCultureInformation && _reflectionFields.All(field => field.GetValue(this, null).Equals(field.GetValue((ApplicationCultureInformation)obj, null)));
        }
        
        public override int GetHashCode()
        {
            // Folds each property's hash into a seed of 19 in property order, so the result
            // depends only on the property values.
            return _reflectionFields.Aggregate(19, (current, field) => current*(current*59*field.GetValue(this, null).GetHashCode()));
        }

        public override string ToString()
        {
            return ToString(string.Empty, Environment.NewLine);
        }

        /// <summary>
        /// Writes one line per property as prefix, spaced name, colon, value and newLineChar, for
        /// example "Decimal Symbol: ." followed by the separator.
        /// </summary>
        public string ToString(string prefix, string newLineChar)
        {
            var sb = new StringBuilder();
            foreach (var field in _reflectionFields)
            {
                // Splits camel case where a lowercase letter meets an uppercase one, so
                // IsoLanguageName becomes "Iso Language Name", and the next two lines turn that
                // into "ISO Language Name".
                var printName = Regex.Replace(field.Name, "([a-z])([A-Z])", "$1 $2");
                printName = printName.Replace("Iso ", "ISO ");
                printName = printName.Replace("Utc ", "UTC ");
                sb.Append(StringExtensions.FormatSafe("{0}{1}: {2}{3}", prefix, printName, field.GetValue(this, null), newLineChar));
            }
            return sb.ToString();
        }
    }
}
