/*
 * Flat form of a scan pattern with public fields, used to build patterns through
 * ScanPattern.Create. The copying constructor stores magnification as its code and each swell as a
 * new SwellState, and for sample patterns the name is the shared constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
  public class ScanPatternState
  {
    public int ID;
    public int ImagesPerSwell;
    public ObjectiveMagnificationCode Magnification;
    public string Name;
    public bool SamplePattern;
    public List<SwellState> Swells;
    public int VesselTypeID;
    public bool IsWholeWellSamplePattern;

    public ScanPatternState()
    {
    }

    public ScanPatternState(ScanPattern sp)
    {
      ID = sp.ID;
      ImagesPerSwell = sp.ImagesPerSwell;
      Magnification = sp.Magnification.TypeCode;
      Name = sp.Name;
      SamplePattern = sp.SamplePattern;
      Swells = sp.Swells.Select(s => new SwellState(s.RowZeroBased, s.ColumnZeroBased)).ToList();
      VesselTypeID = sp.VesselTypeID;
      IsWholeWellSamplePattern = sp.IsAllWellSamplePattern;
    }
  }
}
