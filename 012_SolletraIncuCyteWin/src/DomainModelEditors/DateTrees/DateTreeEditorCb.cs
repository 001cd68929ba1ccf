/*
 * Maps each RangeModeOptionsCode to a strategy object that decides, from the collaborator's tree
 * node count, whether the range-type combo box is visible and which RangeMode values go into an
 * exclusion list. ToMode creates a new strategy on every call. Callers pass the same collaborator
 * to both methods so that visibility and exclusions agree on the count.
 */
using System;
using System.Collections.Generic;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.DomainModelEditors.DateTrees
{
    public abstract class RangeModeOptions
    {
        public abstract RangeModeOptionsCode Code { get; }
        public abstract void RangeTypeVisible(SnComboBoxEdit cb, ICollaborateWithMode collaborator);
        public abstract void AddLoadExclusions(List<Enum> exclusions, ICollaborateWithMode collaborator);
    }

    /// <summary>
    /// Fixes the tree to one time point: the combo box is always hidden, and Range and OpenEnded
    /// are excluded whatever the node count.
    /// </summary>
    public class SingleTimeOptions : RangeModeOptions
    {
        public override RangeModeOptionsCode Code
        {
            get { return RangeModeOptionsCode.SingleTimeOnly; }
        }

        public override void RangeTypeVisible(SnComboBoxEdit cb, ICollaborateWithMode collaborator)
        {
            cb.Visible = false;
        }

        public override void AddLoadExclusions(List<Enum> exclusions, ICollaborateWithMode collaborator)
        {
            exclusions.Add(RangeMode.Range);
            exclusions.Add(RangeMode.OpenEnded);
        }
    }

    public class ExcludeOpenEndedOptions : RangeModeOptions
    {
        public override RangeModeOptionsCode Code
        {
            get { return RangeModeOptionsCode.ExcludeOpenEnded; }
        }

        public override void RangeTypeVisible(SnComboBoxEdit cb, ICollaborateWithMode collaborator)
        {
            // Shown only with two or more nodes; with one node only SingleTime survives the
            // exclusions, so there is nothing to choose.
            cb.Visible = collaborator.TreeNodeCount > 1;
        }

        public override void AddLoadExclusions(List<Enum> exclusions, ICollaborateWithMode collaborator)
        {
            int nodeCount = collaborator.TreeNodeCount;

            // With one node this excludes Range; with zero nodes it excludes Range and SingleTime.
            // OpenEnded is excluded in every case.
            if (nodeCount < 2)
                exclusions.Add(RangeMode.Range);
            if (nodeCount < 1)
                exclusions.Add(RangeMode.SingleTime);

            exclusions.Add(RangeMode.OpenEnded);
        }
    }

    public class IncludeOpenEndedOptions : RangeModeOptions
    {
        public override RangeModeOptionsCode Code
        {
            get { return RangeModeOptionsCode.IncludeOpenEnded; }
        }

        public override void RangeTypeVisible(SnComboBoxEdit cb, ICollaborateWithMode collaborator)
        {
            // One node is enough to show the box here, since SingleTime and OpenEnded both remain.
            cb.Visible = collaborator.TreeNodeCount > 0;
        }

        public override void AddLoadExclusions(List<Enum> exclusions, ICollaborateWithMode collaborator)
        {
            int nodeCount = collaborator.TreeNodeCount;

            if (nodeCount < 2)
                exclusions.Add(RangeMode.Range);
            // With zero nodes Range, SingleTime and OpenEnded are all excluded.
            if (nodeCount < 1)
            {
                exclusions.Add(RangeMode.SingleTime);
                exclusions.Add(RangeMode.OpenEnded);
            }
        }
    }

    public static class ModeCodeExtenstions
    {
        public static RangeModeOptions ToMode(this RangeModeOptionsCode code)
        {
            switch (code)
            {
                case RangeModeOptionsCode.ExcludeOpenEnded:
                    return new ExcludeOpenEndedOptions();
                case RangeModeOptionsCode.IncludeOpenEnded:
                    return new IncludeOpenEndedOptions();
                case RangeModeOptionsCode.SingleTimeOnly:
                    return new SingleTimeOptions();
                default:
                    // Any code without a case here, including an undefined cast value, throws
                    // instead of returning null.
                    throw new UnexpectedCaseException(code);
            }
        }

        public static bool AlwaysHidesRangeTypeComboBox(this RangeModeOptionsCode code)
        {
            return code == RangeModeOptionsCode.SingleTimeOnly;
        }
    }
}
