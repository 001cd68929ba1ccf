/*
 * Detects and describes changes to vessel properties that cannot be edited once immutables are on.
 * ScheduleVesselImmutables snapshots vessel type, acquisition type, phase wide mode, objective and
 * channel on/off state, taken from a ScheduleVessel, an ApplyScheduleVesselState or raw values.
 * ScheduleVesselImmutablesEqualityReporter compares a reference snapshot A with a compared
 * snapshot B property by property. It turns the unequal properties into ItemDiff objects and joins
 * their descriptions into one message. GetUnequalExceptionSafe wraps that message in an
 * UpdateVesselImmutablesOnException. ScannedScheduleVessel is a ScheduleVessel that requires an ID
 * and reports itself as scanned with immutables on.
 */
using Solletra.Collections;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ScheduleVesselImmutables : IScheduleVesselImmutablesReadOnly {
        public ScheduleVesselImmutables(
            int aVesselTypeID,
            AcquisitionType aAcquisitionTypeCode,
            Nullable<bool> aPhaseWideMode,
            int aObjectiveID,
            ImageChannelOnSet channels
        ) {
            VesselTypeID = aVesselTypeID;
            AcquisitionType = aAcquisitionTypeCode;
            PhaseWideMode = aPhaseWideMode;
            ObjectiveID = aObjectiveID;
            Channels = channels;
        }


        /// <summary>
        /// Wide mode only counts when phase is collected. For example, collected=false with
        /// setting=true gives null, while collected=true with setting=false gives false. As a
        /// result, two vessels without phase compare equal on wide mode whatever their WideMode
        /// flags.
        /// </summary>
        private static Nullable<Boolean> B(bool collected, bool setting) {
            if (!collected) { return null; }
            return setting;
        }

        /// <summary>
        /// Builds the snapshot from a live ScheduleVessel, using the same phase rule as the
        /// state-based constructor below.
        /// </summary>
        public ScheduleVesselImmutables(
            ScheduleVessel s
        ) : this(
            s.VesselType().ID,
            s.AcquisitionType(),
            B(s.ImageChannels.Phase.GetCollected(), s.WideMode()),
            s.OpticsConfig.Objective.ID,
            new ImageChannelOnSet(s.ImageChannels)
        ) {
        }

        public ScheduleVesselImmutables(
            ApplyScheduleVesselState s
        ) : this(
            s.VesselTypeID,
            s.AcquisitionType.ToAcquisitionType(),
            B(s.Channels.Phase.Collected, s.WideMode),
            s.ObjectiveID,
            new ImageChannelOnSet(s.Channels)
        ) {
        }

        public int VesselTypeID { get; private set; }

        public AcquisitionType AcquisitionType { get; private set; }

        public Nullable<bool> PhaseWideMode { get; private set; }

        public int ObjectiveID { get; private set; }

        public ImageChannelOnSet Channels { get; }
    }

    public class ScannedScheduleVessel : ScheduleVessel {
        public ScannedScheduleVessel(ImpliedTypeScheduleVesselState aState) : base(aState) {
            // A scanned vessel must already be stored, so a missing ID is rejected at
            // construction.
            if (aState.ID.HasValue == false) {
                throw new UnexpectedCaseException("ScannedScheduleVessel must have a non-null ID.");
            }
        }

        public override bool ImmutablesOn {
            get { return true; }
        }

        public override bool HasBeenScanned {
            get { return true; }
        }
    }

    /// <summary>
    /// A is treated as the reference and B as the compared side throughout; every diff shows A's
    /// value first.
    /// </summary>
    public class ScheduleVesselImmutablesEqualityReporter {
        public class ItemDiff {
            public ItemDiff(string aName, string i1, string i2) {
                Name = aName;
                Item1 = i1;
                Item2 = i2;
            }

            public string Name { get; private set; }

            public string Item1 { get; private set; }

            public string Item2 { get; private set; }

            /// <summary>
            /// Both Description and the report builder go through AppendDescription, so subclass
            /// overrides change both outputs.
            /// </summary>
            public string Description {
                get {
                    var sb = new StringBuilder();
                    AppendDescription(sb);
                    return sb.ToString();
                }
            }

            /// <summary>
            /// Default form is "Name (old -&gt; new)", for example "Vessel Type (X -&gt; Y)" for
            /// names X and Y.
            /// </summary>
            public virtual void AppendDescription(StringBuilder sb) {
                sb.AppendFormat("{0} ({1} -> {2})", Name, Item1, Item2);
            }
        }

        public class ObjectiveIdDiff : ItemDiff {
            public ObjectiveIdDiff(string name1, string name2)
                : base("Objective", name1, name2) {
            }
        }

        public class AcquisitionTypeDiff : ItemDiff {
            public AcquisitionTypeDiff(AcquisitionType c1, AcquisitionType c2)
                : base("Scan Type", c1.FriendlyName, c2.FriendlyName) {
            }
        }

        public class VesselTypeNameDiff : ItemDiff {
            public VesselTypeNameDiff(string name1, string name2)
                : base("Vessel Type", name1, name2) {
            }
        }

        /// <summary>
        /// Reports a nullable on/off change, either as a plain before/after pair or as a turned-on
        /// or turned-off sentence.
        /// </summary>
        public class ChannelOnOffIndicatedItemDiff : ItemDiff {
            private enum TurnOnOffNoChange {
                TurnedOn,
                TurnedOff,
                NoChange
            }

            private TurnOnOffNoChange Indication;

            public ChannelOnOffIndicatedItemDiff(string aName, Nullable<Boolean> b1, Nullable<Boolean> b2)
                : base(
                    aName,
                    b1.ToValueOrExplicitNullString(),
                    b2.ToValueOrExplicitNullString()
                ) {
                if (Sn.HasValueMatch(b1, b2)) {
                    Indication = TurnOnOffNoChange.NoChange;
                } else if (b1.HasValue && !b2.HasValue) {
                    Indication = TurnOnOffNoChange.TurnedOn;
                } else if (!b1.HasValue && b2.HasValue) {
                    Indication = TurnOnOffNoChange.TurnedOff;
                } else {
                    throw new UnexpectedCaseException();
                }
            }

            public override void AppendDescription(StringBuilder sb) {
                if (Indication == TurnOnOffNoChange.NoChange) {
                    base.AppendDescription(sb);
                } else {
                    // For a turned-on or turned-off change, writes "<Name> was <indication>."
                    // using the enum name with spaces inserted by SpaceBeforeAnyUpper; NoChange
                    // falls back to the base before/after format.
                    sb.AppendFormat("{0} was {1}.", Name, Indication.ToString().SpaceBeforeAnyUpper());
                }
            }
        }

        public class WideModeDiff : ChannelOnOffIndicatedItemDiff {
            public WideModeDiff(Nullable<Boolean> wm1, Nullable<Boolean> wm2)
                : base("Wide Mode", wm1, wm2) {
            }
        }

        /// <summary>
        /// Builds reference A from a stored Vessel entity: AcquisitionTypeID is cast to the code
        /// enum, and wide mode is kept only when the vessel collects phase. This mirrors the B
        /// helper, so both snapshots treat wide mode alike.
        /// </summary>
        public static ScheduleVesselImmutablesEqualityReporter Create(
            Vessel aReference,
            ApplyScheduleVesselState aCompared
        ) {
            SnAssert.NotNull(aReference, aCompared);

            var aRef = new ScheduleVesselImmutables(
                aReference.VesselTypeID,
                ((AcquisitionTypeCode)aReference.AcquisitionTypeID).ToAcquisitionType(),
                aReference.CollectsPhase ? new Nullable<bool>(aReference.WideMode) : null,
                aReference.ObjectiveID,
                new ImageChannelOnSet(aReference)
            );

            var aComp = new ScheduleVesselImmutables(aCompared);

            return new ScheduleVesselImmutablesEqualityReporter(aRef, aComp);
        }

        public ScheduleVesselImmutablesEqualityReporter(
            IScheduleVesselImmutablesReadOnly aReference,
            IScheduleVesselImmutablesReadOnly aCompared
        ) {
            SnAssert.NotNull(aReference, aCompared);

            this.A = aReference;
            this.B = aCompared;
        }

        public IScheduleVesselImmutablesReadOnly A { get; private set; }

        public IScheduleVesselImmutablesReadOnly B { get; private set; }

        /// <summary>
        /// True only when all six property checks agree; any one mismatch makes
        /// GetDifferenceDescription produce a report.
        /// </summary>
        public bool AllEqual {
            get {
                return
                    VesselTypeIDEqual &&
                    AcquisitionTypeEqual &&
                    WideModeEqual &&
                    ObjectiveIdEqual &&
                    PhaseChannelEqual &&
                    ColorChannelsEqual;
            }
        }

        public bool VesselTypeIDEqual {
            get { return A.VesselTypeID == B.VesselTypeID; }
        }

        public bool AcquisitionTypeEqual {
            get { return AcquisitionType.Equals(A.AcquisitionType, B.AcquisitionType); }
        }

        public bool WideModeEqual {
            // Nullable comparison: null equals null, but null and false differ, so turning phase
            // collection on or off alone changes this result.
            get { return A.PhaseWideMode == B.PhaseWideMode; }
        }

        public bool ObjectiveIdEqual {
            get { return A.ObjectiveID == B.ObjectiveID; }
        }

        public bool PhaseChannelEqual {
            get { return A.Channels.Phase.On == B.Channels.Phase.On; }
        }

        /// <summary>
        /// Checks every color in ColorChannelType.AllColors and returns false at the first color
        /// whose On value differs.
        /// </summary>
        public bool ColorChannelsEqual {
            get {
                foreach (var colorChannel in ColorChannelType.AllColors) {
                    if (A.Channels.Colors[colorChannel].On != B.Channels.Colors[colorChannel].On) {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Returns null when everything matches. Otherwise diffs are gathered in a fixed order:
        /// vessel type, objective, phase, each differing color, then scan type or wide mode. The
        /// name lookup delegates are called only for IDs that differ.
        /// </summary>
        public string GetDifferenceDescription(
            Func<int, string> getVesselTypeNameById,
            Func<int, string> getObjectiveNameById
        ) {
            if (AllEqual) {
                return null;
            }

            var differentiators = new List<ItemDiff>();

            if (!VesselTypeIDEqual) {
                var name1 = getVesselTypeNameById(A.VesselTypeID);
                var name2 = getVesselTypeNameById(B.VesselTypeID);
                differentiators.Add(new VesselTypeNameDiff(name1, name2));
            }

            if (!ObjectiveIdEqual) {
                var name1 = getObjectiveNameById(A.ObjectiveID);
                var name2 = getObjectiveNameById(B.ObjectiveID);
                differentiators.Add(new ObjectiveIdDiff(name1, name2));
            }

            if (!PhaseChannelEqual) {
                differentiators.Add(
                    new ChannelOnOffIndicatedItemDiff(
                        "Phase Channel",
                        A.Channels.Phase.On,
                        B.Channels.Phase.On
                    )
                );
            }

            if (!ColorChannelsEqual) {
                foreach (var colorChannel in ColorChannelType.AllColors) {
                    if (A.Channels.Colors[colorChannel].On != B.Channels.Colors[colorChannel].On) {
                        differentiators.Add(
                            new ChannelOnOffIndicatedItemDiff(
                                "{0} Channel".FormatWith(colorChannel),
                                A.Channels.Colors[colorChannel].On,
                                B.Channels.Colors[colorChannel].On
                            )
                        );
                    }
                }
            }

            // A wide-mode difference is reported only when the scan types match, so a scan type
            // change hides any wide-mode change in the message.
            if (!AcquisitionTypeEqual) {
                differentiators.Add(
                    new AcquisitionTypeDiff(
                        A.AcquisitionType,
                        B.AcquisitionType
                    )
                );
            } else if (!WideModeEqual) {
                differentiators.Add(
                    new WideModeDiff(
                        A.PhaseWideMode,
                        B.PhaseWideMode
                    )
                );
            }

            var sb = new StringBuilder();
            // A single diff gives the singular sentence, for example "Unchangeable vessel property
            // changed: Objective (X -> Y)."; two or more are joined with ", " after the plural
            // prefix.
            if (differentiators.Count == 1) {
                sb.Append("Unchangeable vessel property changed: ");
                differentiators[0].AppendDescription(sb);
                sb.AppendFormat(".");
            } else {
                sb.Append("Unchangeable vessel properties changed: ");
                var descriptions = differentiators.Select(d => d.Description).Delimit(", ");
                sb.AppendFormat("{0}.", descriptions);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Any exception from building the report, including one thrown by the lookup delegates, is
        /// traced and replaced by a failure message. An exception object is always returned to the
        /// caller, never thrown here.
        /// </summary>
        public UpdateVesselImmutablesOnException GetUnequalExceptionSafe(
            Func<int, string> getVesselTypeNameById,
            Func<int, string> getObjectiveNameById
        )
        {
            string report = null;
            try {
                report = GetDifferenceDescription(
                    getVesselTypeNameById,
                    getObjectiveNameById
                );
            } catch(Exception ex) {
                SnTrace.WriteLine(ex);
                report = "Failed to get difference report description: " + ex.Message;
            }

            return new UpdateVesselImmutablesOnException(report);
        }
    }
}
