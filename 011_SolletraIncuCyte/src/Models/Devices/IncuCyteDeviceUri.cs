namespace Solletra.IncuCyte.Models.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Helper class, deconstructs and reconstitutes potential incucyte device names.
    /// </summary>
    public class IncuCyteDeviceUri
    {
        /// <summary>
        /// Cached result of DeviceDescriptor. It is never reset, which is safe only because
        /// ServerName and Port are set during construction alone.
        /// </summary>
        private string _DeviceDescriptor;
        /// <summary>
        /// Shared by every instance and filled lazily, with no locking.
        /// </summary>
        private static List<IIncuCyteNameVariation> _nameVariations;
        private const string IisExpressServer = "$EXPRESS";
        private const int IisExpressPort = 63895;

        public IncuCyteDeviceUri(string s)
        {
            this.OriginalString = s;
            this.Parse();
        }

        public string OriginalString { get; private set; }

        public string ServerName { get; private set; }

        public int? Port { get; private set; }

        /// <summary>
        /// Property returning a valid 'location' descriptor, composed of ServerName and Port
        /// </summary>
        /// <returns>S3-00010 or S3-00010:96000</returns>
        public string DeviceDescriptor
        {
            get
            {
                if (this._DeviceDescriptor == null)
                {
                    // For example, ServerName "S3-00010" with Port 96000 gives "S3-00010:96000".
                    StringBuilder sb = new StringBuilder(this.ServerName);
                    if (this.Port.HasValue)
                    {
                        // Colon so not to conflict with our name variations
                        sb.AppendFormat(":{0}", this.Port.Value);
                    }
                    this._DeviceDescriptor = sb.ToString();
                }

                return this._DeviceDescriptor;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this uri is shortform.
        /// </summary>
        public bool MatchedShortcut { get; private set; }

        public static IEnumerable<IIncuCyteNameVariation> NameVariations
        {
            get
            {
                if (_nameVariations == null)
                {
                    // For now only the "ic" variation is registered. Its order in the list decides
                    // which match wins.
                    _nameVariations = new List<IIncuCyteNameVariation>();
                    _nameVariations.Add(new IcZoomPlusStandardNameVariation());
                }

                // Returns a projection rather than the list, so callers cannot cast it back and
                // change the shared list.
                return _nameVariations.Select(nv => nv);
            }
        }

        public string DebugDescription
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("OriginalString={0} -> ServerName={1} Port={2}, MatchedShortcut={3}", this.OriginalString, this.ServerName, this.Port, this.MatchedShortcut);

                return sb.ToString();
            }
        }

        public override string ToString()
        {
            if (this.Port.HasValue)
            {
                return string.Format("{0}:{1}", this.ServerName, this.Port);
            }
            else
            {
                return this.ServerName;
            }
        }

        private void Parse()
        {
            // ServerName defaults to the raw input, so every early return below leaves a usable
            // name.
            this.ServerName = this.OriginalString;

            if (string.IsNullOrEmpty(this.OriginalString))
            {
                return;
            }

            // More than one colon (an IPv6 literal, for example) means the string is not treated
            // as host:port, and ServerName keeps the untrimmed original.
            string[] portSplit = this.OriginalString.Trim().Split(new char[] { ':' });
            if (portSplit.Length > 2)
            {
                return;
            }

            if (portSplit.Length == 2)
            {
                try
                {
                    // A port that does not parse is ignored, and Port stays null while the host
                    // part is still used.
                    this.Port = int.Parse(portSplit[1]);
                }
                catch
                { }
            }

            string hostname = portSplit[0];
            // ServerName drops both the trimmed whitespace and the port.
            this.ServerName = hostname;

            // The "$EXPRESS" form is expanded before the shortcut check so that it is not mistaken
            // for a letter prefix.
            if (this.CheckForLocalIISExpress())
            {
                return;
            }

            // This checks the untrimmed original, so input with leading whitespace is never
            // expanded as a shortcut.
            if (!char.IsLetter(this.OriginalString[0]))
            {
                //it isn't shortform
                return;
            }

            StringBuilder sbServer = new StringBuilder(hostname);

            StringBuilder sbPrefix = new StringBuilder();
            // Splits the leading letters from the rest. For "ic12", the prefix is "ic" and the
            // fragment is "12".
            while (sbServer.Length > 0 && char.IsLetter(sbServer[0]))
            {
                sbPrefix.Append(sbServer[0]);
                sbServer.Remove(0, 1);
            }

            string prefix = sbPrefix.ToString();
            string numericFragment = sbServer.ToString();

            // Names made only of letters, or only of digits, are left unexpanded.
            if (string.IsNullOrEmpty(prefix) || string.IsNullOrEmpty(numericFragment))
            {
                return;
            }

            // unreasonable numeric fragment lengths are assumed not to be shortform names.
            if (sbServer.Length < 5)
            {
                // Only fragments of 1 to 4 characters are expanded. Those are the lengths MakeName
                // pads.
                IIncuCyteNameVariation nv = this.GetNameVariation(prefix);

                if (nv == null)
                {
                    return;
                }

                // For example, "ic12" becomes "ic50012". The result is ServerName only, and
                // DeviceDescriptor or ToString add any port.
                this.ServerName = nv.MakeName(numericFragment);
                this.MatchedShortcut = true;
            }
        }

        private IIncuCyteNameVariation GetNameVariation(string prefix)
        {
            // An exact prefix match takes priority. The loose match is tried only after no exact
            // match is found.
            IIncuCyteNameVariation ret = this.GetStrictNameVariation(prefix);

            if (ret == null)
            {
                return this.GetLooseNameVariation(prefix);
            }

            return ret;
        }

        private IIncuCyteNameVariation GetStrictNameVariation(string prefix)
        {
            return NameVariations
                .Where(nv => nv.StrictlyMatchesPrefix(prefix))
                .FirstOrDefault();
        }

        private IIncuCyteNameVariation GetLooseNameVariation(string prefix)
        {
            return NameVariations
                .Where(nv => nv.LooselyMatchesPrefix(prefix))
                .FirstOrDefault();
        }

        /// <summary>
        /// Checks for iis express, which would appear as a server name of "$express" followed optionally by a port
        /// </summary>
        /// <returns>True if detected</returns>
        private bool CheckForLocalIISExpress()
        {
            // The comparison ignores case, so "$express" and "$Express" also map to localhost on
            // port 63895.
            if (this.ServerName.Equals(IisExpressServer, StringComparison.InvariantCultureIgnoreCase))
            {
                this.ServerName = "localhost";
                this.Port = IisExpressPort;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This (pretty complicate implementation) exists purely to resolve a particular challenge ANYWHERE in the desktop GUI that attempts
        /// to build services (relative) url's.  In theory, the subject url should be valid for any desktop client.  We'll attempt to 
        /// correct it up here/now.
        /// </summary>
        /// <param name="originalUrl">The original, probably badly formed url.</param>
        /// <param name="deviceDescriptor">The device descriptor used for the url.</param>
        /// <returns>A hopefully corrected url.</returns>
        public static string CorrectServiceUrl(string originalUrl, string deviceDescriptor)
        {
            // Strip :2000's, we've come to conclusion that they are inadvertant due to our attempt to "find" (optional) port,
            // so that localhost (and presuming devices) correctly navigate when port is not indicated
            // (in other words, we don't want device to navigate/use port 2000) unless they supply it
            string properUrl = originalUrl.Replace("localhost:2000", "localhost");
            // Every occurrence of "localhost" is replaced, including any inside the path or query.
            properUrl = properUrl.Replace("localhost", deviceDescriptor);

            // Discovery (still such mumbo jumbo!), we have determined that IIS Express (running locally) should be the proper/correct place to reference
            // our service - ANYWHERE in the desktop GUI.
            if (SnDev.IsDeveloperMachine() && properUrl.Contains("localhost:" + IisExpressPort, StringComparison.InvariantCultureIgnoreCase))
            {
                // .../Services/Service/Username etc
                properUrl = properUrl.Replace("/IncuCyteWS", string.Empty);
            }

            return properUrl;
        }

        public static string RedirectToLocalhost(string originalUrl, string deviceDescriptor)
        {
            // Desire to bypass "unchecked" devices that happen to be DNS "resolvable", but sometimes not useful.
            if (SnDev.IsDebug && SnDev.IsDeveloperMachine() && originalUrl.Contains("localhost:", StringComparison.InvariantCultureIgnoreCase))
            {
                return originalUrl.Replace(deviceDescriptor, "localhost");
            }

            return originalUrl;
        }
    }
}
