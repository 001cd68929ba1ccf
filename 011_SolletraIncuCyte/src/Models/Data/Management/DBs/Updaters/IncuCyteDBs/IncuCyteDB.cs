/*
 * Reads the archive's demo flag from the AppSettings table through a caller-supplied command. A
 * missing row, or a value that bool.Parse rejects, counts as not demo.
 */
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs
{
	public class IncuCyteDB
	{
		private IDbCommand Cmd;
		
		public IncuCyteDB(IDbCommand aCmd)
		{
			SnAssert.NotNull(aCmd);
			Cmd = aCmd;
		}

		public bool IsDemo()
		{
			Cmd.CommandType = CommandType.Text;

			// The held command may be reused, so its type and parameters are reset before each
			// query.
			Cmd.Parameters.Clear();
			Cmd.CommandText = "select Value from AppSettings where Name = 'ArchiveIsDemo'";
			using(IDataReader dr = Cmd.ExecuteReader())
			{
				if(dr.Read())
				{
					string value = dr.GetString(0);
					try
					{
						return bool.Parse(value);
					}
					catch
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
		}
	}
}
