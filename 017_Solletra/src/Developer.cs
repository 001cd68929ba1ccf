/*
 * Describes per-developer debugging settings and picks the one whose machine names include the
 * current computer. The abstract Developer base supplies defaults: no breaks, no redirect files
 * and unchanged timeouts. It also has helpers that read a redirect file or act only on the
 * matching developer's machine. Each subclass overrides the machine list, server name and file
 * paths. DeveloperSet creates one instance of each, and its Current property scans them in a fixed
 * order, falling back to NullDeveloper when no machine name matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Solletra
{
  public class Bramevan : Developer
  {
    /// <summary>
    /// Set just before and just after the action runs in DoQuickCmd.
    /// </summary>
    private DateTime? LastTimeCmdRun;
    /// <summary>
    /// Lets DoQuickCmd be turned off at run time; defaults to on.
    /// </summary>
    public bool ShouldDoQuickCmd = true;

    public override string[] MachineNames
    {
      get { return new[] { "AAMR-8X80V12", "US07W18006W10", "C800099" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return ""; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return ""; } }
    public override bool DoBreaks { get { return false; } }
    public override bool SuppressKillClientOnController { get { return true; } }
    public override bool SuppressUpdateReboot { get { return true; } }

    /// <summary>
    /// Runs the action only when ShouldDoQuickCmd is true, SnDev reports an attached debugger, skip
    /// is false and SnDev.Developer is of this type; it then waits 500 ms before calling the
    /// action.
    /// </summary>
    public void DoQuickCmd(Action a, bool skip = false)
    {
      if (!ShouldDoQuickCmd || !SnDev.IsDebuggerAttached || skip)
      {
        return;
      }

      if (LastTimeCmdRun.HasValue)
      {
        if ((DateTime.Now - LastTimeCmdRun.Value).Seconds > 10)
        {
          var time = LastTimeCmdRun.ToString();
        }
      }

      if (SnDev.Developer is Bramevan)
      {
        System.Threading.Thread.Sleep(500);
        LastTimeCmdRun = DateTime.Now;
        a();
        LastTimeCmdRun = DateTime.Now;
      }
    }
  }

  public class David : Developer
  {
    public override string[] MachineNames
    {
      get { return new[] { "AAMRD-BH8XZ72" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return ""; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return ""; } }
  }

  public class Norravio : Developer
  {
    public override string[] MachineNames
    {
      get { return new[] { "US07W18014W10" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return ""; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return ""; } }
  }

  public class Jasper : Developer
  {
    public override string[] MachineNames
    {
      get { return new[] { "US07L19017W10" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return ""; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return ""; } }
  }

  public class Lorveza : Developer
  {
    public override string[] MachineNames
    {
      get { return new[] { "US07W18007W10" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return ""; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return ""; } }
  }

  public class Brisanix : Developer
  {
    public override string[] MachineNames
    {
      get { return new[] { "devhost_T3610", "US07W18011W10", "US07L19041W10" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return @"d:\projects\devicestatusoff.txt"; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return @"d:\projects\imageredirect.txt"; } }
    public override bool SuppressKillClientOnController { get { return true; } }
    public override bool SuppressUpdateReboot { get { return true; } }
  }

  /// <summary>
  /// Fallback with an empty machine list, so it never matches a machine; because it has no redirect
  /// file name, its RedirectDeviceDescriptor returns the descriptor unchanged.
  /// </summary>
  public class NullDeveloper : Developer
  {
    public override string[] MachineNames
    {
      get { return new string[0]; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return ""; } }
    public override string ServerName { get { return ""; } }
  }

  public class Bellarex : Developer
  {
    public override string[] MachineNames
    {
      get { return new[] { "DEVBOX_T7810", "DEVBOX_T3500", "US07W18014W10", "NYL19107W10" }; }
    }
    public override string ShouldSuppressDeviceStatusFileName { get { return @"c:\IncuCyte-DeviceStatus-off.txt"; } }
    public override string RedirectDeviceDescriptorFromAppSettingsFileName { get { return @"C:\Users\devuser\Documents\RedirectDeviceDescriptorFromAppSettings-on.txt"; } }
    public override string ServerName { get { return SolletraConstants.Localhost; } }
    public override string RedirectDeviceDescriptorStatedFileName { get { return @"c:\DebugRedirect.txt"; } }
    /// <summary>
    /// Quadruples the timeout, e.g. 30 becomes 120.
    /// </summary>
    public override double IncreaseWebMethodTimeout(double initialTimeout) { return initialTimeout * 4; }
  }


  /// <summary>
  /// A <see cref="Developer"/> targeting one developer's test machine.
  /// </summary>
  public class Ixrolia : Developer
  {
    public const string PrimaryMachineName = "US07L19015W10";

    /// <inheritdoc />
    public override string[] MachineNames { get { return new[] { PrimaryMachineName }; } }

    /// <inheritdoc />
    public override string ShouldSuppressDeviceStatusFileName { get { return Path.Combine(MyZoomControlDir, @"DeviceStatus-off.txt"); } }

    /// <inheritdoc />
    public override string ServerName
    {
      get
      {
        // The file is checked on every read of ServerName, so later reads see edits to it.
        var sessionDescriptorSetupFileName = Path.Combine(MyZoomControlDir, @"SessionDescriptor-on.txt");
        if (File.Exists(sessionDescriptorSetupFileName))
        {
          var serverName = File.ReadAllLines(sessionDescriptorSetupFileName).FirstOrDefault();
          // An empty file gives null from FirstOrDefault and thus localhost; a file whose first
          // line is blank returns an empty string.
          return serverName ?? SolletraConstants.Localhost;
        }

        return SolletraConstants.Localhost;
      }
    }

    /// <inheritdoc/>
    public override bool DoBreaks { get { return false; } }

    private string MyZoomControlDir
    {
      get
      {
        // All of this subclass's control files are combined with this fixed directory.
        return "c:\\3-Zoom+\\AppControl";
      }
    }

    /// <inheritdoc/>
    public override string RedirectDeviceDescriptorFromAppSettingsFileName { get { return Path.Combine(MyZoomControlDir, @"RedirectDeviceDescriptorFromAppSettings-on.txt"); } }

    /// <inheritdoc/>
    public override string RedirectBelowAlysJobIdFileName { get { return Path.Combine(MyZoomControlDir, @"RedirectBelowJobIdFileName-on.txt"); } }

    /// <inheritdoc/>
    public override string SuppressRedirectProcDefImageStackSetsFileName { get { return Path.Combine(MyZoomControlDir, @"SuppressRedirectProcDefImageStackSetsFileName-on.txt"); } }

    /// <inheritdoc/>
    public override string RedirectDeviceDescriptorStatedFileName { get { return Path.Combine(MyZoomControlDir, @"RedirectDeviceDescriptor-on.txt"); } }
  }

  /// <summary>
  /// A <see cref="Developer"/> targeting one developer's test machine.
  /// </summary>
  public class Bryan : Developer
  {
    /// <inheritdoc />
    public override string ShouldSuppressDeviceStatusFileName { get { return @"f:\devicestatus.txt"; } }

    /// <inheritdoc />
    public override string ServerName { get { return SolletraConstants.Localhost; } }

    /// <inheritdoc />
    public override string[] MachineNames { get { return new[] { "US07W18005W10" }; } }

    /// <inheritdoc />
    public override string DeveloperPassword { get { return "<developer-password>"; } }
  }

  /// <summary>
  /// Abstract members must supply machine names, server name and the device-status suppression file
  /// name, and the virtual defaults turn every developer behavior off.
  /// </summary>
  public abstract class Developer
  {
    public abstract string ShouldSuppressDeviceStatusFileName { get; }
    public abstract string ServerName { get; }
    public abstract string[] MachineNames { get; }

    /// <summary>
    /// Defaults to the subclass's type name.
    /// </summary>
    public virtual string LoginAs { get { return GetType().Name; } }
    public virtual bool DoBreaks { get { return false; } }
    public virtual bool SuppressKillClientOnController { get { return false; } }
    public virtual bool SuppressUpdateReboot { get { return false; } }

    /// <summary>
    /// These file names default to null; RedirectDeviceDescriptorStated and
    /// RedirectDeviceDescriptor treat a null stated-file name as no redirect.
    /// </summary>
    public virtual string RedirectDeviceDescriptorFromAppSettingsFileName { get { return null; } }
    public virtual string RedirectBelowAlysJobIdFileName { get { return null; } }
    public virtual string SuppressRedirectProcDefImageStackSetsFileName { get { return null; } }
    public virtual string RedirectDeviceDescriptorStatedFileName { get { return null; } }

    /// <summary>
    /// Normally, may be <c>null</c>.  May be set to some string
    /// when developing or debugging in order to set parameters
    /// exclusively for a certain developer or for their test
    /// machine, without which parameters we risk breaking other
    /// developer's work or the testing of it. 
    /// </summary>
    public string RedirectDeviceDescriptorStated
    {
      // Returns the first line of the stated file, or null when the file name is blank, the file
      // is missing or empty, or its first line is whitespace.
      get
      {
        if (string.IsNullOrWhiteSpace(RedirectDeviceDescriptorStatedFileName)) { return null; }
        if (!File.Exists(RedirectDeviceDescriptorStatedFileName)) { return null; }

        IEnumerable<string> redirectDeviceDescriptorLines = File.ReadLines(RedirectDeviceDescriptorStatedFileName);
        if (!redirectDeviceDescriptorLines.Any()) { return null; }
        string redirectDeviceDescriptorStated = redirectDeviceDescriptorLines.First();
        if (string.IsNullOrWhiteSpace(redirectDeviceDescriptorStated)) { return null; }
        return redirectDeviceDescriptorStated;
      }
    }


    /// <summary>
    /// Returns the whole stated file's contents in place of descriptor, including any line breaks,
    /// unlike RedirectDeviceDescriptorStated which keeps only the first line.
    /// </summary>
    public virtual string RedirectDeviceDescriptor(string descriptor)
    {
      if (string.IsNullOrEmpty(RedirectDeviceDescriptorStatedFileName) || !File.Exists(RedirectDeviceDescriptorStatedFileName))
      {
        return descriptor;
      }

      // The file is read before SnDev.DoDeveloperBehavior is checked, so it is read even when its
      // contents will be ignored.
      string result;
      using (var reader = new StreamReader(RedirectDeviceDescriptorStatedFileName))
      {
        result = reader.ReadToEnd();
      }
      
      // An empty file, or developer behavior being off, leaves descriptor as passed in.
      if (!SnDev.DoDeveloperBehavior() || result.Length < 1)
      {
        return descriptor;
      }

      return result;
    }

    public virtual bool IsMe()
    {
      // True only on a machine SnDev accepts for this developer while SnDebug reports an attached
      // debugger.
      return SnDev.IsDeveloperMachine(this) && SnDebug.IsDebuggerAttached;
    }

    public virtual void BreakIfMe(params string[] args)
    {
      // Both DoBreaks and IsMe must hold; DoBreaks defaults to false, so subclasses that don't
      // override it never break.
      if (DoBreaks && IsMe())
      {
        Debugger.Break();
      }
    }

    /// <summary>
    /// The args are not passed on; doit only gates the call to BreakIfMe.
    /// </summary>
    public virtual void BreakIfTrueAndMe(bool doit, params string[] args)
    {
      if (doit)
      {
        BreakIfMe();
      }
    }

    public virtual void DoActionIfMe(Action a)
    {
      // Whether the action runs is decided by SnDev.DoDeveloperAction, which is given this
      // developer.
      SnDev.DoDeveloperAction(a, this);
    }

    /// <summary>
    /// The default leaves the timeout unchanged; subclasses may scale it.
    /// </summary>
    public virtual double IncreaseWebMethodTimeout(double initialTimeout)
    {
      return initialTimeout;
    }

    /// <summary>
    /// Empty by default; the private setter means only an override can change it.
    /// </summary>
    public virtual string DeveloperPassword { get; private set; } = string.Empty;

    protected Developer()
    {
    }
  }

  /// <summary>
  /// Holds one instance of each concrete developer type; Current picks among them by machine name.
  /// </summary>
  public class DeveloperSet
  {
    public DeveloperSet()
    {
      // None is kept out of All, so it is only returned as Current's fallback.
      None = new NullDeveloper();

      Ixrolia = new Ixrolia();
      Bellarex = new Bellarex();
      Brisanix = new Brisanix();
      Bramevan = new Bramevan();
      David = new David();
      Lorveza = new Lorveza();
      Jasper = new Jasper();
      Norravio = new Norravio();
      Bryan = new Bryan();
    }

    public NullDeveloper None { get; private set; }
    public Ixrolia Ixrolia { get; private set; }
    public Bellarex Bellarex { get; private set; }
    public Brisanix Brisanix { get; private set; }
    public Bramevan Bramevan { get; private set; }
    public David David { get; private set; }
    public Lorveza Lorveza { get; private set; }
    public Jasper Jasper { get; private set; }
    public Norravio Norravio { get; private set; }
    public Bryan Bryan { get; private set; }

    public IEnumerable<Developer> All
    {
      get
      {
        // Order decides ties: when a machine name appears in more than one subclass's list,
        // Current returns whichever is yielded first.
        yield return Ixrolia;
        yield return Bellarex;
        yield return Brisanix;
        yield return Bramevan;
        yield return David;
        yield return Lorveza;
        yield return Jasper;
        yield return Norravio;
        yield return Bryan;
      }
    }

    public Developer Current
    {
      get
      {
        // Recomputed on each read, enumerating All and rebuilding each MachineNames array until
        // one matches; a computer listed by no subclass yields None.
        return All.FirstOrDefault(x => SnDev.IsMachineNameInList(Environment.MachineName, x.MachineNames)) ?? None;
      }
    }
  }
}
