/*
 * Declares the channel-spec hierarchy and two chemotaxis mask payloads. The XmlInclude attributes
 * on the abstract base let XmlSerializer write and read a property typed as that base when it
 * holds a Phase, Color1, Color2 or Color1Activity spec. A concrete subclass left off that list
 * fails when it is serialized through the base type.
 */
namespace Solletra.IncuCyte.Client.StandardWebServices
{
    public partial class ChemoColorMaskPayload : JobImagePayloadLite
    {
    }

    public partial class ChemoPhaseMaskPayload : JobImagePayloadLite
    {
    }

    /// <summary>
    /// Whether an image channel is on; the phase and colour specs below carry only that.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(PhaseChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color1ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color2ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color1ActivityChannelCoreSpecState))]
    public abstract partial class ImageChannelCoreSpecState
    {
        /// <summary>
        /// As a bool it defaults to false, so a newly created spec reads as off until this is set.
        /// </summary>
        public bool On { get; set; }
    }

    public partial class PhaseChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public abstract partial class ColorChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public partial class Color1ChannelCoreSpecState : ColorChannelCoreSpecState
    {
    }

    public partial class Color2ChannelCoreSpecState : ColorChannelCoreSpecState
    {
    }

    public abstract partial class ColorActivityChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public partial class Color1ActivityChannelCoreSpecState : ColorActivityChannelCoreSpecState
    {
    }
}
