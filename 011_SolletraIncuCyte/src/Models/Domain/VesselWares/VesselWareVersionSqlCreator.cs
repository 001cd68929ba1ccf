/*
 * Appends one INSERT of the vesselware version name to the shared SQL script.
 */
using System;
using System.IO;
using Solletra.IncuCyte.Models.Domain.VesselWares;
 
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class VesselWareVersionSqlCreator
	{
		private FileInfo _sqlFile;

		//--------------------------
		public VesselWareVersionSqlCreator(string sqlFilePath)
		{
		    _sqlFile = new FileInfo(sqlFilePath);
		}

		//-------------------------
        public void GenerateSqlForVesselWareVersion(string sVersion)
        { 
			// Quotes are doubled, so a name like v1'b is written as 'v1''b'; null becomes an empty
			// name.
			WriteFile("INSERT INTO VesselwareVersions (Name) VALUES ('" + (sVersion ?? string.Empty).Replace("'", "''") + "')");
        }

		//-------------------------
		private void WriteFile(string sLine)
		{
		    // The file is opened in append mode and closed for each line.
		    StreamWriter streamWriter = _sqlFile.AppendText();  
			streamWriter.WriteLine(sLine);
			streamWriter.Flush();
			streamWriter.Close();
		}

	}
}
