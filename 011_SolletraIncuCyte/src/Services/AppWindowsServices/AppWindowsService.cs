/*
 * A per-session WCF service that carries out host operations on request: shutting down or
 * restarting the machine, setting the time zone and the clock, and restarting, stopping or killing
 * the hardware control process. Each operation writes a begin trace, creates a fresh helper object
 * for the work, and writes the end trace only if that work returns without throwing. Failed clock
 * or time zone changes surface as SetTimeException or SetTimeZoneException. SetTimeZonePayload and
 * SetTimeZonePayloadTime are serializable field-by-field copies of TimeZoneInformation and
 * SystemTime, with conversions both ways and text descriptions for logs.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Solletra.Win32.DateTimeManagement;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Services.ShutdownRestartTimeManagement;

namespace Solletra.IncuCyte.Services.AppWindowsServices
{
    /// <summary>
    /// PerSession gives each client session its own engine instance; the class has no fields, so
    /// nothing is kept between calls anyway.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class AppWindowsServiceEngine : IAppWindowsService
    {
        #region Shutdown / restart
        /// <summary>
        /// request must not be null, because its Delay_MS is read for the begin trace before any
        /// work is done; the delay is passed to the shutdown helper unchanged.
        /// </summary>
        public void ShutdownHost(PowerDownRequest request, bool forceShutdown)
        {
            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms={2}, forceShutdown={3}) begin", nameof(AppWindowsServiceEngine), nameof(ShutdownHost), request.Delay_MS, forceShutdown);

            var s = new IncuCyte.Services.ShutdownRestartTimeManagement.LocalShutdownRestartServices();
            s.ShutdownHost(request.Delay_MS, forceShutdown);

            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms={2}, forceShutdown={3}) end", nameof(AppWindowsServiceEngine), nameof(ShutdownHost), request.Delay_MS, forceShutdown);
        }

        /// <summary>
        /// Same shape as ShutdownHost, but the helper is asked to restart instead of shut down.
        /// </summary>
        public void RestartHost(PowerDownRequest request, bool forceShutdown)
        {
            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms={2}, forceShutdown={3}) begin", nameof(AppWindowsServiceEngine), nameof(RestartHost), request.Delay_MS, forceShutdown);

            var s = new IncuCyte.Services.ShutdownRestartTimeManagement.LocalShutdownRestartServices();
            s.RestartHost(request.Delay_MS, forceShutdown);

            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms={2}, forceShutdown={3}) end", nameof(AppWindowsServiceEngine), nameof(RestartHost), request.Delay_MS, forceShutdown);
        }
        #endregion
        #region Set time
        public void SetHostDynamicTimeZone(DynamicTimeZoneInformation tzi, int srStopAllowance_ms)
        {
            // The description is captured once so the begin and end traces show the same text.
            var tziStr = tzi.DebugDescription;
            SnTrace.WriteLine("{0}: {1}(tzi=[{2}] srStopAllowance_ms={3}) begin", nameof(AppWindowsServiceEngine), nameof(SetHostDynamicTimeZone), tziStr, srStopAllowance_ms);

            if (!new Win32DateTimeManager().SetDynamicTimeZone(tzi))
            {
                // Marshal.GetLastWin32Error reads the last Win32 error code recorded for this
                // thread, and Win32Exception turns it into the system message that becomes the
                // exception text.
                var errMsg = new Win32Exception(Marshal.GetLastWin32Error()).Message;
                throw new SetTimeZoneException(errMsg);
            }

            SnTrace.WriteLine("{0}: {1}(tzi=[{2}] srStopAllowance_ms={3}) end", nameof(AppWindowsServiceEngine), nameof(SetHostDynamicTimeZone), tziStr, srStopAllowance_ms);
        }

        public void SetHostTime(DateTime dt)
        {
            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms='{2}') begin", nameof(AppWindowsServiceEngine), nameof(SetHostTime), dt);

            if (!new Win32DateTimeManager().SetTime(dt))
            {
                // Unlike the time zone path, no system error text is attached here.
                throw new SetTimeException();
            }

            // The hardware control is told that schedules changed only after SetTime succeeded; a
            // failure throws first and skips this step.
            var c = new HardwareControl();
            c.SchedulesChanged();

            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms='{2}') end", nameof(AppWindowsServiceEngine), nameof(SetHostTime), dt);
        }
        #endregion
        #region HC Restart / Stop
        public void RestartHardwareControl(int srStopAllowance_ms)
        {
            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms='{2}') begin", nameof(AppWindowsServiceEngine), nameof(RestartHardwareControl), srStopAllowance_ms);

            var c = new HardwareControl();
            // The stop allowance is passed through unchanged.
            c.Restart(srStopAllowance_ms);

            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms='{2}') end", nameof(AppWindowsServiceEngine), nameof(RestartHardwareControl), srStopAllowance_ms);
        }

        public void StopHardwareControl(int srStopAllowance_ms)
        {
            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms='{2}') begin", nameof(AppWindowsServiceEngine), nameof(StopHardwareControl), srStopAllowance_ms);

            var c = new HardwareControl();
            // The second argument is fixed to true for every stop requested through this service.
            c.Stop(srStopAllowance_ms, true);

            SnTrace.WriteLine("{0}: {1}(srStopAllowance_ms='{2}') end", nameof(AppWindowsServiceEngine), nameof(StopHardwareControl), srStopAllowance_ms);
        }

        public void KillHardwareControl()
        {
            SnTrace.WriteLine("{0}: {1}() begin", nameof(AppWindowsServiceEngine), nameof(KillHardwareControl));

            HardwareControl c = new HardwareControl();
            // The process is killed directly, with no stop allowance given.
            c.KillSrControlProcess();

            SnTrace.WriteLine("{0}: {1}() end", nameof(AppWindowsServiceEngine), nameof(KillHardwareControl));
        }
        #endregion
    }

    /// <summary>
    /// Raised by SetHostTime when the clock could not be set; every constructor only forwards to
    /// the base class.
    /// </summary>
    [Serializable]
    public class SetTimeException : IncuCyteException
    {
        public SetTimeException()
            : base()
        {
        }

        public SetTimeException(string message)
            : base(message)
        {
        }

        public SetTimeException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public SetTimeException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public SetTimeException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        /// <summary>
        /// Serialization constructor, which lets the [Serializable] exception be rebuilt when it is
        /// deserialized.
        /// </summary>
        protected SetTimeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Raised by SetHostDynamicTimeZone with the system error message as its text; the constructors
    /// only forward to the base class.
    /// </summary>
    [Serializable]
    public class SetTimeZoneException : IncuCyteException
    {
        public SetTimeZoneException()
            : base()
        {
        }

        public SetTimeZoneException(string message)
            : base(message)
        {
        }

        public SetTimeZoneException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public SetTimeZoneException(Exception innerException, string message)
            : base(innerException, message)
        {
        }

        public SetTimeZoneException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected SetTimeZoneException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Serializable record whose fields mirror TimeZoneInformation so that a zone can be carried as
    /// plain data; SetTimeZonePayloadTime does the same for the two transition dates.
    /// </summary>
    [Serializable]
    public class SetTimeZonePayload
    {
        public int Bias;
        public string StandardName;
        public SetTimeZonePayloadTime StandardDate;
        public int StandardBias;
        public string DaylightName;
        public SetTimeZonePayloadTime DaylightDate;
        public int DaylightBias;

        /// <summary>
        /// Carried along with the zone fields, but ExtractTimeZoneInformation does not copy it into
        /// the result, so callers must read it separately.
        /// </summary>
        public bool DisableAutoDaylightTimeSet;

        /// <summary>
        /// Needed by serializers such as XmlSerializer that create the object before filling its
        /// fields; StandardDate and DaylightDate stay null until set.
        /// </summary>
        public SetTimeZonePayload()
        {
        }

        /// <summary>
        /// Copies each field of tzi, wraps the two SystemTime dates in payload time objects, and
        /// records the auto-daylight flag from the separate argument.
        /// </summary>
        public SetTimeZonePayload(TimeZoneInformation tzi, bool aDisableAutoDaylightTimeSet)
        {
            this.Bias = tzi.bias;
            this.StandardBias = tzi.standardBias;
            this.StandardDate = new SetTimeZonePayloadTime(tzi.standardDate);
            this.StandardName = tzi.standardName;
            this.DaylightBias = tzi.daylightBias;
            this.DaylightDate = new SetTimeZonePayloadTime(tzi.daylightDate);
            this.DaylightName = tzi.daylightName;
            this.DisableAutoDaylightTimeSet = aDisableAutoDaylightTimeSet;
        }

        public TimeZoneInformation ExtractTimeZoneInformation()
        {
            // Reverse of the copy constructor; a null StandardDate or DaylightDate, as left by the
            // parameterless constructor, throws NullReferenceException here.
            return new TimeZoneInformation
            {
                bias = this.Bias,
                daylightBias = this.DaylightBias,
                daylightDate = this.DaylightDate.ToSystemTime(),
                daylightName = this.DaylightName,
                standardBias = this.StandardBias,
                standardDate = this.StandardDate.ToSystemTime(),
                standardName = this.StandardName
            };
        }

        public string Description
        {
            get
            {
                // Builds one log line that starts, for example, Bias=300 Std [bias=0 ...; the
                // dates print through SetTimeZonePayloadTime.ToString, and a null date or name
                // prints as empty text.
                var sb = new StringBuilder();
                sb.AppendFormat("Bias={0} ", this.Bias);
                sb.AppendFormat("Std [bias={0} date='{1}' name='{2}'] ", this.StandardBias, this.StandardDate, this.StandardName);
                sb.AppendFormat("DayL [bias={0} date='{1}' name='{2}'] ", this.DaylightBias, this.DaylightDate, this.DaylightName);
                sb.AppendFormat("DisabAutoDayL={0}", this.DisableAutoDaylightTimeSet);
                return sb.ToString();
            }
        }

        public static string GetDescriptionSafe(SetTimeZonePayload p)
        {
            // A null payload gives empty text instead of an exception.
            if (p == null)
            {
                return "";
            }
            try
            {
                return p.Description;
            }
            catch (Exception ex)
            {
                // A failure while building the description is traced and its message is returned
                // in place of the description, so the caller gets text instead of an exception.
                SnTrace.WriteLine(ex);
                return ex.Message;
            }
        }
    }

    [Serializable]
    public class SetTimeZonePayloadTime
    {
        /// <summary>
        /// Field-for-field copy of SystemTime's eight 16-bit parts; DayOfWeek is carried as given
        /// and is not worked out from the date.
        /// </summary>
        public UInt16 Year;
        public UInt16 Month;
        public UInt16 DayOfWeek;
        public UInt16 Day;
        public UInt16 Hour;
        public UInt16 Minute;
        public UInt16 Second;
        public UInt16 Millisecond;

        public SetTimeZonePayloadTime()
        {
        }

        public SetTimeZonePayloadTime(SystemTime st)
        {
            // Each field is copied by value, so later changes to st do not affect this object.
            this.Year = st.Year;
            this.Month = st.Month;
            this.DayOfWeek = st.DayOfWeek;
            this.Day = st.Day;
            this.Hour = st.Hour;
            this.Minute = st.Minute;
            this.Second = st.Second;
            this.Millisecond = st.Millisecond;
        }

        public SystemTime ToSystemTime()
        {
            // Builds a new SystemTime from the stored fields, the reverse of the copy constructor.
            return new SystemTime
            {
                Day = this.Day,
                DayOfWeek = this.DayOfWeek,
                Hour = this.Hour,
                Millisecond = this.Millisecond,
                Minute = this.Minute,
                Month = this.Month,
                Second = this.Second,
                Year = this.Year
            };
        }

        public string Description
        {
            get
            {
                // Prints year, month, day, hour, minute, second and millisecond in that order,
                // with the day of week last after dow=.
                return "{0}y{1}m{2}d{3}h{4}m{5}s{6}ms dow={7}".FormatSafe(this.Year, this.Month, this.Day, this.Hour, this.Minute, this.Second, this.Millisecond, this.DayOfWeek);
            }
        }

        public override string ToString()
        {
            // Lets AppendFormat in SetTimeZonePayload.Description print these dates with the same
            // text as Description.
            return this.Description;
        }
    }
}
