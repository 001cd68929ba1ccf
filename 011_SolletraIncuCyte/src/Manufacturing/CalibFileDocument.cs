/*
 * Edits and reads a calib file held as lines of "keyword value" text, using the line storage of
 * ConfigFileDocumentBase. Each keyword comes from application settings. The setters build a line
 * from the keyword, one space and the value, then replace the first non-comment line that contains
 * the keyword. The getters split that line on spaces and take the second token. The file is read
 * and written as ASCII with "//" comment lines. The warm-up and serial-number getters first check
 * that Load has run.
 */
using System;

namespace Solletra.IncuCyte.Manufacturing
{
    public class CalibFileDocument : ConfigFileDocumentBase
    {
        private static string AutoWarmUpAtBootKeyword
        {
            get
            {
                return Properties.Settings.Default.Config_CalibFileKey_AutoWarmUpAtBoot;
            }
        }

        private string ControllerSerialNumberKeyword
        {
            get
            {
                return Properties.Settings.Default.Config_CalibFileKey_ControllerSerialNumber;
            }
        }

        private string GantrySerialNumberKeyword
        {
            get
            {
                return Properties.Settings.Default.Config_CalibFileKey_GantrySerialNumber;
            }
        }

        private string HardwareConfigDescKeyword
        {
            get
            {
                return Properties.Settings.Default.Config_CalibFileKey_HardwareConfigDesc;
            }
        }

        private string FanConfigKeyword
        {
            get
            {
                return Properties.Settings.Default.Config_CalibFileKey_HardwareConfig;
            }
        }

        private string BuildTypeKeyword
        {
            get
            {
                return Properties.Settings.Default.Config_CalibFileKey_BuildType;
            }
        }



        public void SetDisableWarmUpAtBoot(bool value)
        {
            // The stored number is the inverse of the flag: true writes 0 and false writes 1.
            int intValue = value ? 0 : 1; // EQU is counter-intuitive, but this is what the file uses.
            UpdateCalibLine(AutoWarmUpAtBootKeyword, intValue.ToString());
        }

        public void SetControllerSerialNumber(string serialNumber)
        {
            UpdateCalibLine(ControllerSerialNumberKeyword, serialNumber);
        }

        public void SetGantrySerialNumber(string serialNumber)
        {
            UpdateCalibLine(GantrySerialNumberKeyword, serialNumber);
        }

        public void SetFanConfigNumber(int number)
        {
            UpdateCalibLine(FanConfigKeyword, number.ToString());
        }

        /// <summary>
        /// Unlike the other setters, this one appends the build-type line when the document has
        /// none, so a template without it gets the line instead of a ConfigFileException.
        /// </summary>
        public void SetBuildTypeNumber(int number)
        {
            if (!ContainsLine(BuildTypeKeyword))
            {
                this.AddCalibLine(BuildTypeKeyword, number.ToString());
            }
            else
            {
                UpdateCalibLine(BuildTypeKeyword, number.ToString());
            }
        }

        private string Format(string f)
        {
            return f;
        }

        /// <summary>
        /// Throws ConfigFileException when no non-comment line contains the keyword.
        /// </summary>
        private void UpdateCalibLine(string keyword, string value)
        {
            string lineValue = GetFormattedCalibLine(keyword, value);
            UpdateLine(keyword, lineValue);
        }

        private void AddCalibLine(string keyword, string value)
        {
            string lineValue = GetFormattedCalibLine(keyword, value);
            AddLine(lineValue);
        }

        /// <summary>
        /// For keyword K and value 3 the line is "K 3". UpdateLine replaces the whole existing
        /// line, so any text after the old value is dropped.
        /// </summary>
        private string GetFormattedCalibLine(string keyword, string value)
        {
            string lineValue = keyword + ' ' + value;
            return lineValue;
        }

        /// <summary>
        /// Gets whether the auto warm-up at boot is disabled.
        /// 
        /// The file stores 0 when it is disabled and 1 when it is enabled.
        /// 
        /// </summary>
        public bool DisableAutoWarmUpAtBoot
        {
            get
            {
                AssertLoaded();
                string value = GetValue(AutoWarmUpAtBootKeyword);
                int number;
                // An integer counts as disabled only when it is 0, so "0" gives true and "1" or
                // "2" give false. Non-numeric text such as "True" goes to Convert.ToBoolean, which
                // throws FormatException for anything other than true or false.
                bool disableWarmUpAtBoot = int.TryParse(value, out number) ? number == 0 : Convert.ToBoolean(value);
                return disableWarmUpAtBoot;
            }
        }

        public string ControllerSerialNumber
        {
            get
            {
                AssertLoaded();
                return GetValue(ControllerSerialNumberKeyword);
            }
        }
        
        public string GantrySerialNumber
        {
            get
            {
                AssertLoaded();
                return GetValue(GantrySerialNumberKeyword);
            }
        }

        private string GetValue(string key)
        {
            // GetLine throws ConfigFileException when the keyword is missing. The line must have a
            // space after the keyword. Only the text between the first and second spaces is
            // returned, so "K 12 x" gives "12".
            string s = GetLine(key);
            string[] kv = s.Split(new[] { ' ' });
            string value = kv[1].Trim();

            return value;
        }

        /// <summary>
        /// A missing line still throws from GetValue; only a non-integer value maps to -1.
        /// </summary>
        public int GetActiveFanConfiguration()
        {
            string s = GetValue(FanConfigKeyword);
            int result;

            if (int.TryParse(s, out result))
            {
                return result;
            }

            return -1;
        }

        /// <summary>
        /// Any exception, including a missing keyword, is written to the console and gives -1, as
        /// does a non-integer value.
        /// </summary>
        public int GetActiveBuildType()
        {
            try
            {
                string s = GetActiveBuildTypeString();
                int result;

                if (int.TryParse(s, out result))
                {
                    return result;
                }
            }
            catch (Exception exception)
            {
                System.Console.WriteLine(string.Format("{0}", exception));
            }

            return -1;
        }

        private string GetActiveBuildTypeString()
        {
            // When the line is absent, a line with value 1 is appended to the in-memory lines so
            // the result defaults to 1. It reaches disk only if Save is called later.
            if (!ContainsLine(BuildTypeKeyword))
            {
                AddCalibLine(BuildTypeKeyword, "1");
            }

            string s = GetValue(BuildTypeKeyword);

            return s;
        }

        protected override string ShortSuffixlessFileDescription
        {
            get
            {
                return "Calib";
            }
        }

        protected override string CommentLineIndicator
        {
            get
            {
                return "//";
            }
        }

        protected override System.Text.Encoding FileEncoding
        {
            get 
            {
                return System.Text.Encoding.ASCII;
            }
        }
    }
}
