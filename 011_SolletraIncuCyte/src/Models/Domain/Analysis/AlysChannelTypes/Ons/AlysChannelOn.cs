/*
 * Immutable pairing of an analysis channel type with an on/off flag. The copy and state
 * constructors both chain to the main one, and the state constructor first converts the stored
 * code into its channel type.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons
{
    public class AlysChannelOn
    {
        #region Ctors

        public AlysChannelOn(AlysChannelType channelType, bool on = false)
        {
            ChannelType = channelType;
            On = on;
        }

        public AlysChannelOn(AlysChannelOn alysChan)
            : this(alysChan.ChannelType, alysChan.On)
        {}

        public AlysChannelOn(AlysChannelOnState alysChan)
            : this(alysChan.ChannelType.ToAlysChannelType(), alysChan.On)
        {}
        #endregion

        #region Properties

        public bool On { get; }

        public AlysChannelType ChannelType { get; }

        #endregion
    }
}
