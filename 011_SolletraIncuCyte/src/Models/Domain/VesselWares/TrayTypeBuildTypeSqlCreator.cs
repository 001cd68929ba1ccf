/*
 * Writes a SQL script that replaces the contents of the TrayTypeBuildTypes table with data from
 * XML elements. The script is a single DELETE followed by one INSERT for each trayTypeID child of
 * each element, paired with that element's BuildTypeID attribute. Each statement is appended to
 * the file as soon as it is built, and nothing already in the file is truncated.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class TrayTypeBuildTypeSqlCreator
	{
        private FileInfo _sqlFile;

		public TrayTypeBuildTypeSqlCreator(string sqlFilePath)
		{
			_sqlFile = new FileInfo(sqlFilePath);
		}


		private void GenerateSqlClearTrayTypeBuildTypes()
		{
			WriteFile("DELETE FROM TrayTypeBuildTypes;");
		}

		private void GenerateSqlForBuildType(XElement elem)
		{
			string btString = elem.Attribute("BuildTypeID").Value.ToString();
			int bt = 0;
			// A BuildTypeID value that is not an integer throws XMLReadException.
			if(!int.TryParse(btString, out bt))
			{
				throw new XMLReadException("Invalid XML: BuildTypeID attribute missing");
			}
			string sqlLine = "";
			foreach (XElement el in elem.Elements("trayTypeID"))
			{
				string trayID = el.Value.ToString();
				int trayTypeId;
				// For example, BuildTypeID 5 with children 2 and 7 writes the pairs (2,5) and
				// (7,5); a bad child throws after any earlier lines have already reached the file.
				if (string.IsNullOrEmpty(trayID) || !int.TryParse(trayID, out trayTypeId))
				{
					throw new XMLReadException("Invalid XML: TrayTypeID value missing");
				}
				else
				{
					sqlLine = string.Format("INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES" +
							" ({0},{1});", trayTypeId, bt);
					WriteFile(sqlLine);
				}
			}
		}



		public void GenerateSqlForTrayTypeBuildTypes(IEnumerable<XElement> elements)
		{
			// With no elements, not even the DELETE is written, so running the script leaves the
			// existing rows in place.
			if (elements == null || elements.Count() == 0)
			{
				return;
			}
			GenerateSqlClearTrayTypeBuildTypes();
			foreach (XElement elem in elements)
			{
				GenerateSqlForBuildType(elem);
			}
		}

		private void WriteFile(string sLine)
		{
			// AppendText creates the file if it is missing, and the writer is opened and closed
			// again for every line.
			StreamWriter sw = this._sqlFile.AppendText();
			sw.WriteLine(sLine);
			sw.Flush();
			sw.Close();
		}
	}
}
