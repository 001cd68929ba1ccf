/*
 * Provides one shared, lazily created byte retriever. Its SimpleDataRetriever implementation
 * downloads a URI by wrapping a WebClientGetBytesCommand in a SmartUriCmdRetryExec under the
 * caller's RetrySpec, then returns the command's Result once execution completes.
 */
using System;
using System.Linq;
using System.Web;

namespace Solletra.IO
{
  using Solletra.Commands;

  public static class SystemDataRetriever
  {
    private static IExternalDataRetriever _retriever;

    public static IExternalDataRetriever One
    {
      get
      {
        // Created on the first read of One and reused afterwards; nothing here locks around the
        // check.
        if (_retriever == null)
        {
          _retriever = new SimpleDataRetriever();
        }

        return _retriever;
      }
    }
  }

  /// <summary>
  /// Downloads data as needed (from internet, local disk, etc)
  /// </summary>
  public class SimpleDataRetriever : IExternalDataRetriever
  {
    public byte[] GetBytes(string uriString, RetrySpec retrySpec)
    {
      SnAssert.NotNull(uriString, retrySpec);

      // Setup download command
      WebClientGetBytesCommand dCmd = new WebClientGetBytesCommand()
      {
        Uri = new Uri(uriString),
      };

      // Use command
      new SmartUriCmdRetryExec()
      {
        RetrySpec = retrySpec,
        Command = dCmd
      }.Execute();

      // Return result
      return dCmd.Result;
    }
  }
}
