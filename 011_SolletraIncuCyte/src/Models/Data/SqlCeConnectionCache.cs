/*
 * Hands out open SQL Server CE connections, either newly opened or shared per connection string
 * from a process-wide cache. The cache maps each exact connection string to its connection and the
 * time it was last fetched, and every access is guarded by one lock. A fetch either opens and
 * stores a new entry or refreshes the existing entry's timestamp. When the requested string names
 * one of the job database files, the fetch also disposes any such cached connections that have not
 * been fetched for over 60 seconds. ConnectionContext leaves cached connections open, so they
 * close only through the cache's dispose methods or this age sweep.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data
{
    /// <summary>
    /// In the non-cached case, the caller gets a new open connection that the cache does not track.
    /// </summary>
    public static class SnSqlCeConnection 
    {
        public static SqlCeConnection GetOpenConnection(bool usesCachedConnections , string connectionString)
        {
            if (usesCachedConnections) 
                return SqlCeConnectionCache.GetOpenConnection(connectionString);
            var conn = new SqlCeConnection(connectionString);
            conn.Open();
            return conn;
        }
    }

    public static class SqlCeConnectionCache
    {
        /// <summary>
        /// Keys use the default string comparer, so two strings naming the same file in different
        /// text get separate connections.
        /// </summary>
        static Dictionary<string, SqlCeConnectionAndLastGot> Connections = 
            new Dictionary<string, SqlCeConnectionAndLastGot>();
        static object AccessLock = new object();

        public static SqlCeConnection GetOpenConnection(string connectionString)
        {
            lock (AccessLock)
            {
                SqlCeConnectionAndLastGot cachedConnection;
                if (!Connections.TryGetValue(connectionString, out cachedConnection))
                {
                    var newConnection = new SqlCeConnection(connectionString);
                    newConnection.Open();
                    cachedConnection = new SqlCeConnectionAndLastGot(newConnection);
                    Connections.Add(connectionString, cachedConnection);
                }
                else
                {
                    // An existing entry is returned as is; refreshing the timestamp keeps it from
                    // being aged out.
                    cachedConnection.UpdateLastGotAt();
                }

                // The sweep runs after the current entry is created or refreshed, so the
                // connection about to be returned has an age near zero and survives this sweep.
                bool needToDispose = IsAutoDisposableConnection(connectionString);
                if (needToDispose)
                {
                    // The sweep is triggered only by fetching a job database string, and it
                    // removes only job database entries; other connections stay cached until
                    // disposed explicitly.
                    DisposeAgedAlysJobConnections();
                }

                return cachedConnection.Connection;
            }
        }



            // Return true if the file pointed to by the input is an analysis version
            // that periodically -- say, every minute -- should dispose of all
            // the ctx's in which it is involved. 
        private static bool IsAutoDisposableConnection(string connectionString)
        {
            // A case-sensitive substring match anywhere in the connection string, not a file-name
            // comparison.
            var foundIt = connectionString.Contains("AlysJobDB.sdf") ||
                connectionString.Contains("AlysJobScanDB.sdf") ||
                connectionString.Contains("AlysJobjectDB.sdf");
            return foundIt;
        }

        private static void DisposeAgedAlysJobConnections()
        {
            const int LIMIT = 60;
            var limit = TimeSpan.FromSeconds(LIMIT);
            // Iterates over a copy because DisposeConnection removes entries from the dictionary
            // during the loop.
            foreach (var item in Connections.ToList())
            {
                var key = item.Key;
                var isAlysJobConnection = IsAutoDisposableConnection(key);
                if (!isAlysJobConnection) continue;
                var connInner = item.Value;
                // Strictly greater than: an entry fetched 65 seconds ago is disposed, while one
                // fetched exactly 60 seconds ago stays.
                var needToDispose = (DateTime.Now - connInner.LastGotAt) > limit;
                if (needToDispose)
                {
                    // DisposeConnection takes AccessLock again; C# locks are re-entrant, so the
                    // thread already holding it proceeds.
                    DisposeConnection(key);
                }
            }
        }

        public static void DisposeRelatedConnections(string someCommonEnoughPortionOfSdfFullFileName)
        {
            // Any key containing the fragment matches, so a short fragment can dispose many
            // connections at once.
            bool Predicate(string str) => str.Contains(someCommonEnoughPortionOfSdfFullFileName);
            lock (AccessLock)
            {
                // The keys are copied to an array before disposing because each disposal removes
                // its key from the dictionary.
                foreach (var item in Connections.Keys.Where(Predicate).ToArray())
                {
                    DisposeConnection(item);
                }
            }
        }

        public static void DisposeConnection(string connectionString)
        {
            lock (AccessLock)
            {
                SqlCeConnectionAndLastGot val = null;
                if (Connections.TryGetValue(connectionString, out val))
                {
                    // The entry is removed before its connection is disposed, so later fetches
                    // open a new connection instead of returning the disposed one.
                    Connections.Remove(connectionString);
                    val.Connection.Dispose();
                }
            }
        }

        public static int ConnectionCount { get { return Connections.Count; } }
    }

    /// <summary>
    /// Pairs a cached connection with the local time it was last handed out; the constructor stamps
    /// the current time.
    /// </summary>
    public class SqlCeConnectionAndLastGot
    {
        public SqlCeConnectionAndLastGot(SqlCeConnection aConnection)
        {
            SnAssert.NotNull(aConnection);
            Connection = aConnection;
            UpdateLastGotAt();
        }

        public SqlCeConnection Connection { get; private set; }

        public DateTime LastGotAt { get; private set; }

        public void UpdateLastGotAt()
        {
            LastGotAt = DateTime.Now;
        }


    }
}
