namespace Solletra.IncuCyte.Client.StandardWebServices
{
    public partial class Standard
    {
        /// <summary>
        /// The two-colour form: c1Crosstalk is colour 2 leaking into colour 1, c2Crosstalk colour 1
        /// into colour 2 (the pairs UnmixPair reads back from a scan vessel).
        /// </summary>
        public SaveScanVesselUnmixResp SaveScanVesselUnmix(int vesselID, float c1Crosstalk, float c2Crosstalk)
        {
            return SaveScanVesselUnmix(vesselID, new[]
            {
                new VesselUnmixPairState { Recipient = ColorChannelTypeCode.C1, Contributor = ColorChannelTypeCode.C2, ValueRatio = c1Crosstalk },
                new VesselUnmixPairState { Recipient = ColorChannelTypeCode.C2, Contributor = ColorChannelTypeCode.C1, ValueRatio = c2Crosstalk }
            });
        }

        /// <summary>
        /// The drawer-position form: the device names the same Front, Middle and Rear positions
        /// DrawerTrayPositionCode.
        /// </summary>
        public RunSpatialCalTestsResp RunSpatialCalTests(DrawerPositionCode position, bool confirm)
        {
            return RunSpatialCalTests((DrawerTrayPositionCode)System.Enum.Parse(typeof(DrawerTrayPositionCode), position.ToString()), confirm);
        }

        /// <summary>
        /// The form without colour 3 and all-well choices: neither is asked for.
        /// </summary>
        public GenericWebServiceRespOfArrayOfSearchVessel GetProcDefImageStackDonorVessels(int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzePh, ImageSizeState imageSz, bool previewsChips)
        {
            return GetProcDefImageStackDonorVessels(cubeID, objectiveID, jtc, analyzeC1, analyzeC2, false, analyzePh, imageSz, previewsChips, false);
        }

        /// <summary>
        /// The per-channel form: the phase, colour 1 and colour 2 specs become the channel set the
        /// device takes.
        /// </summary>
        public GetStackAcceptingStackSetsResp GetStackAcceptingStackSets(int cubeID, ObjectiveState o, JobTypeCode jt, bool previewsChips, PhaseChannelCoreSpecState p, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, int? userID, ImageSize imageSize)
        {
            var channels = new ImageChannelOnStateSet
            {
                Phase = new ImageChannelOnState { On = p != null && p.On },
                Colors = new ImageChannelColorOnStateSet
                {
                    Color1 = new ImageChannelColorOnState { ChannelType = ColorChannelTypeCode.C1, On = c1 != null && c1.On },
                    Color2 = new ImageChannelColorOnState { ChannelType = ColorChannelTypeCode.C2, On = c2 != null && c2.On }
                }
            };
            return GetStackAcceptingStackSets(cubeID, o, jt, previewsChips, channels, userID, imageSize);
        }
    }
}
