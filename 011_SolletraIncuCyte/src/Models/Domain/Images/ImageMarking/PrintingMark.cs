/*
 * Defines printing marks, which are polygon image marks drawn as a square or circle. The file also
 * holds a flat state record used to rebuild them and a holder for marking-time estimates. A mark
 * is built either directly or from a PrintingMarkState, whose user, Swell and site states are
 * turned back into objects. Saving, updating and deleting each pass the mark to the matching
 * IImageMarkApi call.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.Polygons;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.ComponentModel;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public class PrintingMark : PolygonImageMark, IPrintingMarkSectorVesselImageMark, IPrintingMarkWellVesselImageMark
    {
        public PrintingMark(PointF location, PrintingMarkTypeCode type, User user, Swell swell, SwellSite site)
        {
            Location = location;

            // The type code picks both the drawing shape and the shape text shown for the mark.
            // Any code other than Square or Circle throws, so a new code needs its own case here.
            switch (type)
            {
                case PrintingMarkTypeCode.Square:
                    _mark = new SquarePrintingMark();
                    ImageMarkTypeDescription = "Square";
                    break;
                case PrintingMarkTypeCode.Circle:
                    _mark = new CirclePrintingMark();
                    ImageMarkTypeDescription = "Circle";
                    break;
                default:
                    throw new UnexpectedCaseException();
            }

            Visible = true;
            MarkType = type;
            // Every mark starts with a 3 by 3 MarkSize_MM; this constructor takes no size
            // argument.
            MarkSize_MM = new SizeF(3f, 3f);
            User = user;
            Swell = swell;
            Site = site;
        }

        public PrintingMark(PrintingMarkState state)
            : this(state.Location, state.MarkType, new User(state.User), new Swell(state.Swell), new SwellSite(state.SwellSite))
        {
            // ID is set only after the chained constructor runs, because that constructor has no
            // ID parameter. A mark built directly keeps the default ID.
            ID = state.ID;
        }

        [Browsable(false)]
        public PrintingMarkTypeCode MarkType
        {
            get;
            private set;
        }

        public override void Delete(int vesselID, IImageMarkApi api)
        {
            api.DeletePrintingMark(vesselID, this);
        }

        public override void Save(ScanVesselImageStackIdentifier id, IImageMarkApi api)
        {
            api.SavePrintingMark(id, this);
        }

        public override void UpdateMark(int vesselID, IImageMarkApi api)
        {
            api.UpdatePrintingMark(vesselID, this);
        }

        [Browsable(false)]
        public override string MarkTypeDescription { get { return Name; } }

        [Browsable(false)]
        public string Name { get { return "Printing Mark"; } }

        public string UserName { get { return User.UserName; } }
        public string ImageMarkTypeDescription { get; private set; }
    }

    /// <summary>
    /// A public-field snapshot of a printing mark; the parameterless constructor leaves every field
    /// at its default.
    /// </summary>
    public class PrintingMarkState
    {
        public PrintingMarkTypeCode MarkType;
        public SizeF SizeMM;
        public PointF Location;
        public int ID;
        public UserState User;
        public SwellState Swell;
        public SwellSiteState SwellSite;

        public PrintingMarkState()
        {
        }

        public PrintingMarkState(int id, PointF location, SizeF sizeMM, PrintingMarkTypeCode type, UserState user, SwellState swell, SwellSiteState site)
        {
            ID = id;
            Location = location;
            SizeMM = sizeMM;
            MarkType = type;
            User = user;
            Swell = swell;
            SwellSite = site;
        }
    }

    /// <summary>
    /// Values reported for a planned marking run. The _sec fields are durations in seconds.
    /// </summary>
    public class PrintingMarkEstimationInfo
    {
        public bool CanMark;
        public bool IsDeviceReady;
        public double MarkingDuration_sec;
        public double TimeTillNextScan_sec;
        public string DrawerPosition;
        public Models.Devices.DeviceActivityTypeCode DeviceActivity;
    }
}
