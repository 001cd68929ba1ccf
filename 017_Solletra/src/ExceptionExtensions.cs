/*
 * Turns exceptions and their InnerException chains into text reports and answers questions about
 * which exception types and web statuses a chain holds. GetFullReport frames its report with begin
 * and end lines and writes a timestamp, the type name, an optional message, the notable details,
 * the outer stack trace and an inner-exception section. The recursive
 * AppendAllTypeMessageOtherNotables builds that inner section. AppendOtherNotables adds Data
 * entries and web, SQL and type-load details, and both the outer and the inner parts use it. The
 * type lookups walk InnerException one level at a time and match exact runtime types only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using Solletra.Messaging.WebServices;

namespace Solletra
{
	public static class ExceptionExtensions
	{
		#region //public static string GetFullReport(this Exception ex)
		/// <summary>
		/// Passes its own name as the report name and asks for the message and the
		/// namespace-qualified FullName rather than the assembly-qualified name.
		/// </summary>
		public static string GetFullReport(this Exception ex)
		{
			return GetFullReport(ex, nameof(GetFullReport), true, true);
		}
		#endregion

		#region //private static string GetFullReport(this Exception ex, string reportName, bool includeMessage, bool fullExTypeNameVsFullyQualified)
		/// <summary>
		/// When the last flag is true the report uses FullName, and when it is false it uses
		/// AssemblyQualifiedName. A null exception gives a placeholder string instead of throwing.
		/// </summary>
		private static string GetFullReport(this Exception ex, string reportName, bool includeMessage, bool fullExTypeNameVsFullyQualified)
		{
			if (ex == null)
			{
				return @"[null exception]";
			}
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(reportName + @": begin");
			// Local time at the moment the report is built, formatted by the current culture.
			sb.AppendLine($@"{DateTime.Now}");
			if (fullExTypeNameVsFullyQualified)
			{
				sb.AppendLine(@"FullName: " + ex.GetType().FullName);
			}
			else
			{
				sb.AppendLine(@"AssemblyQualifiedName: " + ex.GetType().AssemblyQualifiedName);
			}
			if (includeMessage)
			{
				sb.Append(@"Message: ");
				string message = ex.Message;
				// 2021.0322 - remove extraneous preceding newline character.  it's there for some reason.
				if (message.StartsWith(Environment.NewLine))
				{
					message = message.Remove(0, Environment.NewLine.Length);
				}
				// A message that already ends in a newline gets Append rather than AppendLine, so
				// no blank line is left before the next section.
				if (message.EndsWith(Environment.NewLine))
				{
					sb.Append(message);
				}
				else
				{
					sb.AppendLine(message);
				}
			}
			// The notable details go between the message and the stack trace.
			AppendOtherNotables(ex, sb);
			if (!string.IsNullOrEmpty(ex.StackTrace))
			{
				sb.AppendLine("StackTrace");
				sb.AppendLine("{");
				// Only the outer exception's stack trace is written here, because the inner
				// section below does not include stack traces.
				sb.AppendLine(ex.StackTrace);
				sb.AppendLine("}");
			}
			if (ex.InnerException != null)
			{
				sb.AppendLine();
				sb.AppendLine(@"InnerExceptions: begin");
				StringBuilder sbInnerException = new StringBuilder();
				// Numbering starts at depth 1 with the first inner exception, so the outer
				// exception is not repeated in this section.
				AppendAllTypeMessageOtherNotables(ex.InnerException, sbInnerException);
				string innerExceptionText = sbInnerException.ToString();
				if (innerExceptionText.EndsWith(Environment.NewLine))
				{
					sb.Append(innerExceptionText);
				}
				else
				{
					sb.AppendLine(innerExceptionText);
				}
				sb.AppendLine(@"InnerExceptions: end");
			}
			// the name of the report itself, in case the caller has a different name given the type of report
			sb.AppendLine(reportName + @": end");
			// The whole text, including the messages and Data values, passes through
			// SuppressPassword before it is returned.
			return SnTrace.SuppressPassword(sb.ToString());
		} // endof GetFullReport
		#endregion //endof private static string GetFullReport(this Exception ex, string reportName, bool includeMessage, bool fullExTypeNameVsFullyQualified)

		#region //Web-related
		// this get a false report simulating the culpret to the caller of the web service, not a log of interior exceptions, but details of exterior exceptions.
		public static string GetWebResponseLongMessage(this Exception ex)
		{
			// this get a false report simulating the culpret to the caller of the web service, not a log of interior exceptions, but details of exterior exceptions.
			// this excludes the exception message, which is presumed to be exposed
			return GetFullReport(ex, @"Server details", false, false);
		}

		/// <summary>
		/// ex must not be null, because its type is read without a check. A null response just
		/// returns without doing anything.
		/// </summary>
		public static void ApplyTo(this Exception ex, IWebServicesResponseEditable resp, string shortMessage)
		{
			if (resp == null)
			{
				return;
			}
			resp.ExceptionStatus();
			resp.ExceptionTypeAssemblyQualifiedName = ex.GetType().AssemblyQualifiedName;
			resp.ShortMessage = shortMessage;
			// The long message comes from the "Server details" report, which leaves out the
			// message and names the type by its assembly-qualified name. The caller's text goes
			// into ShortMessage instead.
			resp.LongMessage = ex.GetWebResponseLongMessage();
		}
		#endregion

		// this is for lib, ui and bo exceptions, not exception subclasses
		public static void AppendData(this Exception ex, StringBuilder sb)
		{
			// When the exception is null or Data is empty, nothing is written, not even the
			// braces.
			if (ex == null)
			{
				return;
			}
			if (ex.Data == null || ex.Data.Count == 0)
			{
				return;
			}
			sb.AppendLine("Exception.Data");
			sb.AppendLine("{");
			// Reading the keys and values may throw. The entries are built in a separate builder,
			// so if that happens a partial list is dropped and only the failure text is kept. The
			// closing brace is still written.
			try
			{
				StringBuilder sbData = new StringBuilder();
				int i = 0;
				foreach (DictionaryEntry kvp in ex.Data)
				{
					sbData.AppendLine($@"({kvp.Key},{kvp.Value})");
					i++;
					// The cap counts entries already written, so the note appears after the 20th
					// entry even when Data holds exactly 20.
					if (i == 20)
					{
						sbData.AppendLine($@"Data limited to {20} entries.");
						break;
					}
				}
				if (sbData.Length > 0)
				{
					sb.Append(sbData.ToString());
				}
			}
			catch (Exception ex_)
			{
				SnTrace.WriteLine(ex_);
				// Append with no newline, so the closing brace lands on the same line as this
				// text.
				sb.Append(@"Failed appending Data property: " + ex_.Message);
			}
			sb.AppendLine("}");
		} // endof AppendData

		public static string AllMessages(this Exception ex)
		{
			return ex.AllMessages(Environment.NewLine);
		}

		// concatenate Exception messages for an entire exception hierarchy
		public static string AllMessages(this Exception ex, string messageSeparator)
		{
			if (ex == null)
			{
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();
			AppendAllMessages(ex, sb, 1, messageSeparator, 0);
			return sb.ToString();
		}

		public static void AppendAllMessages(this Exception ex, StringBuilder sb, string messageSeparator)
		{
			// The builder's current length is the baseline, so text that was already in it does
			// not count as an earlier message and the first message gets no separator.
			AppendAllMessages(ex, sb, 1, messageSeparator, sb.Length);
		}

		/// <summary>
		/// Each level adds "depth=N: message", with the separator in front of every level after the
		/// first. For example, an outer exception with one inner exception and the separator "; "
		/// gives "depth=1: outer; depth=2: inner".
		/// </summary>
		private static void AppendAllMessages(this Exception ex, StringBuilder sb, int depthCount, string messageSeparator, int initialStringBuilderLength)
		{
			if (ex == null)
			{
				return;
			}
			// The prefix is always appended, so the length grows even for an empty message and the
			// separator logic stays correct.
			if (sb.Length > initialStringBuilderLength) // we've appended previously, so append separator
			{
				sb.AppendFormat("{0}depth={1}: {2}", messageSeparator, depthCount, ex.Message);
			}
			else
			{
				sb.AppendFormat("depth={0}: {1}", depthCount, ex.Message);
			}
			if (ex.InnerException != null)
			{
				depthCount++;
				AppendAllMessages(ex.InnerException, sb, depthCount, messageSeparator, initialStringBuilderLength);
			}
		} // endof AppendAllMessages

		public static void AppendAllTypeMessageOtherNotables(this Exception ex, StringBuilder sb)
		{
			AppendAllTypeMessageOtherNotables(ex, sb, 1, sb.Length);
		}
		/// <summary>
		/// Writes one block per level, each with its depth, FullName, message and notable details,
		/// and puts a blank line before every block after the first.
		/// </summary>
		private static void AppendAllTypeMessageOtherNotables(this Exception ex, StringBuilder sb, int depthCount, int initialStringBuilderLength)
		{
			if (ex == null)
			{
				return;
			}
			if (sb.Length > initialStringBuilderLength)
			{
				sb.AppendLine();
			}
			sb.AppendLine($@"Depth: {depthCount}");
			sb.AppendLine(@"FullName: " + ex.GetType().FullName);
			sb.AppendLine(@"Message: " + ex.Message);
			AppendOtherNotables(ex, sb);
			if (ex.InnerException != null)
			{
				depthCount++;
				AppendAllTypeMessageOtherNotables(ex.InnerException, sb, depthCount, initialStringBuilderLength);
			}
		} // endof AppendAllMessages

		public static string GetMessageSafe(this Exception ex)
		{
			return ex != null ? ex.Message : @"";
		}

		public static bool IsItemNotFound(this Exception ex)
		{
			return ExceptionHelper.ItemNotFound(ex);
		}
		/// <summary>
		/// Returns false for an empty code list. Only the first WebException in the chain is
		/// checked, and only when its Response is an HttpWebResponse.
		/// </summary>
		public static bool HasAnyHttpStatusCode(this Exception ex, IEnumerable<HttpStatusCode> codes)
		{
			if (codes == null || !codes.Any())
			{
				return false;
			}
			// The lookup matches the exact type, so an exception derived from WebException is not
			// found here.
			WebException wex = (WebException)GetFirstExceptionOfType(ex, typeof(WebException));
			if (wex == null)
			{
				return false;
			}
			HttpWebResponse response = wex.Response as HttpWebResponse;
			if (response == null)
			{
				return false;
			}
			foreach (HttpStatusCode c in codes)
			{
				if (response.StatusCode == c)
				{
					return true;
				}
			}
			return false;
		} // endof HasAnyHttpStatusCode

		/// <summary>
		/// Compares the Status of the first exact WebException, so no response object is needed,
		/// unlike the HTTP status check.
		/// </summary>
		public static bool HasAnyWebExceptionStatus(this Exception ex, IEnumerable<WebExceptionStatus> statuses)
		{
			if (statuses == null || !statuses.Any())
			{
				return false;
			}

			WebException wex = (WebException)GetFirstExceptionOfType(ex, typeof(WebException));
			if (wex == null)
			{
				return false;
			}
			return statuses.Contains(wex.Status);
		} // endof HasAnyWebExceptionStatus

		public static bool IsWebExceptionTimeout(this Exception ex)
		{
			WebException wex = ExceptionHelper.GetFirstWebException(ex);
			if (wex != null && wex.Status == WebExceptionStatus.Timeout)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// A plain static method, not an extension. It wraps the single type in an array for the
		/// recursive lookup.
		/// </summary>
		public static Exception GetFirstExceptionOfType(Exception ex, Type t)
		{
			Type[] types = new Type[] { t };
			return ex.GetFirstExceptionOfAnyType(types);
		} // endof GetFirstExceptionOfType
		/// <summary>
		/// Checks the current exception and then recurses into InnerException. When the chain runs
		/// out, the recursion ends with null. Matching is exact type equality, so subclasses do not
		/// match. The types sequence is enumerated again at every level.
		/// </summary>
		public static Exception GetFirstExceptionOfAnyType(this Exception ex, IEnumerable<Type> types)
		{
			if (ex == null || types == null || !types.Any())
			{
				return null;
			}
			if (types.Contains(ex.GetType()))
			{
				return ex;
			}
			return ex.InnerException.GetFirstExceptionOfAnyType(types);
		} // endof GetFirstExceptionOfType

		public static bool HasExceptionType(this Exception ex, Type t)
		{
			Type[] types = new Type[] { t };
			return ex.GetFirstExceptionOfAnyType(types) != null;
		}

		public static bool HasAnyExceptionType(this Exception ex, IEnumerable<Type> types)
		{
			return ex.GetFirstExceptionOfAnyType(types) != null;
		}

		/// <summary>
		/// Only the first exception whose exact type is IOException is checked. The answer depends
		/// on its message text containing the phrase, so a message worded differently gives false.
		/// </summary>
		public static bool IsInsufficientDriveSpace(this Exception ex)
		{
			Exception innerMost = GetFirstExceptionOfType(ex, typeof(IOException));
			if (innerMost == null)
			{
				return false;
			}
			//WindowsSnServiceInstalled.  Service has an unhandled exception: System.IO.IOException: There is not enough space on the disk.
			return innerMost.Message.Contains(@"not enough space");
		}

		/// <summary>
		/// This order fixes the order of the sections: Data, then web, then SQL, then type-load
		/// details.
		/// </summary>
		public static void AppendOtherNotables(this Exception ex, StringBuilder sb)
		{
			AppendData(ex, sb);
			AppendWebExSpecifics(ex, sb);
			AppendSqlExSpecifics(ex, sb);
			AppendReflectionTypeLoadExSpecifics(ex, sb);
		}

		public static void AppendWebExSpecifics(this Exception ex, StringBuilder sb)
		{
			// For any other type the as-cast yields null, and that null is what the describer
			// receives. The same is true of the two methods below.
			sb.Append(ExceptionDescriber.DescribeWebExSpecifics(ex as WebException));
		}

		public static void AppendReflectionTypeLoadExSpecifics(this Exception ex, StringBuilder sb)
		{
			sb.Append(ExceptionDescriber.DescribeReflectionTypeLoadExLoaderExceptions(ex as ReflectionTypeLoadException));
		}
		public static void AppendSqlExSpecifics(this Exception ex, StringBuilder sb)
		{
			sb.Append(ExceptionDescriber.DescribeSqlExSpecifics(ex as SqlException));
		}
	} // endof class ExceptionExtensions
}
