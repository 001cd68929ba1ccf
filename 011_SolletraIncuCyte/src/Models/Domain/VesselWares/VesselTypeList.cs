/*
 * Holds vessel types in a list that finds a member by ID and trims each member's acquisition codes
 * to a licensed set. It also supplies comparers that sort by class name, swell count and name.
 * Extension methods turn terminology and swell type codes into display words. A disposable pen and
 * brush pair holds the colours for drawing scan patterns, which can be made translucent.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
 
  #region Using Directives
  using Solletra.IncuCyte.Models.Devices.Optics;
  using Solletra.IncuCyte.Models.Domain.Acquisition;
  using Solletra.IncuCyte.Models.Domain.Schedules;
  #endregion Using Directives
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class VesselTypeList : List<VesselType>
  {
    public VesselTypeList() : base() { }
    public VesselTypeList(VesselTypeList vesselTypes) : base(vesselTypes) { }
    public VesselTypeList(IEnumerable<VesselType> vesselTypes) : base(vesselTypes) { }
    /// <summary>
    /// Returns the first matching member in list order, or null when none matches, because
    /// List.Find yields the default value on no match.
    /// </summary>
    public VesselType FindByID(int vesselTypeID)
    {
      return Find(FindByIDPredicate(vesselTypeID));
    }

    private Predicate<VesselType> FindByIDPredicate(int vesselTypeID)
    {
      return delegate(VesselType v) { return v.ID == vesselTypeID; };
    }

  /// <summary>
  /// Each member keeps only the acquisition codes that appear in licensed, so an empty licensed set
  /// leaves every member with none.
  /// </summary>
  public void RemoveUnlicensedVesselScanTypes(IEnumerable<AcquisitionTypeCode> licensed)
    {
      foreach (var vt in this)
      {
        vt.RemoveUnlicensedVesselScanTypes(licensed);
      }
   }
  }
   #region Vessel Comparers

   /// <summary>
   /// Compares a VesselType by typename, then by sector count and then by name alpha (descending by typename, ascending by other two)
   /// </summary>
   public class CompareVesselTypeByTypeThenBySizeInSectors : System.Collections.Generic.IComparer<VesselType>
   {
     CompareVesselTypeBySizeInSectors _sectorSizeComparer;

     public CompareVesselTypeByTypeThenBySizeInSectors()
     {
       _sectorSizeComparer = new CompareVesselTypeBySizeInSectors();
     }

     #region IComparer Members

     /// <summary>
     /// Class names are compared with y first, so they sort descending. For example, with a Plate x
     /// and a Flask y, "Flask".CompareTo("Plate") is negative, which puts the Plate ahead. Only
     /// equal class names fall through to swell count and name.
     /// </summary>
     public int Compare(VesselType x, VesselType y)
     {
       int typeNameCompare = y.GetType().Name.CompareTo(x.GetType().Name);
       if (typeNameCompare == 0)
       {
         return _sectorSizeComparer.Compare(x, y);
       }
       return typeNameCompare;
     }
     #endregion
   }

   /// <summary>
   /// Compares a VesselType by Sector Size, then by Name Alpha
   /// </summary>
   public class CompareVesselTypeBySizeInSectors : System.Collections.Generic.IComparer<VesselType>
   {
     public CompareVesselTypeBySizeInSectors() { }

     #region IComparer Members

     public int Compare(VesselType x, VesselType y)
     {
       // Swell count is grid width times height, so a 12 by 8 plate counts 96 and sorts after a 6
       // by 4 one counting 24; equal counts fall back to Name.
       int sectorCountsX = x.SizeInSwells.Width * x.SizeInSwells.Height;
       int sectorCountsY = y.SizeInSwells.Width * y.SizeInSwells.Height;
       int sectorCountsCompare = sectorCountsX.CompareTo(sectorCountsY);
       if (sectorCountsCompare == 0)
       {
         return x.Name.CompareTo(y.Name);
       }
       return sectorCountsCompare;
     }

     #endregion
   }

   /// <summary>
   /// Compares a VesselType by Name Alpha only
   /// </summary>
   public class CompareVesselTypeByName : System.Collections.Generic.IComparer<VesselType>
   {
     public CompareVesselTypeByName() { }

     #region IComparer Members

     public int Compare(VesselType x, VesselType y)
     {
       return x.Name.CompareTo(y.Name);
     }

     #endregion
   }
   #endregion Vessel Comparers

}
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public static class VesselTypeTerminologyExtensions
  {
    public static string GetImagableAreaName(this VesselTypeTerminology type, bool plural, bool AllWell = false)
    {
      // plural only adds an s to Well or Sector. Flask terminology with AllWell set returns Vessel
      // whatever plural says, and any other terminology value throws ArgumentException.
      string s = plural ? "s" : "";
      switch (type)
      {

        case VesselTypeTerminology.Microplate: return "Well" + s;
        case VesselTypeTerminology.Flask: if (!AllWell) return "Sector" + s; else return "Vessel";
        default: throw new ArgumentException("type");
      }
    }
  }
  public static class SwellTypeCodeExtensions
  {
    public static string GetDescription(this SwellTypeCode code)
    {
      switch (code)
      {

        case SwellTypeCode.Sector: return "Sector";
        case SwellTypeCode.Well: return "Well";
        default: throw new UnexpectedCaseException("{0}", code);
      }
    }
  }
}
namespace Solletra.IncuCyte.Models.Domain.VesselWares {
  public class VesselScanPatternDrawingToolsSetup : DisposableBase
  {
    Color penColor;
    Color brushColor;
    int alpha = 255;
    public VesselScanPatternDrawingToolsSetup(Color pen, Color brush, bool drawTrasparent)
    {
      // Transparency lowers alpha from the opaque 255 to 100 for both colours; Color.FromArgb
      // keeps each input's red, green and blue but replaces its alpha.
      if(drawTrasparent)
      {
        alpha = 100;
      }
      penColor = Color.FromArgb(alpha, pen);
      brushColor = Color.FromArgb(alpha, brush);
      this.Pen = new Pen(penColor, -1f);
      this.Brush = new SolidBrush(brushColor);
    }
    public Pen Pen { get; private set; }
    public SolidBrush Brush { get; private set; }
    #region IDisposable Members
    protected override void Dispose(bool userCalled)
    {
      // A repeat call returns at once. The pen and brush are released only when userCalled is
      // true, after base.Dispose has run.
      if (IsDisposed) return;
      base.Dispose(userCalled);
      if (userCalled)
      {
        if (Pen != null) Pen.Dispose();
        if (Brush != null)
        {
          Brush.Dispose();
        }
      }

    }

    #endregion


  }
}
