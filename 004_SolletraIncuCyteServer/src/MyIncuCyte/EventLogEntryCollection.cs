/*
 * Provides a typed list of EventLogEntry values over CollectionBase. Static helpers export a whole
 * Windows event log to a temporary .evtx file and return its bytes. Entries are stored boxed, so
 * the indexer hands back a copy, and Contains, IndexOf and Remove compare entries field by field.
 */
using System.Collections;
using System.Diagnostics.Eventing.Reader;
using System.IO;

namespace Solletra.IncuCyte.Server.MyIncuCyte
{
    public class EventLogEntryCollection : CollectionBase
    {
        public EventLogEntryCollection()
        {
        }

        public EventLogEntry this[int index]
        {
            get
            {
                return (EventLogEntry)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        public int Add(EventLogEntry e)
        {
            return (List.Add(e));
        }

        public void Insert(int index, EventLogEntry e)
        {
            List.Insert(index, e);
        }

        public void Remove(EventLogEntry e)
        {
            List.Remove(e);
        }

        public bool Contains(EventLogEntry e)
        {
            return List.Contains(e);
        }

        public int IndexOf(EventLogEntry e)
        {
            return List.IndexOf(e);
        }

        public static byte[] GetApplicationLogsBin()
        {
            return GetEventLog(logName: "application");
        }

        public static byte[] GetSystemLogsBin()
        {
            return GetEventLog(logName: "system");
        }

        private static byte[] GetEventLog(string logName)
        {
            // The GUID gives each export its own temporary file name, so concurrent exports do not
            // collide.
            string evtxFile = Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".evtx";
            try
            {
                EventLogSession session = new EventLogSession();
                // The query "*" selects every event in the named log, and tolerateQueryErrors lets
                // the export go ahead despite query errors.
                session.ExportLog(path: logName, pathType: PathType.LogName, query: "*", targetFilePath: evtxFile, tolerateQueryErrors: true);
                session.Dispose();

                if (System.IO.File.Exists(evtxFile) == false)
                {
                    // Null, not an empty array, when the export produced no file.
                    return null;
                }
                byte[] bytes = System.IO.File.ReadAllBytes(evtxFile);
                System.IO.File.Delete(evtxFile);
                return bytes;
            }
            finally
            {
                // Removes the temporary file when an exception ends the export; on the normal path
                // it has already been deleted.
                if (System.IO.File.Exists(evtxFile) == true)
                {
                    System.IO.File.Delete(evtxFile);
                }
            }
        }
    }
}
