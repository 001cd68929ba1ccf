/*
 * Collects the start and stop times, plus the status and message of the three configuration steps:
 * calibration file, licensing files and configuration database. It also holds the database
 * creation and update logs and turns all of this into text. The status summary and the description
 * read only these stored values, so callers set each step's status and the Stop time before asking
 * for text. AppendDescription writes a status line, a duration line and one section per step. With
 * failuresOnly, it keeps only steps that Failed or never started. Every line break comes from
 * DescriptionLineSeparator.
 */
using Solletra.IncuCyte.Data.SqlServers;
using System;
using System.Text;

namespace Solletra.IncuCyte.Manufacturing
{
    public class ConfigResults : IConfigResults
    {
        public ConfigSpec Spec { get; set; }

        public DateTime Start { get; set; }

        public DateTime Stop { get; set; }

        public ConfigStepStatusCode CalibFileStatus { get; set; }

        public string CalibFileMessage { get; set; }

        public ConfigStepStatusCode LicensingFilesStatus { get; set; }

        public string LicensingFilesMessage { get; set; }

        public ConfigStepStatusCode ConfigDatabaseStatus { get; set; }

        public string ConfigDatabaseStatusMessage { get; set; }

        public DatabasesCreationLog DbCreationLog { get; set; }

        public DatabasesUpdateLog DbUpdateLog { get; set; }

        public string DescriptionLineSeparator { get; set; }

        public ConfigResults(ConfigSpec spec)
        {
            Spec = spec;
            // Start is taken at construction, and Stop stays at DateTime.MinValue until a caller
            // sets it. Every step starts as Unstarted with an empty message.
            Start = DateTime.Now;
            Stop = DateTime.MinValue;
            CalibFileStatus = ConfigStepStatusCode.Unstarted;
            CalibFileMessage = string.Empty;
            LicensingFilesStatus = ConfigStepStatusCode.Unstarted;
            LicensingFilesMessage = string.Empty;
            ConfigDatabaseStatus = ConfigStepStatusCode.Unstarted;
            ConfigDatabaseStatusMessage = string.Empty;
            DescriptionLineSeparator = Environment.NewLine;
        }

        public bool AllSucceeded
        {
            get
            {
                return this.GetAllStatus(ConfigStepStatusCode.Succeeded);
            }
        }
        
        public bool AllFailed
        {
            get
            {
                return this.GetAllStatus(ConfigStepStatusCode.Failed);
            }
        }

        /// <summary>
        /// True only when all three steps have the given status, so one Unstarted step makes both
        /// AllSucceeded and AllFailed false.
        /// </summary>
        private bool GetAllStatus(ConfigStepStatusCode status)
        {
            return this.CalibFileStatus == status &&
                this.LicensingFilesStatus == status &&
                this.ConfigDatabaseStatus == status;
        }

        /// <summary>
        /// Counts how many of the three steps, from 0 to 3, have the given status.
        /// </summary>
        private int GetStepCountByStatus(ConfigStepStatusCode status)
        {
            int result = 0;

            if (CalibFileStatus == status) result++;
            if (this.LicensingFilesStatus == status) result++;
            if (this.ConfigDatabaseStatus == status) result++;

            return result;
        }

