/*
 * Turns a LINQ to SQL ChangeConflictException into multi-line text. It writes a timestamped header
 * and the message, then, for each conflicting object, its mapped table name and each member's
 * original, current and database values with the modified and resolved flags. It ends with the
 * stack trace and blank lines.
 */
using System;
using System.Data.Linq;
using System.Text;

namespace Solletra.IncuCyte.Server
{
	public class ServerDescriber
	{
		public String Describe(ChangeConflictException cce, DataContext db)
		{
			var described = new StringBuilder();
			described.AppendFormat("ChangeConflictException: {0}{1}", DateTime.Now, Environment.NewLine);
			described.AppendFormat("Message: {0}{1}", cce.Message, Environment.NewLine);
			// ChangeConflicts is read from the DataContext and not from the exception, so the
			// context must be the one whose SubmitChanges raised it.
			foreach (ObjectChangeConflict objectConflict in db.ChangeConflicts)
			{
				// The table is found from the runtime type of the conflicting entity object.
				var table = db.Mapping.GetTable(objectConflict.Object.GetType());
				described.AppendFormat("MemberConflict: table={0}{1}", table.TableName, Environment.NewLine);
				foreach (MemberChangeConflict memberConflict in objectConflict.MemberConflicts)
				{
					described.AppendFormat("Member={0} Original={1} Current={2} DB={3} Mod={4} Resolved={5}{6}", memberConflict.Member, memberConflict.OriginalValue, memberConflict.CurrentValue, memberConflict.DatabaseValue, memberConflict.IsModified, memberConflict.IsResolved, Environment.NewLine);
				}
			}
			// Placeholder {0} is the newline, so the trace sits on its own lines and is followed
			// by a blank line.
			described.AppendFormat("StackTrace:{0}{1}{0}{0}", Environment.NewLine, cce.StackTrace);
			described.AppendLine();
			described.AppendLine();
			return described.ToString();
		}
	}
}
