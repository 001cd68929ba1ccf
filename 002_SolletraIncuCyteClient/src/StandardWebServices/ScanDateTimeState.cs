using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ScanDateTimeState
    {
        private int yearField;
        private int monthField;
        private int dayField;
        private int hour24Field;
        private int minuteField;

        public int Year
        {
            get { return yearField; }
            set { yearField = value; }
        }

        public int Month
        {
            get { return monthField; }
            set { monthField = value; }
        }

        public int Day
        {
            get { return dayField; }
            set { dayField = value; }
        }

        public int Hour24
        {
            get { return hour24Field; }
            set { hour24Field = value; }
        }

        public int Minute
        {
            get { return minuteField; }
            set { minuteField = value; }
        }
    }
}
