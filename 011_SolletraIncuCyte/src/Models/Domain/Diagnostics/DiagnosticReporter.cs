/*
 * Writes diagnostic text about the client and a connected controller, archive or demo session into
 * a StringBuilder that the caller supplies. Each section is wrapped in lines that look like XML
 * tags. Each public Append method can call AppendGui first and then adds its own section. Outer
 * tag lines are passed through Indent with xmlIdent and nested ones with xmlIdent + 2, while the
 * values between tags are appended as plain lines. The withGui flag lets a caller write a section
 * without repeating the GUI block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Text;

using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;



using Solletra.OSes;
using Solletra.IncuCyte.Utils.UsageLogging;
using Solletra.Globalization;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public static class DiagnosticReporter
    {
        /// <paramref name="sb">Cannot be null.</paramref>
        private static void AppendGui (
            StringBuilder                     sb
        ,   Func<IEnumerable<IScreen>> getAllScreens
        ,   string                        guiVersion
        ,   int                           xmlIdent
        )
        {
            // Emits the GUI block: the machine name, then a Details block holding the version
            // line, the system summary, the client GUID and the UI-culture information.
            sb.AppendLine( "<GUI>".Indent( xmlIdent ) );
            sb.AppendLine( "<MachineName>".Indent( xmlIdent + 2 ) );
            sb.AppendLine( Environment.MachineName );
            sb.AppendLine( "</MachineName>".Indent( xmlIdent + 2 ) );
            sb.AppendLine( "<Details>".Indent( xmlIdent + 2 ) );
            
            try
            {
                // Building IncuCyteVersion from the raw string may throw. When it succeeds, the
                // line shows the description followed by the raw version in parentheses.
                var iVersion = new IncuCyteVersion( guiVersion ).Description;
                sb.AppendFormat( "IncuCyte GUI Version:         {0} ({1}){2}", iVersion, guiVersion, Environment.NewLine );
            }
            catch ( Exception ex )
            {
                // Any exception is passed to SnTrace.WriteLine and the line falls back to the raw
                // guiVersion alone, so a version string that can't be parsed does not stop the
                // report.
                SnTrace.WriteLine( ex );
                sb.AppendFormat( "IncuCyte GUI Version:         {0}{1}", guiVersion, Environment.NewLine );
            }

            sb.AppendLine();
			
            // getAllScreens is not invoked here; it is handed on unchanged to
            // SystemInfo.GetSummary.
            sb.AppendFormat( "{0}{1}", SystemInfo.GetSummary( getAllScreens ), Environment.NewLine );
            sb.AppendLine( "  Client GUID:            {0}".FormatSafe( UsageLogger.ClientGuid ) );
            sb.AppendLine();
            sb.AppendLine( "Client Locale Information:" );
            sb.AppendLine( SnCultureInfo.GetCurrentUiCultureInfo().ToString( "    ", Environment.NewLine ) );
            sb.AppendLine( "</Details>".Indent( xmlIdent + 2 ) );
            sb.AppendLine( "</GUI>".Indent( xmlIdent ) );
        }
                        
        public static void AppendDevice (
            StringBuilder                     sb
        ,   Func<IEnumerable<IScreen>> getAllScreens
        ,   string                        guiVersion
        ,   string                        deviceSessionIdentifier
        ,   IAboutDeviceDetails           deviceDetails
        ,   bool                          withGui         = true
        ,   int                           xmlIdent        = 0
        )
        {
            // With withGui false only the controller section is written, with no GUI block and no
            // leading blank line.
            if ( withGui )
                AppendGui( sb, getAllScreens, guiVersion, xmlIdent );

            // Controller opens when the identifier is non-empty or details exist. If only details
            // exist, the identifier element is still written, with an empty line between its tags,
            // because AppendLine of a null or empty string adds only a newline.
            if( !String.IsNullOrEmpty( deviceSessionIdentifier ) || deviceDetails != null )
            {
                // The blank separator line appears only when a GUI block was written just before
                // it.
                if ( withGui )
                    sb.AppendLine();
                
                sb.AppendLine( "<Controller>".Indent( xmlIdent ) );
                sb.AppendLine( "<DeviceSessionIdentifier>".Indent( xmlIdent + 2 ) );
                sb.AppendLine( deviceSessionIdentifier );
                sb.AppendLine( "</DeviceSessionIdentifier>".Indent( xmlIdent + 2 ) );
            }
            
            if( deviceDetails != null )
            {
                sb.AppendLine( "<Details>".Indent( xmlIdent + 2 ) );					
                // Only the first line of IncuCyteBuild, split on "\n", is shown, followed by the
                // web service version in parentheses.
                sb.AppendFormat( "IncuCyte Controller Version: {0} ({1}){2}", deviceDetails.IncuCyteBuild.FirstLine( "\n" ), deviceDetails.WebServiceVersion, Environment.NewLine );

                if ( !string.IsNullOrEmpty( deviceDetails.DeviceDetails ) )
                {
                    sb.AppendLine();
                    // Bare "\n" line ends in the device details are converted to
                    // Environment.NewLine to match the rest of the text.
                    sb.AppendLine( deviceDetails.DeviceDetails.Replace( "\n", Environment.NewLine ) );
                }
			    
                sb.AppendLine( "</Details>".Indent( xmlIdent + 2 ) );
            }

            // This condition must stay identical to the opening one, so that Controller is closed
            // exactly when it was opened; changing only one of them unbalances the tags.
            if ( !String.IsNullOrEmpty( deviceSessionIdentifier ) || deviceDetails != null )
                sb.AppendLine( "</Controller>".Indent( xmlIdent ) );
        }

        public static void AppendArchive (
            StringBuilder                     sb
        ,   Func<IEnumerable<IScreen>> getAllScreens
        ,   string                        guiVersion
        ,   string                        archiveSessionIdentifier
        ,   IAboutDeviceDetails           archiveDetails
        ,   bool                          withGui         = true
        ,   int                           xmlIdent        = 0
        )
        {
            // Same shape as AppendDevice, but the Details block sits inside the Archive condition.
            // It writes archiveDetails.DeviceDetails unchanged, with no version line and no
            // newline conversion.
            if ( withGui )
                AppendGui( sb, getAllScreens, guiVersion, xmlIdent );

            if( !String.IsNullOrEmpty( archiveSessionIdentifier ) || archiveDetails != null )
            {
                if ( withGui )
                    sb.AppendLine();
                
                sb.AppendLine( "<Archive>".Indent( xmlIdent ) );
                sb.AppendLine( "<ArchiveSessionIdentifier>".Indent( xmlIdent + 2 ) );
                sb.AppendLine( archiveSessionIdentifier );
                sb.AppendLine( "</ArchiveSessionIdentifier>".Indent( xmlIdent + 2 ) );

                if( archiveDetails != null )
                {
                    sb.AppendLine( "<Details>".Indent( xmlIdent + 2 ) );
                    sb.AppendLine( archiveDetails.DeviceDetails );
                    sb.AppendLine( "</Details>".Indent( xmlIdent + 2 ) );
                }

                sb.AppendLine( "</Archive>".Indent( xmlIdent ) );
            }
        }

        public static void AppendDemo (
            StringBuilder                     sb
        ,   Func<IEnumerable<IScreen>> getAllScreens
        ,   string                        guiVersion
        ,   string                        sessionIdentifier
        ,   bool                          withGui         = true
        ,   int                           xmlIdent        = 0
        )
        {
            // Writes the optional GUI block and, for a non-empty identifier, a SessionIdentifier
            // element at xmlIdent + 2 with no enclosing element of its own.
            if ( withGui )
                AppendGui( sb, getAllScreens, guiVersion, xmlIdent );

            if( !String.IsNullOrEmpty( sessionIdentifier ) )
            {
                if ( withGui )
                    sb.AppendLine();
                
                sb.AppendLine( "<SessionIdentifier>".Indent( xmlIdent + 2 ) );
                sb.AppendLine( sessionIdentifier );
                sb.AppendLine( "</SessionIdentifier>".Indent( xmlIdent + 2 ) );
            }
        }
    }
}
