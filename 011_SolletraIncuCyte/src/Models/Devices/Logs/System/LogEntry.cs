/*
 * A serializable record of one system log line: its text, a timestamp, an error flag and a numeric
 * source-type ID.
 */
using System;
using System.Xml.Serialization;
using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Models.Devices.Logs.System
{
	[Serializable]
	public class LogEntry
	{
		public string Entry
        {
            get;
            set;
        }

        public DateTime DateTime
        {
            get;
            set;
        }

        public bool IsError
        {
            get;
            set;
        }

        public short SourceTypeID
        {
            get;
            set;
        }
	}
}
