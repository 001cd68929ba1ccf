/*
 * Models a scan pattern: a set of swells (row and column positions) on one vessel type, imaged a
 * set number of times each at one objective magnification. Create picks the sample or user
 * subclass from a ScanPatternState flag, and StateDeepCopy turns a pattern back into a state, so
 * the two form the persistence round trip. Editable user patterns and faux patterns reuse the
 * protected SetSwells, SetID and ImagesPerSwell setter to expose mutation, while sample and plain
 * user patterns keep their values fixed after construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.SystemNamespaceExtensions;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public abstract class ScanPattern
  {
    SwellList _Swells;
    
    public int ID { get; private set; }

    public int ImagesPerSwell { get; protected set; }

    public int VesselTypeID { get; private set; }

    string _name;
    /// <summary>
    /// For sample patterns the stored name is ignored and a shared constant is returned, so every
    /// sample pattern shows the same name.
    /// </summary>
    public string Name
    {
      get 
      {
        if (SamplePattern)
        {
          return IncuCyteConstants.SamplePatternName;
        }
        else
        {
          return _name;
        }
      }

      protected set
      {
        _name = value;
      }
    }

    public ObjectiveMagnification Magnification { get; private set; }

    public abstract bool SamplePattern { get; }

    public override string ToString()
    {
      if (String.IsNullOrEmpty(Name))
      {
        return ID.ToString();
      }

      // Adds the ID in brackets only when the SnDev developer switch is on; otherwise the bare
      // name is shown.
      if (SnDev.DoDeveloperBehavior(SnDev.Developers.Ixrolia))
      {
        return Name + " (" + ID.ToString() + ")";
      }

      return Name;
    }

    /// <summary>
    /// Chooses the concrete type only from aState.SamplePattern, so a state with the flag set
    /// always yields a SampleScanPattern and any other state yields a UserScanPattern.
    /// </summary>
    public static ScanPattern Create(ScanPatternState aState)
    {
      if (aState.SamplePattern)
      {
        return new SampleScanPattern(aState);
      }
      else
      {
        return new UserScanPattern(aState);
      }
    }

    protected ScanPattern(int aID, string aName, int aVesselTypeID, int aImagesPerSwell, SwellList aSwells, ObjectiveMagnification aMagnification, bool isWholeWellSamplePattern)
    {
      ID = aID;
      Name = aName;
      VesselTypeID = aVesselTypeID;
      ImagesPerSwell = aImagesPerSwell;
      _Swells = aSwells;
      Magnification = aMagnification;
      IsAllWellSamplePattern = isWholeWellSamplePattern;
    }

    /// <summary>
    /// Rebuilds domain objects from the flat state: each SwellState becomes a Swell with its row
    /// and column cast to int, and the magnification code becomes an ObjectiveMagnification.
    /// </summary>
    protected ScanPattern(ScanPatternState aState)
      : this(
        aState.ID, aState.Name, aState.VesselTypeID, aState.ImagesPerSwell,
        new SwellList(aState.Swells.Select(sw => new Swell((int)sw.RowZeroBased, (int)sw.ColumnZeroBased))),
        new ObjectiveMagnification(aState.Magnification),
        aState.IsWholeWellSamplePattern)
    {
    }

    protected void SetID(int aID)
    {
      ID = aID;
    }

    public IEnumerable<Swell> Swells
    {
      get
      {
        return _Swells;
      }
    }

    protected SwellList GetSwells()
    {
      return _Swells;
    }

    /// <summary>
    /// A null argument is replaced by an empty SwellList, so swells set through this method are
    /// never null.
    /// </summary>
    protected void SetSwells(SwellList swells)
    {
      if (swells != null)
      {
        _Swells = swells;
      }
      else
      {
        _Swells = new SwellList();
      }
    }

    /// <summary>
    /// All three checks must pass. With ImagesPerSwell 4, a site on a listed swell with index 3
    /// matches when the caller passes 4; index 4 fails, and passing 3 fails even for index 0.
    /// </summary>
    public bool ContainsPhysicalSite(int imagesPerSwell, ImageSite site)
    {
      var containsSwell = Swells.Contains(site.Swell);
      var imagesPerSwellMatch = imagesPerSwell == ImagesPerSwell;
      var siteWithinCurrentImagesPerSwell = site.SwellSite.ValueZeroBased < ImagesPerSwell;

      return containsSwell && imagesPerSwellMatch && siteWithinCurrentImagesPerSwell;
    }

    /// <summary>
    /// Produces fresh SwellState objects and stores magnification as its type code, so the returned
    /// state holds no references to this pattern's swell objects.
    /// </summary>
    public ScanPatternState StateDeepCopy()
    {
      return new ScanPatternState
               {
                 ID = this.ID,
                 ImagesPerSwell = this.ImagesPerSwell,
                 Magnification = this.Magnification.TypeCode,
                 Name = this.Name,
                 SamplePattern = this.SamplePattern,
                 Swells = Swells.Select(s => new SwellState(s)).ToList(),
                 VesselTypeID = this.VesselTypeID,
                 IsWholeWellSamplePattern = this.IsAllWellSamplePattern
               };
    }

    public bool IsAllWellSamplePattern { get; private set; }

    public static class Track
    {
      /// <summary>
      /// In builds without DEBUG, calls to this method are left out; in DEBUG builds the empty body
      /// does nothing.
      /// </summary>
      [Conditional("DEBUG")]
      public static void ImmutableAssumption(params string[] s)
      {
      }
    }

    /// <summary>
    /// Excluded from JSON because it is derived entirely from ImagesPerSwell.
    /// </summary>
    [JsonIgnore]
    public IEnumerable<Int32> ZeroBasedImageIndexes
    {
      get { return SystemNamespaceExtensions.Sequence.RangeInt32(0, ImagesPerSwell -1); }
    }
  }

  public class SampleScanPattern : ScanPattern
  {
    public SampleScanPattern(ScanPatternState aState)
      : base(aState)
    {
    }

    /// <summary>
    /// Json.NET uses this private constructor to deserialize, matching parameter names to JSON
    /// property names.
    /// </summary>
    [JsonConstructor]
    SampleScanPattern(int id, string name, int vesselTypeID, int imagesPerSwell, SwellList swells, ObjectiveMagnification magnification, bool isAllWellSamplePattern)
      : base(id, name, vesselTypeID, imagesPerSwell, swells, magnification, isAllWellSamplePattern)
    {
    }

    [JsonIgnore]
    public override bool SamplePattern
    {
      get { return true; }
    }
  }

  public class UserScanPattern : ScanPattern
  {
    public UserScanPattern(ScanPatternState aState)
      : base(aState)
    {
    }

    /// <summary>
    /// Always marks the result as not a whole-well sample pattern.
    /// </summary>
    public UserScanPattern(UserScanPatternEditable aEditable)
      : base(aEditable.ID, aEditable.Name, aEditable.VesselTypeID, aEditable.ImagesPerSwell, new SwellList(aEditable.Swells), aEditable.Magnification, false)
    {
    }

    [JsonConstructor]
    protected UserScanPattern(int id, string name, int vesselTypeID, int imagesPerSwell, SwellList swells, ObjectiveMagnification magnification)
      : base(id, name, vesselTypeID, imagesPerSwell, swells, magnification, false)
    {
    }

    [JsonIgnore]
    public override bool SamplePattern
    {
      get { return false; }
    }
  }

  /// <summary>
  /// User pattern whose swells, name and images-per-swell can be changed through public members
  /// that hide the read-only base members.
  /// </summary>
  public class UserScanPatternEditable : UserScanPattern
  {
    public UserScanPatternEditable(string aName, int aVesselTypeID, int aImagesPerSwell, ObjectiveMagnification aMagnification)
      : base(0, aName, aVesselTypeID, aImagesPerSwell, new SwellList(), aMagnification)
    {
    }

    /// <summary>
    /// Keeps the source ID, so the copy stands for the same stored pattern.
    /// </summary>
    public UserScanPatternEditable(UserScanPattern aUserScanPattern)
      : base(aUserScanPattern.ID, aUserScanPattern.Name, aUserScanPattern.VesselTypeID, aUserScanPattern.ImagesPerSwell, new SwellList(aUserScanPattern.Swells), aUserScanPattern.Magnification)
    {
    }

    /// <summary>
    /// Any pattern, including a sample one, becomes a new unsaved pattern: ID 0 and a name taken
    /// from the current time.
    /// </summary>
    public UserScanPatternEditable(ScanPattern aScanPattern)
      : base(0, DateTime.Now.ToString(), aScanPattern.VesselTypeID, aScanPattern.ImagesPerSwell, new SwellList(aScanPattern.Swells), aScanPattern.Magnification)
    {
    }

    // Making this public to allow editing
    public new SwellList Swells
    {
      get
      {
        return GetSwells();
      }

      set
      {
        this.SetSwells(value);
      }
    }

    public void UpdateIdAfterSaved(int aID)
    {
      SetID(aID);
    }

    public new int ImagesPerSwell
    {
      get { return base.ImagesPerSwell; }
      set { base.ImagesPerSwell = value; }
    }

    public new string Name
    {
      get { return base.Name; }
      set { base.Name = value; }
    }

    /// <summary>
    /// Restores name, swells and images per swell from the original; ID, vessel type and
    /// magnification are left as they are.
    /// </summary>
    public void CancelChanges(UserScanPattern original)
    {
      Name = original.Name;
      SetSwells(new SwellList(original.Swells));
      ImagesPerSwell = original.ImagesPerSwell;
    }
  }

  /// <summary>
  /// Unsaved, non-sample pattern with ID 0 and a time-based name, whose swells and images per swell
  /// can be set directly.
  /// </summary>
  public class FauxScanPattern : ScanPattern
  {
    /// <summary>
    /// Defaults to one image per swell and no swells.
    /// </summary>
    public FauxScanPattern(int aVesselTypeID, ObjectiveMagnification aMagnification)
      : this(aVesselTypeID, 1, new SwellList(), aMagnification)
    {
    }

    public FauxScanPattern(int aVesselTypeID, int aImagesPerSwell, SwellList aSwells, ObjectiveMagnification aMagnification)
      : base(0, DateTime.Now.ToString(), aVesselTypeID, aImagesPerSwell, aSwells, aMagnification, false)
    {
    }

    public FauxScanPattern(ScanPattern aScanPattern)
      : base(0, DateTime.Now.ToString(), aScanPattern.VesselTypeID, aScanPattern.ImagesPerSwell, new SwellList(aScanPattern.Swells), aScanPattern.Magnification, false)
    {
    }

    public override bool SamplePattern
    {
      get { return false; }
    }

    // Making this public to allow editing
    public new SwellList Swells
    {
      get
      {
        return GetSwells();
      }

      set
      {
        this.SetSwells(value);
      }
    }

    public new int ImagesPerSwell
    {
      get { return base.ImagesPerSwell; }
      set { base.ImagesPerSwell = value; }
    }
  }
}
