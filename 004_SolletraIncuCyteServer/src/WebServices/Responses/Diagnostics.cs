/*
 * Response types for the calibration-test endpoints. Get responses return lists of optics, spatial
 * or FLR test search records, and Get Viewable responses return the viewable variants of each. Run
 * responses carry no payload. The auto-scale response returns a DeepView colour range.
 */
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetOpticsCalTestsResp : WebServicesResponse
    {
        /// <summary>
        /// Each Get and Get Viewable pair uses two different record types for the same kind of
        /// test.
        /// </summary>
        public List<SearchOpticsCalTest> Value = null;
    }

    public class GetSpatialCalTestsResp : WebServicesResponse
    {
        public List<SearchSpatialCalTest> Value = null;
    }

    public class GetFlrCalTestsResp : WebServicesResponse
    {
        public List<SearchFLRCalTest> Value = null;
    }


    /// <summary>
    /// The Run responses define no fields. Callers learn only Status, the messages and any
    /// exception type name.
    /// </summary>
    public class RunOpticsCalTestsResp : WebServicesResponse
    {
    }

    public class RunSpatialCalTestsResp : WebServicesResponse
    {
    }

    public class RunFlrCalTestsResp : WebServicesResponse
    {
    }

    public class GetViewableSpatialCalTestsResp : WebServicesResponse
    {
        public List<SearchViewableSpatialCalTest> Value = null;
    }

    public class GetViewableOpticsCalTestsResp : WebServicesResponse
    {
        public List<SearchViewableOpticsCalTest> Value = null;
    }

    public class GetViewableFlrCalTestsResp : WebServicesResponse
    {
        public List<SearchViewableFlrCalTest> Value = null;
    }

    public class GetCalTestAutoScaleValuesResp : WebServicesResponse
    {
        /// <summary>
        /// Colour range type from the DeepView drawing library, not a calibration model type.
        /// </summary>
        public DvColorRange Value = null;
    }
}
