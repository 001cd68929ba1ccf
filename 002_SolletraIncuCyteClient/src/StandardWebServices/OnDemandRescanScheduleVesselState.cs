using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class OnDemandRescanScheduleVesselState
    {
        private ScheduleVesselState vesselField;
        private int trayTypeIDField;
        private int trayPositionIndexField;
        private int cutoutPositionIndexField;

        public ScheduleVesselState Vessel
        {
            get { return vesselField; }
            set { vesselField = value; }
        }

        public int TrayTypeID
        {
            get { return trayTypeIDField; }
            set { trayTypeIDField = value; }
        }

        public int TrayPositionIndex
        {
            get { return trayPositionIndexField; }
            set { trayPositionIndexField = value; }
        }

        public int CutoutPositionIndex
        {
            get { return cutoutPositionIndexField; }
            set { cutoutPositionIndexField = value; }
        }
    }
}
