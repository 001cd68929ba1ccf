/*
 * Records which versions an update applied and which it skipped, keeping them in insertion order,
 * and turns the two groups into one summary line. VersionDoSkip holds one version with its
 * outcome; VersionDoSkipSet collects them and filters them into applied and skipped views.
 */
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management
{
  public class VersionDoSkip
  {
    public static VersionDoSkip Do(string aVersion)
    {
      return new VersionDoSkip(aVersion, true);
    }
    public static VersionDoSkip Skip(string aVersion)
    {
      return new VersionDoSkip(aVersion, false);
    }
    /// <summary>
    /// True means the version was applied, false means it was skipped.
    /// </summary>
    public VersionDoSkip(string aVersion, bool aDidNotSkip)
    {
      Version = aVersion;
      DidNotSkip = aDidNotSkip;
    }

    public string Version { get; private set; }
    public bool DidNotSkip { get; private set; }
    public bool Skipped { get { return !DidNotSkip; } }

    public override string ToString()
    {
      string s = DidNotSkip ? "Did" : "Skipped";
      return "{0} {1}".FormatSafe(s, Version);
    }
  }

  ///============================================================================
  public class VersionDoSkipSet
  {
    public static VersionDoSkipSet FromSingleDo(string version)
    {
      var vdss = new VersionDoSkipSet();
      vdss.Do(version);
      return vdss;
    }

    public void Do(string version)
    {
      // Null or whitespace versions are rejected; the same version may still be added more than
      // once.
      SnAssert.NotNullOrWhiteSpace(version);
      var vds = VersionDoSkip.Do(version);
      Set.Add(vds);
    }

    public void Skip(string version)
    {
      SnAssert.NotNullOrWhiteSpace(version);
      var vss = VersionDoSkip.Skip(version);
      Set.Add(vss);
    }

    public System.Collections.Generic.IEnumerable<VersionDoSkip> Values
      => Set;

    /// <summary>
    /// These views filter on each enumeration, so versions added later still appear.
    /// </summary>
    public System.Collections.Generic.IEnumerable<VersionDoSkip> Dos
      => Set.Where(ds => ds.DidNotSkip);
    
    public System.Collections.Generic.IEnumerable<VersionDoSkip> Skips
      => Set.Where(ds => ds.Skipped);

    public string GetDescription()
    {
      return GetDescription(" | ");
    }

    /// <summary>
    /// With one applied and one skipped version and the default separator, the text is "Versions
    /// applied: …", then " | ", then "Versions skipped: …".
    /// </summary>
    public string GetDescription(string doSkipListSeparator)
    {
      System.Collections.Generic.IEnumerable<VersionDoSkip> dos = Dos;
      bool thereAreDos = dos.Any();
      System.Collections.Generic.IEnumerable<VersionDoSkip> skips = Skips;
      bool thereAreSkips = skips.Any();

      // An empty set yields an empty string, not a heading with no versions.
      if (!thereAreDos && !thereAreSkips) return "";

      var sb = new System.Text.StringBuilder();

      if (thereAreDos)
      {
        var dosVersionStrings = dos.Select(ds => ds.Version);
        sb.AppendFormat("Versions applied: {0}", 
                        dosVersionStrings.Delimit());
      }

      if (thereAreDos && thereAreSkips)
      {
        // A null or empty separator becomes one space so the two halves never run together.
        if (string.IsNullOrEmpty(doSkipListSeparator))
          doSkipListSeparator = " ";
        sb.Append(doSkipListSeparator);
      }

      if (thereAreSkips)
      {
        var skipsVersionStrings = skips.Select(ds => ds.Version);
        sb.AppendFormat("Versions skipped: {0}",
                        skipsVersionStrings.Delimit());
      }

      return sb.ToString();
    }

    private System.Collections.Generic.List<VersionDoSkip> Set
      = new System.Collections.Generic.List<VersionDoSkip>();
  }
}
