using System.Collections.Generic;
/// <summary>
/// Class defines a tree of vessel types,
/// for display of vessetypes by tree 
/// in manual device control.
/// uses wire protocol objects except for enumerators which resolve to wire values
/// and the root node.
/// </summary>
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  using Devices.Optics;
  using System;
  using System.Diagnostics;
  using System.Linq;

  public class VesselTypeFamily
  {
    private class VesselTypeInMoreThanOneTray
    {
      public int VesselTypeID { get; set; }
      public TrayType InitialTray { get; set; }
      public TrayType SubsequentTray { get; set; }

      public override string ToString()
      {
        return "VtID={0} in TrayID {1} & {2}".FormatSafe(this.VesselTypeID, this.InitialTray, this.SubsequentTray);
      }
    }

    private List<VesselTypeManufacturer> _allMfgs;

    /// <summary>
    /// Builds the vessel-type groups by category and maker. Each vessel type must appear in at most
    /// one tray.
    /// </summary>
    public VesselTypeFamily(IEnumerable<TrayType> aTrays, IEnumerable<VesselType> aVesselTypes)
    {

      /*
       *  Presumptions:
       *  No two TrayTypes contain any same Vessel Type.
       *  No Vessel Type has a manufacturer names appearing more than once in the collection.
       *  Therefore all vesselTypes are accounted for in the Lists that are tray types.
       */

      var tray = new Dictionary<int, TrayType>();
      // Every duplicate is collected first, so a debugger sees the full list rather than only the
      // first clash.
      var uniquenessViolationLog = new List<VesselTypeInMoreThanOneTray>();

      foreach (var t in aTrays)
      {
        foreach (int vtID in t.ValidVesselTypeIDs)
        {
          //this will catch a bad data condition where we try to define explicit Tray Prestacking VesselType families- do not
          //make it so.
          if (!tray.ContainsKey(vtID))
            tray[vtID] = t;
          else
          {
            TrayType _firstTrayForThisType = tray[vtID];
            var err = new VesselTypeInMoreThanOneTray
            {
              VesselTypeID = vtID,
              InitialTray = _firstTrayForThisType,
              SubsequentTray = t
            };
            uniquenessViolationLog.Add(err);
          }
        }
      }
      if (uniquenessViolationLog.Any())
      {
        // With a debugger attached it stops and then goes on building, with the first tray kept
        // for each duplicated ID; without one, construction fails.
        if (Debugger.IsAttached)
          Debugger.Break();
        else
          throw new IncuCyteException("Unexpectedly found vesselTypes in multiple trays");
      }
      var plates = new List<PlateTray>();
      var platesByMfg = new Dictionary<string, List<PlateTray>>();

      var flasks = new List<FlaskTray>();
      var flasksByMfg = new Dictionary<string, List<FlaskTray>>();

      var dishes = new List<DishTray>();
      var dishesByMfg = new Dictionary<string, List<DishTray>>();

      var slides = new List<SlideTray>();
      var slidesByMfg = new Dictionary<string, List<SlideTray>>();

      var orphans = new List<VesselType>(); //ones not found in a tray type

      foreach (var v in aVesselTypes)
      {
        // Vessel types in no tray are set aside and left out of every set.
        if (!tray.ContainsKey(v.ID))
        {
          orphans.Add(v);
          continue;
        }
        if (v is Plate)
        {
          var _plateTray = new PlateTray((Plate)v, tray[v.ID]);
          plates.Add(_plateTray);
          List<PlateTray> _platesOfThisMfg;
          if (!platesByMfg.TryGetValue(v.Manufacturer.Name, out _platesOfThisMfg))
          {
            _platesOfThisMfg = new List<PlateTray>();
            platesByMfg.Add(v.Manufacturer.Name, _platesOfThisMfg);
          }
          _platesOfThisMfg.Add(_plateTray);
        }
        else if (v is Flask)
        {
          var _flaskTray = new FlaskTray((Flask)v, tray[v.ID]);
          flasks.Add(_flaskTray);
          List<FlaskTray> _flasksOfThisMfg;
          if (!flasksByMfg.TryGetValue(v.Manufacturer.Name, out _flasksOfThisMfg))
          {
            _flasksOfThisMfg = new List<FlaskTray>();
            flasksByMfg.Add(v.Manufacturer.Name, _flasksOfThisMfg);
          }
          _flasksOfThisMfg.Add(_flaskTray);
        }
        else if (v is Dish)
        {
          var _dishTray = new DishTray((Dish)v, tray[v.ID]);
          dishes.Add(_dishTray);
          // The new list is replaced by TryGetValue whether or not the key is found, so this
          // allocation has no effect.
          List<DishTray> _dishesOfThisMfg = new List<DishTray>();
          if (!dishesByMfg.TryGetValue(v.Manufacturer.Name, out _dishesOfThisMfg))
          {
            _dishesOfThisMfg = new List<DishTray>();
            dishesByMfg.Add(v.Manufacturer.Name, _dishesOfThisMfg);
          }
          _dishesOfThisMfg.Add(_dishTray);
        }
        else if (v is Slide)
        {
          var _slideTray = new SlideTray((Slide)v, tray[v.ID]);
          slides.Add(_slideTray);
          List<SlideTray> _slidesOfThisMfg;
          if (!slidesByMfg.TryGetValue(v.Manufacturer.Name, out _slidesOfThisMfg))
          {
            _slidesOfThisMfg = new List<SlideTray>();
            slidesByMfg.Add(v.Manufacturer.Name, _slidesOfThisMfg);
          }
          _slidesOfThisMfg.Add(_slideTray);
        }
        else
          throw new UnexpectedCaseException("Did not expect VesselType of type {0}.", v.GetType());
      }

      if (orphans.Any())
      {
        // Orphans do not stop construction; they are just absent from the result.
        SnDev.Developers.Ixrolia.BreakIfMe();
      }
      this.Plates = new PlateSet(plates, platesByMfg);
      this.Flasks = new FlaskSet(flasks, flasksByMfg);
      this.Dishes = new DishSet(dishes, dishesByMfg);
      this.Slides = new SlideSet(slides, slidesByMfg);
    }

    public PlateSet Plates { get; private set; }
    public FlaskSet Flasks { get; private set; }
    public DishSet Dishes { get; private set; }
    public SlideSet Slides { get; private set; }

    public IEnumerable<HomogenousVesselTypeSet> Sets
    {
      get { return new HomogenousVesselTypeSet[] { this.Plates, this.Flasks, this.Dishes, this.Slides }; }
    }
    public IEnumerable<VesselTypeManufacturer> AllManufacturers
    {
      get
      {
        if (this._allMfgs == null)
        {
          IEnumerable<VesselTypeManufacturer> all = this.Plates.Manufacturers
                                          .Concat(this.Flasks.Manufacturers)
                                          .Concat(this.Dishes.Manufacturers)
                                          .Concat(this.Slides.Manufacturers);

          // Manufacturers are compared by name, so the same maker from several categories appears
          // once. The list is cached on first read.
          this._allMfgs = all.Distinct(new VesselTypeManufacturerNameComparer()).ToList();
        }
        return this._allMfgs;
      }
    }
  }

  /// <summary>
  /// A VesselTypeSet is a collection of VesselTypes that are homogeneous in the sense that 
  ///   (a) they all have the same container type, and 
  ///   (b) if there is an ObjectiveMagnnification for that vesselType, it is the same for all members of the set.
  /// Hence, one can look at a VesselTypeSet and see something like, "These are 96, 384, and 1536 well plates.
  /// Each of these plates uses objectives in the RangeXXX family, and each of them has an associated metric".
  /// </summary>
  public abstract class HomogenousVesselTypeSet
  {
    public abstract String Name { get; }
    public abstract String VesselTypeMetricName { get; }
    protected List<VesselTypeTray> All { get; private set; }
    protected Dictionary<String, List<VesselTypeTray>> ByManufacturerName { get; private set; }

    protected HomogenousVesselTypeSet(List<VesselTypeTray> anAll, Dictionary<String, List<VesselTypeTray>> aByManufacturerName)
    {
      this.All = anAll;
      this.ByManufacturerName = aByManufacturerName;
    }

    /// <summary>
    /// VesselType manufacturers associated with the VesselTypes in this set
    /// </summary>
    public IEnumerable<VesselTypeManufacturer> Manufacturers
    {
      // A new manufacturer object is built on every enumeration, so compare them by name, not by
      // reference.
      get { return this.ByManufacturerName.Keys.Select(name => new VesselTypeManufacturer(name)); }
    }


    /// <summary>
    /// The VesselTypeMetrics found in a VesselTypeSet for the given manufacturer (null for all), across all tray types.
    /// </summary>
    public IEnumerable<VesselTypeMetric> GetMetrics(VesselTypeManufacturer mfg)
    {
      return GetVesselTypes(mfg).Select(vt => vt.Metric);
    }


    public IEnumerable<VesselTypeMetric> GetMetrics(VesselTypeManufacturer mfg, TrayType tray)
    {
      return GetVesselTypes(mfg).Where(vt => vt.TrayType == tray).Select(vt => vt.Metric);
    }

    /// <summary>
    /// All of them, independent of tray type, metric and manufacturer
    /// </summary>
    public IEnumerable<VesselTypeTray> VesselTypeTrays
    {
      get { return this.All.AsEnumerable(); }
    }

    /// <summary>
    /// Get a set of vesselTypeTrays matching the set of properties inputs
    /// </summary>
    /// <param name="mfg"></param>
    /// <param name="metric"></param>
    /// <returns></returns>
    public IEnumerable<VesselTypeTray> GetVesselTypes(VesselTypeManufacturer mfg, VesselTypeMetric metric)
    {
      return GetVesselTypes(mfg)
        .Where(vt => metric == null || vt.Metric.Matches(metric));
    }

    /// <summary>
    /// Only those associated with the given manufacturer (where a null value 
    /// signifies ANY value--a wildcard), across all tray types within this group.
    /// </summary>
    private IEnumerable<VesselTypeTray> GetVesselTypes(VesselTypeManufacturer mfg)
    {
      List<VesselTypeTray> result;
      if (mfg == null)
      {
        // Returns the internal list itself, not a copy.
        result = this.All;
      }
      else if (!this.ByManufacturerName.TryGetValue(mfg.Name, out result))
      {
        // An unknown manufacturer gives an empty result, not an error.
        result = new List<VesselTypeTray>();
      }
      return result;
    }

    public override string ToString()
    {
      return Name;
    }

    public VesselTypeTray FindByCatelogNumber(string catelogNumber)
    {
      // Returns the first tray whose catalogue entries match, case-insensitive, or null when none
      // do.
      return All.Where(vt => vt.VesselType.ContainsCateglogEntry(catelogNumber)).FirstOrDefault();
    }
  }
}
