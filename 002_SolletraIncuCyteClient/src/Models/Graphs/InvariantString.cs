/*
 * Converts strings, GUIDs, enums, colors, dates, booleans and numbers to text using the invariant
 * culture, so the output does not change with the current regional settings. Each overload puts
 * the value into an interpolated string with a fixed format specifier and passes it to
 * FormattableString.Invariant, and the nullable overloads give an empty string for null.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Solletra.IncuCyte.Client.Models.Graphs {
    public static class InvariantString {
        public static string Invariant ( string value ) {
            return FormattableString.Invariant ( $"{value}" );
        }
        public static string Invariant ( Guid value ) {
            return FormattableString.Invariant ( $"{value:D}" );
        }
        public static string Invariant ( Enum value ) {
            // D prints the enum's underlying integer value, not its member name.
            return FormattableString.Invariant ( $"{value:D}" );
        }
        public static string Invariant ( Color value ) {
            // ToArgb packs alpha, red, green and blue into one int, printed in decimal, so opaque
            // white gives -1.
            return FormattableString.Invariant ( $"{value.ToArgb()}" );
        }
        public static string Invariant ( DateTime value ) {
            // The s format gives yyyy-MM-ddTHH:mm:ss, dropping fractional seconds and any time
            // zone marker.
            return FormattableString.Invariant ( $"{value:s}" );
        }
        public static string Invariant ( DateTime? value ) {
            return FormattableString.Invariant ( $"{value:s}" );
        }
        public static string Invariant ( bool value) {
            return FormattableString.Invariant ( $"{value}" );
        }
        public static string Invariant ( bool? value ) {
            return FormattableString.Invariant ( $"{value}" );
        }
        public static string Invariant ( int value) {
            return FormattableString.Invariant( $"{value:D}" );
        }
        public static string Invariant ( int? value ) {
            return FormattableString.Invariant ( $"{value:D}" );
        }
        public static string Invariant ( float value ) {
            return FormattableString.Invariant ( $"{value:G9}" );
        }
        public static string Invariant ( float? value ) {
            return FormattableString.Invariant ( $"{value:G9}" );
        }
        public static string Invariant ( double value ) {
            return FormattableString.Invariant ( $"{value:G19}" );
        }
        public static string Invariant ( double? value ) {
            return FormattableString.Invariant ( $"{value:G19}" );
        }
    }
}
