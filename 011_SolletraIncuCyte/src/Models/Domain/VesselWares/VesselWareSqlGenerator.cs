/*
 * Turns VesselWare.xml in the given directory into a SQL script, signs it, and packs the script
 * and signature into VesselWare.piz. Every section creator gets the same script path and appends
 * to it, so the order of calls here is the order of statements: timestamp, version, optional
 * special IDs, vessel types, trays, then optional tray build types. The version, vessel types and
 * trays are required, and a missing one throws. Signing and zipping happen only after all sections
 * are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Validation;
using Solletra.IncuCyte.LicenseValidation;
using Ionic.Zip;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class VesselWareSqlGenerator
	{
		public void GenerateSql(String xmlDirectoryPath)
		{
			String sqlFile = Path.Combine(xmlDirectoryPath, "VesselWare.sql");

			// The creators only append, so an old script is deleted first to keep statements from
			// an earlier run out of this one.
			if (File.Exists(sqlFile))
				File.Delete(sqlFile);

			FileInfo sqlFileInfo = new FileInfo(sqlFile);
			StreamWriter streamWriter = sqlFileInfo.AppendText();
			streamWriter.WriteLine("--Time Stamp {0}".FormatSafe(DateTime.Now.ToString()));
			streamWriter.Flush();
			streamWriter.Close();

			String xmlFile = Path.Combine(xmlDirectoryPath, "VesselWare.xml");

			if (!File.Exists(xmlFile))
				throw new FileNotFoundException("The VesselWare.xml file was not found.");

			String content = IncuCyteFile.ToString(xmlFile);

			if (content.Length == 0)
				throw new FileNotFoundException("The VesselWare.xml file was empty.");

			XElement xRoot = XElement.Parse(content);

			//VesselTypes file version
			XElement element = xRoot.Element("version");
			if (element == null)
				throw new Exception("No Version Info in VesselWare.xml. File is not valid.");

			// The version is the first attribute of the version element, trimmed; a version
			// element with no attributes makes FirstAttribute null and this line throw
			// NullReferenceException.
			String version = element.FirstAttribute.Value.ToString().Trim();
			if (new VesselWareVersionValidation(version).IsValid)
			{
				VesselWareVersionSqlCreator vesselWareVersion = new VesselWareVersionSqlCreator(sqlFile);
				vesselWareVersion.GenerateSqlForVesselWareVersion(version);
			}
			else
				throw new Exception("The Version in VesselWare.xml file is not valid.");

			IEnumerable<XElement> vesselTypeSpecialIDsEnumerator = xRoot.Elements("vesselTypeSpecialIDs");
			// Special IDs are optional and go before vessel types; each element drops the temp
			// table it creates and ends its batch.
			if (vesselTypeSpecialIDsEnumerator != null && vesselTypeSpecialIDsEnumerator.Count() > 0)
			{
				VesselTypeSpecialIDsSqlCreator vesselTypeSpecialIDs = new VesselTypeSpecialIDsSqlCreator(sqlFile);
				foreach (XElement vesselTypeSpecialIDsElement in vesselTypeSpecialIDsEnumerator)
				{
					vesselTypeSpecialIDs.GenerateSqlForVesselTypeSpecialID(vesselTypeSpecialIDsElement);
				}
			}
            //VesselTypes info
			IEnumerable<XElement> vessels = xRoot.Elements("vesselTypes");
			// Elements never returns null, so the count decides: with no vesselTypes element the
			// method throws.
			if (vessels == null || vessels.Count() == 0)
				throw new Exception("No Vessels Info in VesselWare.xml. File is not valid.");

			// Collects vesselType children of every vesselTypes element in document order, so
			// several vesselTypes blocks are merged into one pass.
			IEnumerable<XElement> vesselTypeEnumerator = vessels.Elements("vesselType");
			VesselTypeSqlCreator vesselTypeSqlCreator = new VesselTypeSqlCreator(sqlFile);
			foreach (XElement vesselTypeElement in vesselTypeEnumerator)
			{
				vesselTypeSqlCreator.GenerateSqlForVesselType(vesselTypeElement);
			}

			//TRAY Info
			IEnumerable<XElement> trays = xRoot.Elements("trays");
			if (trays == null || trays.Count() == 0)
				throw new Exception("No Trays Info in VesselWare.xml. File is not valid.");

            IEnumerable<XElement> trayEnumerator = trays.Elements("tray");          
            TrayTypeSqlCreator trayTypeSqlCreator = new TrayTypeSqlCreator(sqlFile, true);
			foreach (XElement trayElement in trayEnumerator)
			{
				trayTypeSqlCreator.GenerateSqlForTray(trayElement);
			}

			IEnumerable<XElement> trayTypeBuildTypes = xRoot.Elements("TrayTypeBuildType");
			if (trayTypeBuildTypes != null && trayTypeBuildTypes.Count() > 0)
			{
				TrayTypeBuildTypeSqlCreator trayTypeBuildTypeSqlCreator = new TrayTypeBuildTypeSqlCreator(sqlFile);
				trayTypeBuildTypeSqlCreator.GenerateSqlForTrayTypeBuildTypes(trayTypeBuildTypes);
			}

			//Once The Sql File is created, then zip the sql file with signature.
            string privateKeyDirectoryName =
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            string privateKeyFileNamePath = Path.Combine(
                privateKeyDirectoryName, "ZoomPlusPrivateKey.xml");
			String signatureFile = Path.Combine(xmlDirectoryPath, "Signature.txt");
            var signer = new DigitalSignatureHandler(privateKeyFileNamePath);
            // Signs the finished script, so this must follow every section append; the private key
            // is read from the Data folder under the application base directory.
            signer.GenerateDataSignatureFile(sqlFile, signatureFile);

			ZipFile zipFile = new ZipFile();   
			// An empty directory path puts both files at the root of the archive.
			zipFile.AddFile(sqlFile, ""); 
			zipFile.AddFile(signatureFile, ""); 
			String pizFile = Path.Combine(xmlDirectoryPath, "VesselWare.piz"); 
			zipFile.Save(pizFile);

			// The script and signature are removed only once the archive is found on disk;
			// otherwise both files stay.
			if (File.Exists(pizFile))
			{
				File.Delete(sqlFile);
				File.Delete(signatureFile);
			}
		}
	}
}
