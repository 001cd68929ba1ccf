using System;
using System.Linq;
using System.Net;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

namespace Solletra
{
  /// Some exceptions such as <see cref="WebException"/>s may contain special
  /// information in the form of properties or inner exceptions. 
  /// 
  /// For example, for all WebExceptions, status is stored as an enum in WebException.Status. 
  /// In the case when your WebExceptions do not contain useful info like 
  /// StatusCode, you are supposed to find out the real responses from their 
  /// Response Status or inner exception, depending on the values you have for
  /// their Status.
  /// 
  /// Thus we propose DescribeWebExSpecifics, DescribeSqlExSpecifics, 
  /// DescribeReflectionTypeLoadExLoaderExceptions, etc.
  /// 
  public static class ExceptionDescriber
  {
    /// <summary>
    /// One-line summary of the exception fields, then one line per error in braces; null input
    /// gives null.
    /// </summary>
    public static string DescribeSqlExSpecifics(SqlException ex)
    {
      if (ex == null) { return null; }

      var result = new StringBuilder();

      result.Append("SqlException:: ");
      result.Append(string.Format("{0}: {1}", "Number", ex.Number));
      result.Append(" ");
      result.Append(string.Format("{0}: {1}", "Class", ex.Class));
      result.Append(" ");
      result.Append(string.Format("{0}: {1}", "ErrorCode", ex.ErrorCode));
      result.Append(" ");
      result.Append(string.Format("{0}: {1}", "LineNumber", ex.LineNumber));
      result.Append(" ");
      result.Append("Procedure: " + ex.Procedure);
      result.Append(" ");
      result.Append("Source: " + ex.Source);
      result.Append(" ");
      result.Append(string.Format("{0}: {1}", "State", ex.State));
      
      result.AppendLine();
      // The braces block is omitted when there are no errors.
      if (ex.Errors.Count > 0)
      {
        // Errors might also contain detailed info specially for ActiveDirectory signin fails.
        result.AppendLine("{");
        foreach (object someErr in ex.Errors)
        {
          var sqlErr = someErr as SqlError;
          if (sqlErr != null)
          {
            result.AppendLine(string.Format("{0}: {1} {2} {3} {4}", "SqlError", sqlErr.Message, sqlErr.Number, sqlErr.Class, sqlErr.State));
          }
          else
          {
            // Unknown entries are written by type name and ToString.
            result.AppendLine(string.Format("{0}: {1}", someErr.GetType().Name, someErr));
          }
        }

        result.AppendLine("}");
      }

      return result.ToString();
    }

    /// <summary>
    /// Null when there is nothing to list; null loader entries are skipped.
    /// </summary>
    public static string DescribeReflectionTypeLoadExLoaderExceptions(
      ReflectionTypeLoadException ex)
    {
      if (ex == null) { return null; }

      if (ex.LoaderExceptions == null
        || !ex.LoaderExceptions.Any())
      {
        return null;
      }

      var result = new StringBuilder();

      result.AppendLine("LoaderExceptions");
      result.AppendLine("{");
      
      foreach (Exception led in ex.LoaderExceptions)
      {
        if (led != null)
        {
          result.AppendLine("FullName=" + led.GetType().FullName + " Message=" + led.Message);
          if (led.InnerException != null)
          {
            // Only one inner level is written; deeper causes are dropped.
            result.AppendLine("InnerEx (non-recursive at the moment) begin");
            result.AppendLine("FullName=" + led.InnerException.GetType().FullName + " Message =" + led.InnerException.Message);
            result.AppendLine("InnerEx (non-recursive at the moment) end");
          }
        }
      }

      result.AppendLine("}");
      return result.ToString();
    }

    /// <summary>
    /// Adds status code and description when the response is HTTP; otherwise only Status, which
    /// distinguishes timeouts and name-resolution failures.
    /// </summary>
    public static string DescribeWebExSpecifics(WebException ex)
    {
      if (ex == null) { return null; }
      
      if (ex.Response != null)
      {
        var webResponse = ex.Response as HttpWebResponse;
        if (webResponse != null)
        {
          return string.Format("{0} (w/ HttpWebResponse):: {1}: {2}", "WebException", "Status", ex.Status) + string.Format(" resp.{0}={1}", "StatusCode", webResponse.StatusCode) + " resp.StatusDescription=" + webResponse.StatusDescription;
        }

        return string.Format("{0} (w/o HttpWebResponse):: {1}: {2}", "WebException", "Status", ex.Status);
      }

      return string.Format("{0} ({1}=null):: {2}: {3}", "WebException", "Response", "Status", ex.Status);
    }
  }
}
