/*
 * Collects web API route segments as const strings, grouped into nested static classes by area,
 * most with a Prefix and route names. Because they are const, each value is copied at compile time
 * into every assembly that references it, so changing one needs those assemblies rebuilt.
 */
namespace Solletra.IncuCyte.Stores
{
    public static class WebApiRoutes
    {
        public static class DeviceStatuses
        {
            /// <summary>
            /// Prefix casing varies by group, DeviceStatuses here against filtermodule below, so
            /// these literals cannot be derived from the class names.
            /// </summary>
            public const string Prefix = "DeviceStatuses";
            public const string GetIcModel = "GetIcModel";
        }

        public static class Diagnostics
        {
            public const string Prefix = "Diagnostics";
            public const string RunAllCalTestsRoute = "RunAllCalTests";
        }

        public static class FilterModule
        {
            public const string Prefix = "filtermodule";
            public const string CheckFilterModuleRoute = "checkfiltermodule";
            public const string GetDetectedFilterModuleRoute = "getdetectedfiltermodule";
            public const string ResetDeviceRoute = "resetdevice";
            public const string SignalOpticsCheckRoute = "signalopticscheck";
            public const string GetFilterModuleCompatibleAcquisitionsRoute = "getfiltermodulecompatibleacquisitions";
            /// <summary>
            /// The value differs from the constant name: GetColorFocusOffsetRoute maps to
            /// colorfocusoffset, with no get prefix and no route suffix.
            /// </summary>
            public const string GetColorFocusOffsetRoute = "colorfocusoffset";
        }

        public static class Images
        {
            /// <summary>
            /// Most route constants in this group end in Route and drop the Get prefix in their
            /// values; for example, GetColorMetaDataRoute becomes colormetadata.
            /// </summary>
            public const string Prefix = "Images";
            public const string GetPhaseSourceCompressedDataRoute = "phasesourcecompressed";
            public const string GetCalTestPhaseSourceCompressedDataRoute = "caltestphasesourcecompressed";
            public const string GetColorSourceCompressedDataRoute = "colorsourcecompressed";
            public const string GetCalTestColorSourceCompressedDataRoute = "caltestcolorsourcecompressed";
            public const string GetLabeledSourceCompressedDataRoute = "labeledsourcecompressed";
            public const string GetMaskSourceCompressedDataRoute = "masksourcecompressed";
            public const string GetColorMetaDataRoute = "colormetadata";
            public const string GetCalTestColorMetaDataRoute = "caltestcolormetadata";
            /// <summary>
            /// These two values carry a capital M in Multid, unlike the all-lowercase values around
            /// them.
            /// </summary>
            public const string GetVesselHistogramMultiDRoute = "vesselhistogramMultid";
            public const string GetSwellHistogramMultiDRoute = "swellhistogramMultid";
            public const string GetColorBackgroundCompressedDataRoute = "colorbackgrounddatacompressed";
            public const string GetSwellHistogramBsRoute = "swellhistogrambs";
            public const string GetVesselHistogramBsRoute = "vesselhistogrambs";
            public const string GetScanOpticsConfigRoute = "scanopticsconfig";

            /// <summary>
            /// Infos declares no Prefix, and its value is mixed case, unlike the lowercase route
            /// values above.
            /// </summary>
            public static class Infos
            {
                public const string GetAdherentSeedImageScaleAndBias = "AdherentScaleAndBias";
            }

            public static class Payloads
            {
                /// <summary>
                /// Payloads has its own Prefix, while its nested ATP class declares none.
                /// </summary>
                public const string Prefix = "Payloads";
                public const string GetImagePayload = "GetImagePayload";
                public const string GetImagePayloadLite = "GetImagePayloadLite";

                public static class ATP
                {
                    public const string GetAtpPhaseImagePayload = "atpphasepayload";
                    public const string GetAtpPhaseImagePayloadLite = "atpphasepayloadlite";
                    public const string GetAtpColorImagePayload = "atpcolorpayload";
                    public const string GetAtpColorImagePayloadLite = "atpcolorpayloadlite";
                }
            }
        }

        public static class Jobs
        {
            public const string Prefix = "Jobs";
            public const string GetJobObjectMouseOverDataRoute = "jobobjectmouseoverdata";
        }
    }
}
