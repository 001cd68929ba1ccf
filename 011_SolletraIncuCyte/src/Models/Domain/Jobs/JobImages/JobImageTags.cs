/*
 * Stamps job provenance onto images as TIFF tags of the Job manipulation kind. The tags hold the
 * image identity value and job ID, the job type display name, the exported processing definition
 * XML, the vessel ID, the source image identity, the engine version and assembly information for
 * several components. The four ApplyTo overloads cover a single image and 32-, 16- and 8-bit image
 * lists, each replacing the target's Tags. Any exception while building or assigning the tags is
 * written to the trace and swallowed, so tagging does not stop the caller.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Reflections;
using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    /// <summary>
    /// A wrapper for image stamping based on generics for labeled and primitive images.
    /// </summary>
    public class JobImageTags
    {
        public JobImageTags(
            JobImageGuid aGuid,
            JobType aJobType,
            string aProcDefExportXml,
            int aEngineVersion
            )
        {
            Guid = aGuid;
            JobType = aJobType;
            ProcDefExportXml = aProcDefExportXml;
            EngineVersion = aEngineVersion;
        }

        /// <summary>
        /// Its Value is built lazily, so the first ApplyTo may be what triggers MakeValue on it.
        /// </summary>
        public JobImageGuid Guid { get; private set; }
        public JobType JobType { get; private set; }
        public string ProcDefExportXml { get; private set; }
        public int EngineVersion { get; private set; }


        public void ApplyTo( FiBase image )
        {
            try
            {
                // Builds the same field set as ManipulationJobData, but inline. A change to the
                // tag fields has to be made in both places.
                image.Tags = new SnTiffTags( SnTiffTags.ManipulationType.Job,
                    new SnTiffTags.ManipulationJobData
                    {
                        SolletraImageGuid = Guid.Value,
                        JobID = Guid.JobID.ToString(),
                        JobType = JobType.DisplayName,
                        ProcessingDefinition = ProcDefExportXml,
                        VesselID = Guid.Source.VesselID.ToString(),
                        SourceSolletraImageGuid = Guid.Source.Value,
                        JobEngineVersion = EngineVersion.ToString(),
                        MivoVioInfo = SnAssembly.GetAssemblyInformation( "MivoVio" ),
                        VelveVoInfo = SnAssembly.GetAssemblyInformation( "VelveVo" ),
                        SolletraIncuCyteInfo = SnAssembly.GetCurrentAssemblyInformation(),
                        SolletraIncuCyteClientInfo = SnAssembly.GetAssemblyInformation( "Solletra.IncuCyte.Client" ),
                    });
            }
            catch ( Exception ex )
            {
                // If the exception comes while building the tags, the assignment never runs and
                // the image keeps its previous tags. The caller sees no error.
                SnTrace.WriteLine( ex );
            }
        }


        public void ApplyTo( Fi32ImageList images )
        {
            try
            {
                images.Tags = new SnTiffTags( SnTiffTags.ManipulationType.Job,
                    ManipulationJobData() );
            }
            catch ( Exception ex )
            {
                SnTrace.WriteLine( ex );
            }
        }


        public void ApplyTo( Fi16ImageList images )
        {
            try
            {
                images.Tags = new SnTiffTags( SnTiffTags.ManipulationType.Job, ManipulationJobData() );
            }
            catch ( Exception ex )
            {
                SnTrace.WriteLine( ex );
            }
        }


        public void ApplyTo( Fi8ImageList images )
        {
            try
            {
                images.Tags = new SnTiffTags( SnTiffTags.ManipulationType.Job, ManipulationJobData() );
            }
            catch ( Exception ex )
            {
                SnTrace.WriteLine( ex );
            }
        }


        /// <summary>
        /// Assembly information is looked up anew on every call. A missing Guid or Source makes
        /// this throw, and the ApplyTo callers catch it.
        /// </summary>
        SnTiffTags.ManipulationJobData ManipulationJobData()
        {
            return
                new SnTiffTags.ManipulationJobData
                {
                    SolletraImageGuid = Guid.Value,
                    JobID = Guid.JobID.ToString(),
                    JobType = JobType.DisplayName,
                    ProcessingDefinition = ProcDefExportXml,
                    VesselID = Guid.Source.VesselID.ToString(),
                    SourceSolletraImageGuid = Guid.Source.Value,
                    JobEngineVersion = EngineVersion.ToString(),
                    MivoVioInfo = SnAssembly.GetAssemblyInformation( "MivoVio" ),
                    VelveVoInfo = SnAssembly.GetAssemblyInformation( "VelveVo" ),
                    SolletraIncuCyteInfo = SnAssembly.GetCurrentAssemblyInformation(),
                    SolletraIncuCyteClientInfo = SnAssembly.GetAssemblyInformation( "Solletra.IncuCyte.Client" ),
                };
        }
    }
}
