using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Domain.VesselWares;
 
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	/// <summary>
	/// Appends SQL for vesselTypeSpecialIDs elements to a shared script file; each call adds lines,
	/// nothing is ever truncated here.
	/// </summary>
	public class VesselTypeSpecialIDsSqlCreator
	{
		private FileInfo _sqlFile;

		//--------------------------
		public VesselTypeSpecialIDsSqlCreator(string sqlFilePath)
		{
		    _sqlFile = new FileInfo(sqlFilePath);
		}
        /// <summary>
        /// Generates the SQL for a vesselTypeSpecialIDs element.
        /// </summary>
        /// <param name="elem"></param>
		public void GenerateSqlForVesselTypeSpecialID(XElement elem)
		{
            string sSQLLine = "";
            IEnumerable<XElement> Enumerator = elem.Elements("vesselTypeID");

            // Create a Temporary Table to store VesselTypeIDs from vesselTypeSpecialIDs
            WriteFile("CREATE TABLE #TempVesselTypeIDs(VesselTypeID int)");

            foreach (XElement connect in Enumerator)
            {
                int vesselTypeID;
                // Entries whose first attribute is not an integer are skipped, so the temp table
                // only ever holds parsed ints and no raw XML text reaches the SQL.
                if (!int.TryParse(connect.FirstAttribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out vesselTypeID))
                    continue;

                sSQLLine = "INSERT INTO #TempVesselTypeIDs (VesselTypeID) VALUES (" + vesselTypeID.ToString(CultureInfo.InvariantCulture) + ")";

                //write the sql to file
                WriteFile( sSQLLine); 
            }

            //Only take the Vesseltype that does not exist in VesselTypeSpecialEnableds table to prevent an Index Duplication error
            sSQLLine = "INSERT INTO VesselTypeSpecialEnableds SELECT VesselTypeID, 0 FROM #TempVesselTypeIDs WHERE #TempVesselTypeIDs.VesselTypeID NOT IN (SELECT VesselTypeID FROM VesselTypeSpecialEnableds)";
            // Existing IDs keep their current row; new ones are added with 0 as the second column.
            WriteFile(sSQLLine);

            // Remove the Temporary Table and end the batch so the next element in the same script can create it again;
            // SQL Server refuses a second create of the same temporary table within one batch.
            WriteFile("DROP TABLE #TempVesselTypeIDs");
            WriteFile("GO");
		} 

		//-------------------------
		private void WriteFile(string sLine)
		{
		    // Opens, appends and closes per line so several creators can write to the same file in
		    // turn without holding a handle.
		    StreamWriter streamWriter = _sqlFile.AppendText();  
			streamWriter.WriteLine(sLine);
			streamWriter.Flush();
			streamWriter.Close();
		}

	}
}
