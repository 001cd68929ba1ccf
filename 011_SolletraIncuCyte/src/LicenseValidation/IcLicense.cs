/*
 * Represents one licensed feature as an expiry date and checks it against today's date; the static
 * helpers give the default date, which is the same as Never (DateTime.MinValue), and the unlimited
 * date.
 */
using System;

namespace Solletra.IncuCyte.LicenseValidation {

    public class IcLicense {

        #region static

        public static DateTime DefaultUntil { get { return Never; } }

        public static IcLicense CreateDefault() {
            return new IcLicense( DefaultUntil );
        }

        public static DateTime Never { get { return DateTime.MinValue; } }

        public static IcLicense CreateNever() {
            return new IcLicense( Never ); ;
        }


        public static DateTime Unlimited { get { return DateTime.MaxValue.BeginOfDay(); } }

        public static IcLicense CreateUnlimited() {
            return new IcLicense( Unlimited );
        }

        #endregion

        #region Constructors

        public IcLicense(): this( DefaultUntil ) { }

        /// <summary>
        /// A null date becomes default(DateTime), which equals DateTime.MinValue, so it yields the
        /// same license as Never.
        /// </summary>
        public IcLicense( DateTime? aUntil ): this( aUntil.GetValueOrDefault() ) {
        }

        public IcLicense( DateTime aUntil ) {
            ValidUntil = aUntil;

        }
        #endregion

        #region Properties


        public DateTime ValidUntil { get; set; }


        public bool IsValid { 
            get {
                return GetIsValid( DateTime.Now, ValidUntil ); ; 
            }
        }

        /// <summary>
        /// Compares the start of the day in question with the end of the validUntil day, as
        /// BeginOfDay and EndOfDay compute them, so the license stays valid through its whole final
        /// day.
        /// </summary>
        public static bool GetIsValid( DateTime dateInQuestion, DateTime validUntil ) {
            return ( dateInQuestion.BeginOfDay() <= validUntil.EndOfDay() );
        }

        #endregion

        #region Output

        public override string ToString() {
            return StringExtensions.FormatSafe( "{0}", ValidUntil );
        }

        #endregion
    }
}