        public string StatusSummaryDescription 
        {
            get 
            {
                if (this.AllSucceeded)
                {
                    return "All Succeeded";
                }
                else if (this.AllFailed)
                {
                    return "All Failed";
                }                
                else if (this.GetAllStatus(ConfigStepStatusCode.Skipped))
                {
                    return "All Skipped";
                }
                else  // Meaning some combination of stati other than the all above
                {
                    // Only Succeeded, Failed and Skipped are counted. With calib Succeeded,
                    // licensing Failed and database Unstarted, the text is "1 Succeeded 1 Failed
                    // ". If all three are Unstarted, the text is empty.
                    StringBuilder sb = new StringBuilder();

                    int count = GetStepCountByStatus(ConfigStepStatusCode.Succeeded);
                    if (count > 0)
                    {
                        sb.Append(count);
                        sb.Append(" Succeeded ");
                    }

                    count = GetStepCountByStatus(ConfigStepStatusCode.Failed);
                    if (count > 0)
                    {
                        sb.Append(count);
                        sb.Append(" Failed ");
                    }

                    count = GetStepCountByStatus(ConfigStepStatusCode.Skipped);
                    if (count > 0)
                    {
                        sb.Append(count);
                        sb.Append(" Skipped");
                    }

                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// Negative until Stop is set, because Stop starts at DateTime.MinValue.
        /// </summary>
        public TimeSpan Duration
        {
            get { return Stop - Start; }
        }

        public string GetDescription(bool failuresOnly)
        {
            StringBuilder sb = new StringBuilder();
            this.AppendDescription(sb, failuresOnly);
            return sb.ToString();
        }

        public void AppendDescription(StringBuilder sb, bool failuresOnly)
        {
            // Added failuresOnly behavior,
            // A way to show just the step problems, if the setup went all successfully, there's no need to put them in
            // the file, otherwise, just show the steps with problems.
            sb.AppendFormat("Status {0}", this.StatusSummaryDescription);
            sb.Append(this.DescriptionLineSeparator);
            // The duration is shown only when Stop is later than Start; an unset Stop at MinValue
            // never passes this test.
            if (Stop > Start)
            {
                sb.AppendFormat("Duration {0} (Start {1}, Stop {2})", Duration, Start, Stop);
            }
            else
            {
                sb.Append("The configuration duration cannot be provided because the 'Stop' time was not set.");
            }
            sb.Append(this.DescriptionLineSeparator);

            if (ShouldAppend(failuresOnly, CalibFileStatus))
            {
                sb.Append(this.DescriptionLineSeparator);
                this.AppendConfigStepResults(sb, "*** Calibration File", CalibFileStatus, CalibFileMessage);
                sb.Append(this.DescriptionLineSeparator);
            }
            if (ShouldAppend(failuresOnly, LicensingFilesStatus))
            {
                sb.Append(this.DescriptionLineSeparator);
                this.AppendConfigStepResults(sb, "*** Licensing Files", LicensingFilesStatus, LicensingFilesMessage);
                sb.Append(this.DescriptionLineSeparator);
            }

            // This remains the only remaining step in the process that uses 
            // objects other than strings.
            if (this.ShouldAppend(failuresOnly, ConfigDatabaseStatus))
            {
                // The single database status and message are written twice, under the create
                // heading and the update heading. Each heading is followed by its own log when
                // that log is present, and failuresOnly is passed on to the logs.
                sb.Append(this.DescriptionLineSeparator);
                this.AppendConfigStepResults(sb, "*** Create Database", this.ConfigDatabaseStatus, this.ConfigDatabaseStatusMessage);
                sb.Append(this.DescriptionLineSeparator);

                if (DbCreationLog != null)
                    this.DbCreationLog.Append(sb, failuresOnly);

                sb.Append(this.DescriptionLineSeparator);
                this.AppendConfigStepResults(sb, "*** Update Database", this.ConfigDatabaseStatus, this.ConfigDatabaseStatusMessage);
                sb.Append(this.DescriptionLineSeparator);

                if (DbUpdateLog != null)
                    this.DbUpdateLog.Append(sb, failuresOnly);
            }
        }

        /// <summary>
        /// With failuresOnly set, Failed and Unstarted steps are kept while Succeeded and Skipped
        /// steps are dropped. Without it, every step is kept.
        /// </summary>
        private bool ShouldAppend(bool failuresOnly, ConfigStepStatusCode status)
        {
            if (!failuresOnly)
            {
                return true; // This means that the entire result of the configuration process is requested to be appended.
            }
            else if (failuresOnly && status == ConfigStepStatusCode.Failed)
            {
                return true; // The configuration step results in a failure, so include it regardless
            }
            else if (failuresOnly && status == ConfigStepStatusCode.Unstarted)
            {
                return true; // The configuration step does not start for some reason.
            }
            else
            {
                return false; // Status is status code succeeded step is excluded because only the problem steps are being included.
            }
        }

        /// <summary>
        /// The message follows the status only for a Failed step. For example, a successful
        /// licensing step gives just "*** Licensing Files: Succeeded".
        /// </summary>
        private void AppendConfigStepResults(StringBuilder sb, string stepDescription, ConfigStepStatusCode status, string message)
        {
            sb.AppendFormat("{0}: {1}", stepDescription, status);

            if (status == ConfigStepStatusCode.Failed)
            {
                sb.Append(this.DescriptionLineSeparator);
                sb.Append(message);
            }
        }
    }
}
