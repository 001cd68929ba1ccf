using System.Diagnostics;

namespace Solletra
{
  /// <summary>
  /// Empty markers for tagging call sites. With Conditional("DEBUG"), calls and their argument
  /// evaluation are removed from builds without DEBUG defined.
  /// </summary>
  public static class SnTrack
  {
    // ReSharper disable once InconsistentNaming
    [Conditional("DEBUG")]
    public static void DeepZoom(params string[] s)
    {
      // do nothing but mark conditional
    }
    /// <summary>
    /// Nested classes group the markers by topic; they have no behavior.
    /// </summary>
    public static class ZoomPlus
    {
	    [Conditional("DEBUG")]
	    public static void Change(params string[] s)
	    {
		    // do nothing but mark conditional
	    }
	    [Conditional("DEBUG")]
	    public static void DuoProcDef(params string[] s)
	    {
		    // do nothing but mark conditional
	    }
    }
    public static class DevExpressIssues
    {
      // ReSharper disable once MemberHidesStaticFromOuterClass
      [Conditional("DEBUG")]
      public static void ButtonImage(params string[] s)
      {
        // do nothing but mark conditional
      }
      // ReSharper disable once InconsistentNaming
      [Conditional("DEBUG")]
      public static void LaunchAnalysisControl(params string[] s)
      {
        // do nothing but mark conditional
      }
    }

	  public static class DateTimes
	  {
		  [Conditional("DEBUG")]
		  public static void InvariantPotentialServices(params string[] s)
		  {
		  }
	  }

	  public static class DeepView
	  {
		  [Conditional("DEBUG")]
		  public static void WebApi(params string[] s)
		  {
		  }
		  [Conditional("DEBUG")]
		  public static void NotExtendable(params string[] s)
		  {
		  }
	  }
  }
}
