/*
 * Defines the shared contract for per-analysis-type UI adapters and the lookup from a job type
 * code to its adapter. Each subclass names its JobType, builds a prompt for channel selection,
 * creates a settings editor for its ProcDef and lists preview images. By default a subclass shows
 * the basic channel-selection control and reads its selections back into the Basic slot of
 * ImageChannelSelections. A subclass that needs another control overrides LoadContext and
 * GetImageChannelSelections as a pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public abstract class AlysTypeWin
    {

        public abstract JobType AlysType { get; }
        public abstract string LaunchAlysJobSelectImageChannelsDescription(Cube c);

        public abstract Control CreateProcDefEditor(ProcDef procDef,
            bool allowObjNamesEdit,
            bool allWell,
            User currentUser,
            bool showCollapseButton,
            bool isReadOnly,
            bool isSolletraOwnedDevice,
            int? jobVersion);

        public abstract IEnumerable<Image> GetLanchAnalysisJobImages();


        protected AlysTypeWin()
        {
        }

        public virtual UserControl LoadContext(ScanVessel v, ImageChannelSelections selections, BasicChannelSelectionControl basic, AngChannelSelectionControl ang,
            NtChannelSelectionControl nt)
        {
            // A null selections argument passes null as the earlier basic selections instead of
            // throwing.
            basic.LoadContext(v, this.AlysType, selections?.Basic);

            return basic;
        }

        public virtual ImageChannelSelections GetImageChannelSelections(BasicChannelSelectionControl basic, AngChannelSelectionControl ang, NtChannelSelectionControl nt)
        {
            // Only the first slot is filled; the other two stay null for types that use the basic
            // control.
            return new ImageChannelSelections(
                basic.GetChannelSelections(),
                null,
                null);
        }


    }


    public static class AlysTypeWinExtensions
    {
        public static AlysTypeWin ToAlysTypeWin(this JobType val)
        {
            return val.TypeCode.ToAlysTypeWin();
        }

        public static AlysTypeWin ToAlysTypeWin(this JobTypeCode code)
        {
            // The selector reads each candidate's AlysType.TypeCode, so a subclass's AlysType
            // property is what links it to a JobTypeCode.
            return code.ToTypeFromTypeCode_Uncached<AlysTypeWin, JobTypeCode>(ats => ats.AlysType.TypeCode);
        }
    }

}
