/*
 * Records which color channels and phase are selected, plus an optional ordered list of overlap
 * channels. The four flags are fixed at construction, while the overlap list can be set or reset
 * later. IsCubeColorSelected maps a cube color to the selected slots, and HaveEqualValues compares
 * two selections, overlap order included.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels.Selections
{
  public class BasicChannelSelections
  {
    public BasicChannelSelections(

                                   bool aC1Yes,
                                   bool aC2Yes,
                                   bool aC3Yes,
                                   bool aPhaseYes
        
      )
    {
      C1Yes = aC1Yes;
      C2Yes = aC2Yes;
      C3Yes = aC3Yes;
      PhaseYes = aPhaseYes;
    }

    public bool IsCubeColorSelected(Cube cube, CubeColor c)
    {
      // True when c sits in any cube slot whose flag is on. For example, c in Color2 with C2Yes
      // true gives true even if C1Yes is false.
      return (cube.Colors.Color1 == c && C1Yes) ||
             (cube.Colors.Color2 == c && C2Yes) ||
             (cube.Colors.Color3 == c && C3Yes);
    }

    #region immuntable values

    public bool C1Yes { get; private set; }
    public bool C2Yes { get; private set; }
    public bool C3Yes { get; private set; }
    public bool PhaseYes {get;private set; }

   

    public  bool CrossChannelYes
    {
      get
      {
        // An empty list counts the same as no list here: both give false.
        return ((OverlapChannels != null) && (OverlapChannels.Count > 0));

      }
    }

    public List<OverlapChannelType> OverlapChannels { get; private set; }

        public void SetOverlapChannels(List<OverlapChannelType> channelList)
        {
            if (channelList == null)
                throw new ArgumentNullException("channelList");

            // Keeps the caller's list reference, so later changes to that list show up here.
            OverlapChannels = channelList;
        }

        public void ResetOverlapChannels()
        {
            OverlapChannels = null;
        }

        #endregion

    /// <summary>
    /// Two nulls are equal, and one null is not equal to a non-null selection. A null overlap list
    /// differs from an empty one, even though both make CrossChannelYes false. Two empty lists
    /// match, because their codes are never compared.
    /// </summary>
    public static bool HaveEqualValues(BasicChannelSelections a, BasicChannelSelections b)
    {
      if (((a == null)) && (b == null))
      {
        return true;
      }

      if (((a == null)) && ((b != null)))
      {
        return false;
      }

      if (((a != null)) && (b == null))
      {
        return false;
      }

      if (a.C1Yes != b.C1Yes)
      {
        return false;
      }

      if (a.C2Yes != b.C2Yes)
      {
        return false;
      }

      if (a.C3Yes != b.C3Yes)
      {
        return false;
      }

      if (a.PhaseYes != b.PhaseYes)
      {
        return false;
      }

      if (((a.OverlapChannels == null) && (b.OverlapChannels != null)))
      {
        return false;
      }

      if (((a.OverlapChannels != null)) && (b.OverlapChannels == null))
      {
        return false;
      }

      // By this point both lists are null or both are non-null, so this differs only when exactly
      // one list is empty.
      if (a.CrossChannelYes != b.CrossChannelYes)
      {
        return false;
      }

      if (a.CrossChannelYes && b.CrossChannelYes)
      {
        var acodes = a.OverlapChannels.Select(f => f.CodeOverlap).ToList();
        var bcodes = b.OverlapChannels.Select(f => f.CodeOverlap).ToList();

        // are different if they have differences in overlap channels, order matters
        if (!acodes.SequenceEqual(bcodes)) 
        {
           return false; 
        }
      }

      return true;
    }

  }
}
