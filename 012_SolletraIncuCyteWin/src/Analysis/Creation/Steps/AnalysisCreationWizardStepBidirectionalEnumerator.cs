/*
 * Moves a cursor back and forth over an ordered list of wizard steps. Index0 runs from -1, before
 * the first step, up to Count, past the last. Current is null at both of those ends. MovePrevious
 * and MoveNext clamp to those bounds and report whether the cursor actually moved. GoTo jumps to a
 * step by its type name. GetPositionReport counts only enabled steps that have a UI, for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class AnalysisCreationWizardStepBidirectionalEnumerator
    {
        /// <summary>
        /// Index -1 means the cursor sits before the first step.
        /// </summary>
        const int Index0Default = -1;

        List<AnalysisCreationWizardStep> _Steps;
        int Index0;

        public AnalysisCreationWizardStepBidirectionalEnumerator()
        {
            Index0 = Index0Default;
            _Steps = new List<AnalysisCreationWizardStep>();
        }

        public IEnumerable<AnalysisCreationWizardStep> Steps { get { return _Steps; } }

        public void AddStep(AnalysisCreationWizardStep step)
        {
            SnAssert.NotNull(step);
            _Steps.Add(step);
        }
        
        public AnalysisCreationWizardStep Current
        {
            get
            {
                if (Index0 < 0)
                { 
                    return null;
                }

                if (Index0 >= _Steps.Count)
                { 
                    return null;
                }

                return _Steps[Index0];
            }
        }

        public void Reset()
        {
            Index0 = Index0Default;
        }

        public bool MovePrevious()
        {
            int temp = Index0;
            // Clamped at -1: moving from 0 goes to -1 and returns true, and calling again returns
            // false.
            Index0 = Math.Max((AnalysisCreationWizardStepBidirectionalEnumerator.Index0Default), (Index0 - 1));
            return (temp != Index0);
        }

        public bool MoveNext()
        {
            int temp = Index0;
            // Clamped at Count: with 3 steps, moving from 2 goes to 3 and returns true, leaving
            // Current null. Calling again returns false.
            Index0 = Math.Min(_Steps.Count, (Index0 + 1));
            return (temp != Index0);
        }

        /// <summary>
        /// The page must be the full, namespace-qualified type name that GetType().ToString()
        /// returns. Disabled matches are passed over and the first enabled match wins. When nothing
        /// matches, the cursor stays where it was.
        /// </summary>
        public bool GoTo(string page)
        {
            var idx = 0;
            foreach (var step in _Steps)
            {
                var stepTypeName = step.GetType().ToString();
                if (stepTypeName == page && step.IsEnabled)
                {
                    Index0 = idx;
                    return true;
                }
                idx++;
            }
            return false;
        }

        public AnalysisCreationWizardStepPositionReport GetPositionReport()
        {
            if ((_Steps == null) || (_Steps.Any() == false))
            {
                return new AnalysisCreationWizardStepPositionReport(0, 0);
            }

            int pos = -1;
            int stepIdx = -1;
            int stepCount = 0;
            foreach (AnalysisCreationWizardStep step in _Steps)
            {
                pos = pos + 1;

                // The count includes only enabled steps with a UI; the index counts those at or
                // before the cursor, then is shifted to start at 1. Example: steps A (UI), B (no
                // UI), C (UI) with Index0 2 give stepIdx 1, which becomes 2, so the report is (2,
                // 2). With Index0 -1 the report is (0, 2).
                if (step.IsEnabled && step.HasUI)
                {
                    stepIdx = (pos <= Index0) ? (stepIdx + 1) : stepIdx;
                    stepCount = stepCount + 1;
                }
            }
            stepIdx = stepIdx + 1;

            return new AnalysisCreationWizardStepPositionReport(stepIdx, stepCount);
        }
    }
}
