/*
 * Holds the values of one card in the classification preview. It has one object count, plus up to
 * eight sub-population slots of name, share and visibility. The properties are plain settable
 * values, and something else has to fill them. Each slot keeps its three fields side by side, so
 * slot 3 is SubpopName3, Percent3 and SubpopVisible3.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// A card of up to eight sub-populations of one group: each one's name, share of the objects
    /// and whether it is shown, under the group's object count.
    /// </summary>
    public class MetricCardViewModel : IcViewModelBase
    {
        public virtual string SubpopObjCountName { get; set; }
        /// <summary>
        /// The group's object count, held as a double.
        /// </summary>
        public virtual double ObjectCount { get; set; }

        /// <summary>
        /// The slots are numbered 1 to 8, and their visibility flags decide which of them the card
        /// shows.
        /// </summary>
        public virtual string SubpopName1 { get; set; }
        public virtual double Percent1 { get; set; }
        public virtual bool SubpopVisible1 { get; set; }

        public virtual string SubpopName2 { get; set; }
        public virtual double Percent2 { get; set; }
        public virtual bool SubpopVisible2 { get; set; }

        public virtual string SubpopName3 { get; set; }
        public virtual double Percent3 { get; set; }
        public virtual bool SubpopVisible3 { get; set; }

        public virtual string SubpopName4 { get; set; }
        public virtual double Percent4 { get; set; }
        public virtual bool SubpopVisible4 { get; set; }

        public virtual string SubpopName5 { get; set; }
        public virtual double Percent5 { get; set; }
        public virtual bool SubpopVisible5 { get; set; }

        public virtual string SubpopName6 { get; set; }
        public virtual double Percent6 { get; set; }
        public virtual bool SubpopVisible6 { get; set; }

        public virtual string SubpopName7 { get; set; }
        public virtual double Percent7 { get; set; }
        public virtual bool SubpopVisible7 { get; set; }

        public virtual string SubpopName8 { get; set; }
        public virtual double Percent8 { get; set; }
        public virtual bool SubpopVisible8 { get; set; }
    }
}
