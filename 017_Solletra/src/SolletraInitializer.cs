/*
 * Prepares third-party libraries at startup: it first initializes the DevExpress assembly path,
 * then calls each imaging and video component's own initializer.
 */
using System;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.Externals;
using Solletra.Movies;

namespace Solletra
{
  public static class SolletraInitializer
  {
    public static void Initialize3rdParty()
    {
      Initialize3rdPartyDirectories();
      Initialize3rdPartyInitCalls();
    }

    private static void Initialize3rdPartyDirectories()
    {
      PathAndAssemblyInitialization.InitializeAssembly("DevExpress");
    }

    private static void Initialize3rdPartyInitCalls()
    {
      try
      {
        // Failures are traced and swallowed, so one failing initializer skips those listed after
        // it without stopping startup; the directory step has no such guard, and its exceptions
        // propagate.
        Initialize3rdPartyInitCallsSecured();
      }
      catch (Exception ex)
      {
        SnTrace.WriteLine(ex);
      }
    }

    private static void Initialize3rdPartyInitCallsSecured()
    {
      FiBase.Initialize3rdParty();
      TiffHandler.Initialize3rdParty();
      VideoLoader.Initialize3rdParty();
      VideoWriterFfMpeg.Initialize3rdParty();
      VideoWriterVfw.Initialize3rdParty();
    }
  }
}
