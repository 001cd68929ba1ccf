/*
 * Models point-of-interest counting marks on vessel images. Each mark sits at an image location,
 * belongs to a coloured group, and is drawn and hit-tested as a push pin in that group's colour.
 * VesselImageMarkState is the flat snapshot a mark converts to through ToCountingMarkState and is
 * rebuilt from by the state constructor, and both carry the same fields. Persistence goes through
 * IImageMarkApi, and Save first stamps the current user onto the mark. The group classes at the
 * end compare equal by group ID alone.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking.Drawing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public class VesselImageMark : BaseImageMark, ICountingMarkSectorVesselImageMark, ICountingMarkWellVesselImageMark
    {
        /// <summary>
        /// The group must be non-null, since its colour is read here to create the pin. New marks
        /// start visible, with the label hidden and a Score of 5.
        /// </summary>
        public VesselImageMark(PointF location, VesselImageMarkGroup group, User user, Swell swell, SwellSite site)
        {
            SnAssert.NotNull(location);

            Location = location;
            Group = group;
            _pin = new PushPin(group.GroupColor);
            Visible = true;
            ShowLabel = false;
            this.Score = 5;
            this.User = user;
            this.Swell = swell;
            this.Site = site;
        }

        /// <summary>
        /// The chained constructor sets Score to 5 first; state.Score then overwrites it, even when
        /// state.Score is null. Start and end times are rebuilt from their state forms.
        /// </summary>
        public VesselImageMark(VesselImageMarkState state)
            : this(state.Location, state.Group, new User(state.User), new Swell(state.Swell), new SwellSite(state.Site))
        {
            ID = state.ID;
            NameID = state.NameID;
            Score = state.Score;
            Notes = state.Notes;
            Label = state.Label;
            MarkStartTime = ScanDateTime.CreateScanDateTime(state.MarkStartTime);
            MarkEndTime = ScanDateTime.CreateScanDateTime(state.MarkEndTime);
        }

        public string Name
        {
            // The display name is a letter derived from NameID by the helper, not stored text.
            get { return CountingMarkHelper.GetLetter(NameID); }
        }

        public string WellIdDescription
        {
            // The display ID joins the Swell description and the letter with a dash, for example
            // "X-Y" and "B" give "X-Y-B".
            get { return "{0}-{1}".FormatSafe(SwellDescription, Name); }
        }

        public string Label { get; set; }
        public VesselImageMarkGroup Group { get; protected set; }

        [Browsable(false)]
        public bool ShowLabel { get; set; }

        public void DrawControlLabel(Graphics graphics, bool drawEnabled)
        {
            // This sets anti-aliasing on the caller's Graphics, and the setting stays on after the
            // call.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            _pin.DrawListControlLabel(graphics, Name, drawEnabled);
        }

        /// <summary>
        /// The signature matches an event handler so it can be wired to a context-menu item. After
        /// toggling, it reports the change as coming through the context menu.
        /// </summary>
        public void ShowHideLabel(object obj, EventArgs args)
        {
            ShowLabel = !ShowLabel;
            ImageMarkChangedThroughContextMenu();
        }

        [Browsable(false)]
        public string Notes { get; set; }

        [Browsable(false)]
        public int? Score { get; set; }

        public VesselImageMarkState ToCountingMarkState()
        {
            // A missing start or end time maps to a null state, and that null state is carried
            // into the snapshot.
            ScanDateTimeState markStartTimeState = MarkStartTime == null ? null : new ScanDateTimeState(MarkStartTime);
            ScanDateTimeState markEndTimeState = MarkEndTime == null ? null : new ScanDateTimeState(MarkEndTime);
            return new VesselImageMarkState(ID, NameID, Location, Label, Notes, Score, Group, new UserState(User), new SwellState(Swell), new SwellSiteState(Site), markStartTimeState, markEndTimeState);
        }

        protected override void DrawMark(Graphics g, PointF imageLocation, bool selected, double zoomLevel,
            float unitsPerPixel, bool enabled, RectangleF fullImageRectPixels, RectanglePair imageViewportToScreenViewport, RectangleF crop)
        {
            // Filtered marks are skipped entirely, so they do not appear at all while filtered.
            if (Filtered)
                return;

            // The image location is mapped into screen coordinates through the viewport pair, so
            // the pin follows zoom and pan.
            PointF mappedLocation = GetMappedLocation(imageLocation, false, imageViewportToScreenViewport);
            _pin.Draw(g, mappedLocation, Name, ShowLabel, Label, selected, enabled, fullImageRectPixels, crop);
        }

        protected override bool ContainsLocation(PointF mappedLocation)
        {
            // Hit testing uses the pin's drawn shape at the already-mapped location, so it must
            // get the same screen-space point that drawing used.
            return _pin.ContainsPoint(mappedLocation);
        }

        public override void Delete(int vesselID, IImageMarkApi api)
        {
            api.DeleteCountingMark(vesselID, this);
        }

        public override void Save(ScanVesselImageStackIdentifier id, IImageMarkApi api)
        {
            // The current API user replaces the mark's user before saving, so the saved record
            // names whoever saved it.
            var user = api.CurrentUser();
            User = user;
            api.SaveCountingMark(id, this);
        }

        public override void UpdateMark(int vesselID, IImageMarkApi api)
        {
            api.UpdateCountingMark(vesselID, this);
        }

        public override string BuildTooltip()
        {
            var sb = new StringBuilder();
            // The tooltip has two lines, label then group name; reading GroupName requires a
            // non-null Group.
            sb.AppendLine("Label: {0}".FormatSafe(Label));
            sb.AppendLine("Group: {0}".FormatSafe(Group.GroupName));
            return sb.ToString();
        }

        /// <summary>
        /// The pin is created once, in the group's colour at construction, so the colour is fixed
        /// from then on.
        /// </summary>
        protected PushPin _pin;

        public ScanDateTime MarkStartTime { get; set; }
        public ScanDateTime MarkEndTime { get; set; }

        public string SwellDescription
        {
            get { return "{0}-{1}".FormatSafe(Swell.ToString(), Site.ToString()); }
        }

        [Browsable(false)]
        public bool Filtered { get; set; }

        public string GroupName { get { return Group.GroupName; } }
        public string UserName { get { return User.UserName; } }
        /// <summary>
        /// A missing scan time gives null here, not a default date.
        /// </summary>
        public DateTime? MarkStartDateTime { get { return MarkStartTime == null ? (DateTime?)null : MarkStartTime.ToDateTime(); } }
        public DateTime? MarkEndDateTime { get { return MarkEndTime == null ? (DateTime?)null : MarkEndTime.ToDateTime(); } }

        public int NameID { get; set; }

        [Browsable(false)]
        public override string MarkTypeDescription { get { return "Point of Interest"; } }
    }

    public class VesselImageMarkState
    {
        public int ID;
        public int NameID;
        public PointF Location;
        public string Label;
        public string Notes;
        public VesselImageMarkGroup Group;
        public int? Score;
        public UserState User;
        public SwellState Swell;
        public SwellSiteState Site;
        public ScanDateTimeState MarkStartTime;
        public ScanDateTimeState MarkEndTime;
        
        public VesselImageMarkState()
        {
        }

        public VesselImageMarkState(int id, int nameID, PointF location, string label, string notes, int? score, 
            VesselImageMarkGroup group, UserState user, SwellState swell, SwellSiteState site, 
            ScanDateTimeState markStartTime, ScanDateTimeState markEndTime)
        {
            ID = id;
            NameID = nameID;
            Location = location;
            Label = label;
            Notes = notes;
            Score = score;
            Group = group;
            User = user;
            Swell = swell;
            Site = site;
            MarkStartTime = markStartTime;
            MarkEndTime = markEndTime;
        }
    }

    /// <summary>
    /// The group's colour is stored as a packed ARGB integer and unpacked on each read of
    /// GroupColor.
    /// </summary>
    public class TemplateImageMarkGroup
    {
        public int ImageMarkGroupID { get; set; }
        public string GroupName { get; set; }
        public int GroupColorArgb { get; set; }

        public override string ToString()
        {
            return GroupName;
        }

        public Color GroupColor
        {
            get { return Color.FromArgb(GroupColorArgb); }
        }

        public override bool Equals(object obj)
        {
            var g = obj as TemplateImageMarkGroup;
            if (g == null)
                return false;

            // Equality uses ImageMarkGroupID only, so two groups with the same ID but different
            // names or colours count as equal. GetHashCode below agrees with this, which keeps
            // dictionary and set lookups consistent.
            return ImageMarkGroupID == g.ImageMarkGroupID;
        }

        public override int GetHashCode()
        {
            return ImageMarkGroupID.GetHashCode();
        }

        private Color _color = Color.Empty;
    }

    /// <summary>
    /// This adds VesselID but inherits ID-only equality, so groups on different vessels that share
    /// an ID compare equal.
    /// </summary>
    public class VesselImageMarkGroup : TemplateImageMarkGroup
    {
        public int VesselID { get; set; }
    }
}
