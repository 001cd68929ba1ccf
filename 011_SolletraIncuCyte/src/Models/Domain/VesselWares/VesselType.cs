namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Linq;
  using System.Xml.Linq;
  using Newtonsoft.Json;
  using Vessels;
  using Images;
  using Drawing;
  using Devices.Optics;
  using Acquisition;
  using Schedules;
  using Images.Rules;

  #region Conceptual overview
  /*
   * A VesselType is a pre-measured vessel with physical dimensions (length, width, h) 
   * and associated properties which contains a consistent mechanism for scanning: 
   * a partitioning of the vessel into sectors (or wells, or slide areas, etc).
   * 
   * Each sector has a size (length, width) more or less determined by use. For example
   * a 96-well plate has many small sectors which contains cells grown in liquid and
   * which are meant to be imaged with a high resolution objective. Whereas a T75 flask
   * has a few large sectors which are meant to be imaged with a low resolution objective.
   * 
   * The X,Y size and offset of the vessel (per Offset and OuterVertices and OuterDimension),
   * along with the size, layout and offset of the sectors within the vessel (per SizeInSectors 
   * and SwellSize and SwellSeparation) completely specify how the vessel is partitioned--how the
   * vessel is scanned--which is what we refer to as the nominal scanning region of the vessel.
   * 
   * If we describe a vessel as being scanned with a scan pattern 6 wide by 6 tall with 
   * 4 images, then within a microtiter plate all sectors would be 4*6*6=144 images.
   * In this particular example, we can also know that the sectors in a microtiter plate
   * are 4.5-5 mm each because SwellSize=360um and 4 images per swell => 90um per FOV 
   * --so based on the size of the FOV we presume are imaging the whole well region with 
   * each image.  However in a flask, a similar 6x6x4 scan pattern would be much more
   * than the size of each sector -- a flask has far fewer sectors than a microtiter plate
   * with very large sectors -- and thus we would have a large number of discarded images
   * because we exceeded the region of interest (e.g ROI) inscribed my the vessel. 
   * 
   * NOTES
   * A. Image Sequence Num & Scan Pattern -- removed the ImageSiteResolution 
   * property because the datatype was hard to read to work with and was not east to map 
   * into the ImageSiteGeometry which is an IEnumeration upon returning all sites. In addition
   * with the data structures in place as they are (cell image resolution) it seemed the 
   * the sector offset should be returned, not the ubiquitous image position e.g.
   * the spacial location of uppermost, lefmost image in the sector. It is possible that 
   * need may arise to go to image position, but for simplicity for the time being just
   * return ROI offset.
   */


  #endregion Conceptual overview
  public abstract class VesselType :
      BaseVesselGeometryProvider
  {
    /// <summary>
    /// Colours used when a painter draws the scan pattern and the swells, unless a caller passes
    /// its own.
    /// </summary>
    public static readonly Color DefaultScanPatternColor = Color.FromArgb(21, 27, 31);
    public static readonly Color DefaultScanPatternOutlineColor = Color.LightGray;
    public static readonly Color DefaultSwellFillColor = Color.White;
    public static readonly Color DefaultSwellOutlineColor = Color.DarkGray;

    public static class Track
    {
      /// <summary>
      /// Calls are removed outside DEBUG builds, so the arguments only mark which fields must not
      /// change after construction.
      /// </summary>
      [Conditional("DEBUG")]
      public static void ImmutableAssumption(params string[] s)
      {
      }
    }

    private List<Swell> _ValidSwells;
    private RectangleF _swellBounds;
    private VesselTypeManufacturer _Manufacturer;

    #region Public Members

    public abstract RectangleF GetWholeWellBounds_mm(Swell swell);
    public abstract VesselTypeCategoryCode TypeCode { get; }
    public abstract SwellTypeCode SwellType { get; }

    public int ID
    {
      get { return State.ID; }
    }

    public ObjectiveMagnification Magnification
    {
      get
      {
        return State.Magnification.ToObjectiveMagnification();
      }
    }
    public string Name
    {
      get { return State.Name; }
    }
    public IEnumerable<Swell> ValidSwells
    {
      get { return _ValidSwells; }
    }
    public override SizeF SwellSize
    {
      get { return State.SwellSize; }
    }
    public override SizeF SwellSeparation
    {
      get { return State.SwellSeparation; }
    }
    public override RectangleF SwellBounds
    {
      get { return _swellBounds; }
    }
    /// <summary>
    /// Grid extent counts separations only between swells, so n swells need n-1 gaps. Example: 12
    /// swells 9 wide with 0 gap give 108; with a gap of 1 they give 108 + 11 = 119.
    /// </summary>
    private void ComputeSwellBounds()
    {
      float autoWidth = State.SizeInSwells.Width * State.SwellSize.Width;
      float autoHeight = State.SizeInSwells.Height * State.SwellSize.Height;
      float width = autoWidth + State.SizeInSwells.Width * State.SwellSeparation.Width - State.SwellSeparation.Width;
      float height = autoHeight + State.SizeInSwells.Height * State.SwellSeparation.Height - State.SwellSeparation.Height;
      // The rectangle starts at the vessel Offset, not at the origin, so it shares the coordinates
      // of the outer geometry.
      _swellBounds = new RectangleF(State.Offset, new SizeF(width, height));
    }
    /// <summary>
    /// The x,y amount that the outer geometry is offset from the center of the
    /// scannable region (or sector grid) which is located
    /// at periphery center [0,0]
    /// </summary>
    public override PointF Offset
    {
      get { return State.Offset; }
    }

    /// <summary>
    /// In view space when drawing some vessel types we are responsible for clipping some
    /// parts of the vessel--more specifically the edges of vessel types with swells which
    /// extend beyond the vessel's edge--and from the point of view of the client that's an
    /// unwelcome wrinkle because that geometry isn't simply expressed as an inset vertexlist.
    /// This property uses the view area to crop that geometry to appropriate extents.
    /// </summary>
    /// <param name="viewRect"></param>
    /// <returns></returns>
    public override RectangleF DvBoundsConstrainedToView(RectangleF viewRect)
    {
      // Returns the full outer bounds whatever view rectangle is passed, so no clipping happens
      // here.
      return this.Bounds;
    }

    /// <summary>
    /// Avalible area for growth in square millimeters inside the vessel, including thickness
    /// </summary>
    public float GrowthArea
    {
      get { return State.GrowthArea; }
    }

    /// <summary>
    /// Thickness of the  area available for growth inside the vessel
    /// </summary>
    public float GrowthSurfaceThickness
    {
      get { return State.GrowthSurfaceThickness; }
    }

    public IEnumerable<string> CatalogEntries
    {
      get { return State.CatalogEntries; }
    }

    /// <summary>
    /// Vessel size in millimeters (this is the extents of the outer vertices)
    /// </summary>
    public Size OuterSize
    {
      get
      {
        // Size.Empty doubles as the "not yet computed" marker, so a polygon whose bounds round to
        // 0 x 0 is measured again on every call.
        if (_outerDimension == Size.Empty)
        {
          using (var gp = new GraphicsPath())
          {
            gp.AddPolygon(OuterVertices.ToArray());
            // ToSize truncates each side toward zero, so 127.8 x 85.5 becomes 127 x 85.
            _outerDimension = gp.GetBounds().Size.ToSize();
          }
        }
        return _outerDimension;
      }
    }
    private Size _outerDimension = Size.Empty;

    public bool Available
    {
      get { return State.Available; }
    }

    public VesselTypeManufacturer Manufacturer { get { return _Manufacturer; } }

    public IEnumerable<AcquisitionTypeCode> ValidAcquisitionTypeCodes { get { return State.ValidVesselScanTypesCodes; } }

    /// <summary>
    /// Only the setter in this class can assign it, and this class never does, so it stays 0 unless
    /// a subclass sets it.
    /// </summary>
    public float Meniscus { get; private set; }
    #endregion

    #region Protected Members

    [JsonProperty]
    protected ImpliedTypeVesselTypeState State { get; private set; }

    protected VesselType(ImpliedTypeVesselTypeState state)
      :
        base(
            state.OuterVertices,
            state.InnerVertices,
            state.SizeInSwells)
    {
      // Must hold before the assignment, because the base constructor call above has already
      // dereferenced the state.
      SnAssert.NotNull(state);
      State = state;

      // Runs once here, so SwellBounds does not follow later edits to SizeInSwells, SwellSize,
      // SwellSeparation or Offset in State.
      ComputeSwellBounds();
      // Wraps each swell state once; the list is built here and only read afterwards.
      _ValidSwells = state.ValidSwells.Select(s => new Swell(s)).ToList();
      _Manufacturer = new VesselTypeManufacturer(state.ManufacturerName);
      Track.ImmutableAssumption("_ValidSwells");
    }
    #endregion

    #region Construction
    public abstract float GrowthArea_mmSq();
    public abstract VesselTypePainter CreatePainter(bool isDeepView);

    public static VesselType Create(VesselTypeState s)
    {
      // The factory keys on the state's TypeCode; a code with no concrete class throws.
      return s.TypeCode.CreateVesselType(s);
    }

    #endregion

    #region Overrides

    public override bool IsPackedView
    {
      get { return false; }
    }
    #endregion

    #region Virtual Members

    public virtual VesselTypeState StateDeepCopy()
    {
      // Despite the name, collections such as CatalogEntries, vertex lists, ValidSwells and scan
      // type codes are the same references as this State. Changing them in the copy changes this
      // vessel too.
      return new VesselTypeState
      {
        CatalogEntries = this.State.CatalogEntries,
        FlaskLipDepth = this.State.FlaskLipDepth,
        GrowthArea = this.State.GrowthArea,
        GrowthSurfaceThickness = this.State.GrowthSurfaceThickness,
        ID = this.State.ID,
        InnerVertices = this.State.InnerVertices,
        ManufacturerName = this.State.ManufacturerName,
        FieldOfView = this.State.FieldOfView,
        Thickness = this.State.Thickness,
        Name = this.State.Name,
        Offset = this.State.Offset,
        OuterVertices = this.State.OuterVertices,
        PlateWellDepth = this.State.PlateWellDepth,
        SizeInSwells = this.State.SizeInSwells,
        SwellSeparation = this.State.SwellSeparation,
        SwellSize = this.State.SwellSize,
        TypeCode = this.TypeCode,
        ValidSwells = this.State.ValidSwells,
        ValidVesselScanTypesCodes = this.State.ValidVesselScanTypesCodes,
        WellShape = this.State.WellShape,
        Magnification = this.State.Magnification,
        Available = this.State.Available,
      };
    }
    /// <summary>
    /// Vessel terminology normally is Flask for flasks, slides, Petri dishes, etc.
    /// and Plate for microtiter vessel forms
    /// For other terminology, override in subclass
    /// </summary>
    /// <returns></returns>
    public virtual VesselTypeTerminology Terminology
    {
      get
      {
        return VesselTypeTerminology.Flask;  // default to Flask because that's more than 95% of vessels in Incucyte.
      }
    }

    public virtual bool IsSectorVesselType { get { return false; } }
    public virtual bool IsWellVesselType { get { return false; } }
    /// <summary>
    /// Area of a single swell in square millimeters (elliptical for circular swells, rectangular otherwise)
    /// </summary>
    public ImageAreaMillimetersSq SwellArea_mmSq
    {
      get
      {
        SizeF swellSizeInMM = SwellSize;
        float swellArea_mmSq;
        if (IsSwellCircular)
        {
          // Ellipse area is pi * a * b with the half-sizes a and b. Example: a 6 x 6 swell gives
          // pi * 3 * 3, about 28.27.
          swellArea_mmSq = (float)(Math.PI * (swellSizeInMM.Width / 2) * (swellSizeInMM.Height / 2));
        }
        else
        {
          swellArea_mmSq = swellSizeInMM.Width * swellSizeInMM.Height;
        }
        return new ImageAreaMillimetersSq(swellArea_mmSq);
      }
    }

    public virtual bool SupportsPlateMaps
    {
      get { return false; }
    }

    #endregion

    #region Instance Methods

    public void RemoveUnlicensedVesselScanTypes(IEnumerable<AcquisitionTypeCode> licensed)
    {
      // Materialized with ToList before the Clear below, because the query reads the same list
      // that Clear empties; a lazy query would then yield nothing.
      var vstCodes = ValidAcquisitionTypeCodes.Where(etc => licensed.Contains(etc)).ToList();
      // Mutates State in place, so every holder of this State, or of a copy from StateDeepCopy,
      // loses the unlicensed codes too.
      State.ValidVesselScanTypesCodes.Clear();
      State.ValidVesselScanTypesCodes.AddRange(vstCodes);
    }

    public override bool Equals(object obj)
    {
      VesselType otherVesselType = obj as VesselType;

      if (obj == null) { return false; }
      if (otherVesselType == null) { return false; }

      // Identity is the ID alone; two instances with the same ID but different geometry compare
      // equal.
      return otherVesselType.ID == this.ID;
    }

    public override int GetHashCode()
    {
      // Must stay consistent with Equals, which also uses ID only.
      return this.ID.GetHashCode();
    }

    public override string ToString()
    {
      return this.Name;
    }
    #endregion

    #region Geometry Helpers
    public override RectangleF Bounds
    {
      get { return State.OuterVertices.GetBounds(); }
    }
    #endregion

    #region Helpers

    public bool ContainsCateglogEntry(string catelogEntry)
    {
      foreach (string s in this.CatalogEntries)
        if (StringComparer.OrdinalIgnoreCase.Equals(catelogEntry, s))
          return true;
      return false;
    }

    public IEnumerable<AcquisitionType> GetValidAcquisitionTypes(OpticsConfig oc)
    {

      var myVRules = new ScheduleVesselConstructionRules(oc);
      return myVRules.GetValidAcquisitionTypes(this);
    }



    public IEnumerable<Objective> GetValidObjectives(IEnumerable<Objective> objectives, Cube c, AcquisitionType acqT)
    {
      return ScheduleVesselConstructionRules.GetValidObjectives(this, objectives, c, acqT);

    }

    #endregion

    #region IXmlComponent Members

    public XElement ToXElementBase()
    {
      return VesselTypeFromXMLConverter.ToXElementBase(State, TypeCode);
    }

    public XElement ToXElementOpticsSpecific(
        List<SwellState> samplePattern,
        int samplePatternImagesPerSwell)
    {
      return VesselTypeFromXMLConverter.ToXElementOpticsSpecific(State, samplePattern, samplePatternImagesPerSwell);
    }

    public static VesselType FromXElement(XElement element, ObjectiveMagnification objectiveMagnification)
    {
      return VesselTypeFromXMLConverter.FromXElement(element, objectiveMagnification);
    }
    #endregion

    #region Misc

    public ImageSiteVesselType GetImageSiteVesselType()
    {
      // Counts the full grid, not ValidSwells, so swells that are not valid still count.
      int swellCount = this.SizeInSwells.Height * this.SizeInSwells.Width;
      return new ImageSiteVesselType(this.ID, this.IsSwellCircular, this.SwellSize, swellCount, this.TypeCode, this.GrowthArea, this.Name);
    }
    #endregion
  }
}
