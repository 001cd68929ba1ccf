/*
 * Offers Download overloads that turn string URIs and read-only retry specs into arguments for one
 * core method. That method runs a WebClientGetBytesCommand under SmartUriCmdRetryExec and returns
 * the downloaded bytes. Any exception from execution is rethrown as DataDownloadException,
 * carrying the original exception and the URI.
 */
namespace Solletra.IO
{
  using System;
  using Solletra.Commands;

  public static class WebClientDataDownloader
  {
    public static byte[] Download(string uriString)
    {
      return Download(uriString, null); // defaults
    }
    public static byte[] Download(string uriString, RetrySpec retrySpec)
    {
      // A malformed string makes the Uri constructor throw here, outside the core method's try, so
      // that error is not wrapped in DataDownloadException.
      return Download(new Uri(uriString), retrySpec); // defaults
    }

    public static byte[] Download(Uri aUri)
    {
      return Download(aUri, null); // defaults
    }
    
    public static byte[] Download(Uri aUri, IReadOnlyRetrySpec retrySpec)
    {
      return Download(aUri, RetrySpec.From(retrySpec));
    }

    public static byte[] Download(Uri aUri, RetrySpec retrySpec)
    {
      SnAssert.NotNull(aUri);
      
      // Setup download
      WebClientGetBytesCommand c = new WebClientGetBytesCommand { Uri = aUri, };

      // Prepare smart downloader...
      SmartUriCmdRetryExec downloadExec = new SmartUriCmdRetryExec()
      {
        RetrySpec = retrySpec,
        Command = c
      };

      // download...
      try
      {
        downloadExec.Execute();
      }
      catch (Exception ex)
      {
        throw new DataDownloadException(ex, "Failed downloading URI '{0}'", aUri);
      }

      return c.Result;
    }

  }
}
