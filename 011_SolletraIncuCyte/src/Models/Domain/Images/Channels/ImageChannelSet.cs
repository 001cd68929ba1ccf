/*
 * Groups a vessel's phase, bright-field and color channels. All yields Phase first, then
 * BrightField only when it is set, then each channel from Colors.All. Collected filters that
 * sequence by GetCollected.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

namespace Solletra.IncuCyte.Models.Domain.Images.Channels
{
  public abstract class ImageChannelSet : IImageChannelSet
  {
    public IBrightFieldImageChannel BrightField { get; set; }
    public IPhaseImageChannel Phase { get; set; }
    public IColorImageChannelSet Colors { get; set; }

    public IEnumerable<IImageChannel> All
    {
      get
      {
        yield return Phase;

        if (BrightField != null)
        {
          yield return BrightField;
        }
        
        // Colors must be set before enumerating, because its All is read without a null check.
        foreach (var channel in Colors.All)
        {
          yield return channel;
        }
      }
    }

    public IEnumerable<IImageChannel> Collected
    {
      get
      {
        return All.Where(ic => ic.GetCollected());
      }
    } 
  }
}
