/*
 * Walks a chain from the current vessel-view context to its UI state, then the active image stack
 * identifier, the scan vessel reference and the vessel, and exposes each level plus values derived
 * from them, such as documentation, scan pattern, optics, cube and background image lookups. The
 * context comes live from a provider when one was given, or else from a fixed context given at
 * construction. Nothing is cached, so each property reflects the context at the time of the call.
 * Many getters return null, or 0 for VesselID, when a link in the chain is missing. State, the
 * unmixing coefficients, SlideShowRunning, UserPrefs, Job and JobID read through without checks,
 * so they need a context whose state is set.
 */
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Services.Scans;
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class VesselViewContextNavigator : IScanVesselProvider
    {
        /// <summary>
        /// Fixed context, used only when no provider was supplied.
        /// </summary>
        IVesselViewContext _context;
        /// <summary>
        /// When set, its Context is read on every access, so the navigator follows whatever context
        /// the provider currently holds.
        /// </summary>
        IVesselViewContextProvider _provider;


        #region constructors

        public VesselViewContextNavigator(IVesselViewContextProvider provider)
            : this(provider, null)
        {

        }

        public VesselViewContextNavigator(IVesselViewContext context)
            : this(null, context)
        {
            
        }

        /// <summary>
        /// Each public constructor passes null for the other argument, so only one of the two
        /// sources is set.
        /// </summary>
        VesselViewContextNavigator(IVesselViewContextProvider provider, IVesselViewContext context)
        {
            _provider = provider;
            _context = context;
        }
        #endregion

        #region properties
        public IVesselViewContext VesselViewContext
        {
            get
            {
                // A provider takes precedence over the fixed context.
                if (_provider != null)
                    return _provider.Context;
                return _context;
            }        
        }

        public IVesselViewUiState State
        {
            get { return VesselViewContext.State; }
        }

        public ScanVesselImageStackActiveIdentifier ImageStackActiveIdentifier
        {
            get 
            {
                // A null state yields a null identifier, and every property built on it then also
                // comes out null.
                if ( State != null )
                    return State.ImageStackActiveIdentifier;
                return null;
            }
        }

        public IScanVesselReference ScanVesselRef
        {
            get 
            {
                if ( ImageStackActiveIdentifier != null )
                    return ImageStackActiveIdentifier.ScanVessel;
                return null;
            }
        }

        public ScanVessel Vessel
        {
            get
            {
                if (ScanVesselRef != null)
                    return ScanVesselRef.Vessel;
                return null;
            }
        }

        public Color1SpectralUnmixingCoefficient Color1Unmix
        {
            get { return State.Color1Unmix; }
        }

        public Color2SpectralUnmixingCoefficient Color2Unmix
        {
            get { return State.Color2Unmix; }
        }

        public VesselDocumentation Documentation
        {
            // Null when there is no active vessel; otherwise the vessel computes its
            // documentation.
            get { return Vessel != null ? Vessel.Documentation() : null; }
        }

        public VesselViewMode Mode
        {
            get 
            {
                if ( State != null )
                    return State.Mode;
                return null;
            }
        }

        public ITimePlotMetric Metric
        {
            get
            {
                if (State != null )
                    return State.Metric;
                return null;
            }
        }

        public IEnumerable<ITimePlotMetric> Metrics
        {
            get
            {
                if (VesselViewContext == null)
                    return null;
                return VesselViewContext.State.Metrics;
            }
        }

        public bool SlideShowRunning
        {
            get { return VesselViewContext.State.SlideShowRunning; }
            set { VesselViewContext.State.SlideShowRunning = value; }
        }

        public SwellEditable Swell
        {
            get 
            {
                if ( ImageStackActiveIdentifier != null )
                    return ImageStackActiveIdentifier.Swell;
                return null;
            }
        }

        public IncuCyteUserPreferences UserPrefs
        {
            get { return VesselViewContext.UserPrefs; }
        }

        /// <summary>
        /// Returns the same value as ScanDateTime below; both come from the active scan vessel
        /// reference.
        /// </summary>
        public ScanDateTime ImageScanDateTime
        {
            get 
            {
                if (ScanVesselRef != null)
                    return ScanVesselRef.ScanDateTime;
                return null;
            }
        }

        public ScanDateTime ScanDateTime
        {
            get 
            {
                if (ScanVesselRef != null)
                    return ScanVesselRef.ScanDateTime;
                return null;
            }
        }

        public SwellSite SwellSite
        {
            get 
            {
                if ( ImageStackActiveIdentifier != null )
                    return ImageStackActiveIdentifier.SwellSite;
                return null;
            }
        }

        public ScanPattern ScanPattern
        {
            get
            {
                
                return Vessel != null ? Vessel.ScanPattern() : null;
            }
        }

        public Job Job
        {
            get { return VesselViewContext.State.Job; }
        }

        /// <summary>
        /// Calls GetID with the state's current job, so the state must be non-null.
        /// </summary>
        public int JobID
        {
            get { return Job.GetID(VesselViewContext.State.Job); }
        }

        /// <summary>
        /// Returns a delegate bound to the Job instance present at call time. A delegate obtained
        /// earlier keeps pointing at that job even if the state later switches jobs. The result is
        /// null when no job is set.
        /// </summary>
        public Func<ScanDateTime, Swell, SwellSite, ScanVesselColor1ImageTypeCode, C1BackgroundImage> GetNewC1BackgroundImageDelegate()
        {
            return Job != null ?
                Job.GetC1BackgroundImage
                : null;
        }

        /// <summary>
        /// Same as the Color1 version, but it yields Color2 background images.
        /// </summary>
        public Func<ScanDateTime, Swell, SwellSite, ScanVesselColor2ImageTypeCode, C2BackgroundImage> GetNewC2BackgroundImageDelegate()
        {
            return Job != null ?
                Job.GetC2BackgroundImage
                : null;
        }

        /// <summary>
        /// 0 is returned when no scan vessel is active.
        /// </summary>
        public int VesselID
        {
            get { return ScanVesselRef != null ? ScanVesselRef.VesselID : 0; }
        }

        /// <summary>
        /// Null when there is no active vessel; otherwise it is the vessel's optics configuration.
        /// </summary>
        public OpticsConfig OpticsConfig
        {
            get 
            { 
                if(Vessel==null)
                    return null;
                else
                    return Vessel.OpticsConfig;
            }
        }

        /// <summary>
        /// The type name is fully qualified, and the result is null whenever the optics
        /// configuration is missing.
        /// </summary>
        public IncuCyte.Models.Devices.Optics.Cube Cube
        {
            get
            {
                if(OpticsConfig==null)
                    return null;
                else
                    return OpticsConfig.Cube;
            }
        }

        #endregion
        
    }
}
