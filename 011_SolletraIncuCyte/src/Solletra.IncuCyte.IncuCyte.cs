/*
 * Keeps one archive or demo session per archive header path for the whole process. It lets callers
 * stop or discard the analysis job processor tied to each session. Get creates sessions lazily
 * through a caller-supplied factory and looks them up by the header file's full path. The string
 * overloads first parse a path into an IncuCyteArchiveUri and write any failure to the trace
 * instead of rethrowing it. The file also declares the exception for an archive that is already in
 * use.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.ServiceModel;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Apis.Implementations;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Stores.Archives;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using SearchOption = System.IO.SearchOption;

namespace Solletra.IncuCyte
{
    /// <summary>
    /// The usual set of exception constructors, forwarding format strings and inner exceptions to
    /// IncuCyteException; the protected one supports serialization.
    /// </summary>
    [Serializable]
    public class IcArchiveAlreadyInUseException 
        : IncuCyteException
    {
        public IcArchiveAlreadyInUseException()
        {
        }

        public IcArchiveAlreadyInUseException(string messageFormat, params object[] args)
            : base(messageFormat, args)
        {
        }

        public IcArchiveAlreadyInUseException(Exception innerException)
            : base(innerException)
        {
        }

        public IcArchiveAlreadyInUseException(Exception innerException, string messageFormat, params object[] args)
            : base(innerException, messageFormat, args)
        {
        }

        protected IcArchiveAlreadyInUseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }



    public class IncuCyteArchiveDemoSet
    {
        /// <summary>
        /// Process-wide set used by the sessions' GetSingleton methods.
        /// </summary>
        public static IncuCyteArchiveDemoSet Instance { get; } = new IncuCyteArchiveDemoSet();

        /// <summary>
        /// Keyed by the header file's full path using the dictionary's default ordinal comparison,
        /// so paths that differ only in letter case are separate entries.
        /// </summary>
        private ConcurrentDictionary<string, IncuCyteArchiveDemo> ArchiveByUri;

        public IncuCyteArchiveDemoSet()
        {
            this.ArchiveByUri = new ConcurrentDictionary<string, IncuCyteArchiveDemo>();
        }

        public IEnumerable<IncuCyteArchiveUri> Uris
        {
            get { return from val in this.ArchiveByUri.Values select val.Uri; }
        }

        /// <summary>
        /// Returns the stored session for the path or creates one. The factory receives a new
        /// IncuCyteArchiveUri built from the key, which checks again that the file exists. Under
        /// concurrent first calls, ConcurrentDictionary may run the factory more than once but
        /// stores only one result. A factory exception leaves nothing stored.
        /// </summary>
        public IncuCyteArchiveDemo Get(
            IncuCyteArchiveUri uri
            , IncuCyteUserPreferences userPrefs
            , Models.Domain.IFactoryFactory factoryFactory
            , bool aSingleThreadArchiveAnalysis
            , string userName
            , string userPassword
            , TimeSpan clockDiff
            , Func<IncuCyteArchiveUri, IncuCyteUserPreferences, Models.Domain.IFactoryFactory, bool, string, string, TimeSpan, IncuCyteArchiveDemo> factoryMethod
        )
        {
            string key = this.GetKey(uri);

            return this.ArchiveByUri.GetOrAdd(
                key, (archiveURI) => factoryMethod(new IncuCyteArchiveUri(archiveURI), userPrefs, factoryFactory, aSingleThreadArchiveAnalysis, userName, userPassword, clockDiff)
            );
        }

        /// <summary>
        /// Any failure, including a header path that no longer exists, is written to the trace and
        /// swallowed.
        /// </summary>
        public void RemoveAndStopProcessor(string archiveURI)
        {
            try
            {
                var uri = new IncuCyteArchiveUri(archiveURI);
                this.RemoveAndStopProcessor(uri);
            } catch (Exception x)
            {
                SnTrace.WriteLine(x.GetFullReport());
            }
        }

        /// <summary>
        /// The entry is removed before its guard is released, so it stays removed even if the
        /// release throws.
        /// </summary>
        public void RemoveAndStopProcessor(IncuCyteArchiveUri uri)
        {
            var key = this.GetKey(uri);
            if(this.ArchiveByUri.TryRemove(key, out IncuCyteArchiveDemo val))
            {
                try
                {
                    val.ReleaseSingletonUseGuard();
                }
                catch(Exception x)
                {
                    SnTrace.WriteLine(x.GetFullReport());
                }
            }
        }

        public void StopProcessor(string archiveURI)
        {
            try
            {
                var uri = new IncuCyteArchiveUri(archiveURI);
                this.StopProcessor(uri);
            } catch (Exception x)
            {
                SnTrace.WriteLine(x.GetFullReport());
            }
        }

        /// <summary>
        /// Stops the processor but keeps the session registered, unlike RemoveAndStopProcessor.
        /// </summary>
        public void StopProcessor(IncuCyteArchiveUri uri)
        {
            var key = this.GetKey(uri);
            if (this.ArchiveByUri.TryGetValue(key, out IncuCyteArchiveDemo val))
            {
                try
                {
                    val.AlysJobProcessor.Stop();
                } catch (Exception x)
                {
                    SnTrace.WriteLine(x.GetFullReport());
                }
            }
        }
        /// <summary>
        /// Returns false when the path cannot be parsed.
        /// </summary>
        public bool HasRunningProcessor(string archiveURI)
        {
            try
            {
                var uri = new IncuCyteArchiveUri(archiveURI);
                return this.HasRunningProcessor(uri);
            } catch (Exception x)
            {
                SnTrace.WriteLine(x.GetFullReport());
                return false;
            }
        }

        /// <summary>
        /// True only when a session is registered for the path and its processor reports that it is
        /// running.
        /// </summary>
        public bool HasRunningProcessor(IncuCyteArchiveUri uri)
        {
            var key = this.GetKey(uri);
            return this.ArchiveByUri.TryGetValue(key, out IncuCyteArchiveDemo val) && val.AlysJobProcessor.IsRunning;
        }

        /// <summary>
        /// Both key overloads use the header full path, so a key built from a session matches one
        /// built from a uri.
        /// </summary>
        private string GetKey(IncuCyteArchiveDemo val)
        {
            return val.Uri.ArchiveHeaderFullName;
        }

        private string GetKey(IncuCyteArchiveUri val)
        {
            return val.ArchiveHeaderFullName;
        }
    }
}
