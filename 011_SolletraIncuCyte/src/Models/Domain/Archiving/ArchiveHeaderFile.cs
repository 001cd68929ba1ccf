/*
 * Writes an archive header file named after its folder, whose content is a single empty
 * incuCyteArchiveHeaderFile root element; CreateFromArchiveDir places that file inside the folder.
 */
using Solletra.Xml.Linq;
using System.IO;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving
{
	public class ArchiveHeaderFile: XDocumentProducerBase
	{
		public static string ExtractPathlessArchiveHeaderFileName(string archiveDir)
		{
            // Only the last folder name is used: "C:\Arch\Run1" gives "Run1.icarch".
            return new DirectoryInfo(archiveDir).Name + ".icarch";
		}

		public static ArchiveHeaderFile CreateFromArchiveDir(string archiveDir)
		{
			string headerFileFileName = ExtractPathlessArchiveHeaderFileName(archiveDir);
			return new ArchiveHeaderFile(Path.Combine(archiveDir, headerFileFileName));
		}

		public ArchiveHeaderFile(string aArchiveHeaderFileFullName)
		{
			SnAssert.NotNullOrEmpty(aArchiveHeaderFileFullName);
			FileFullName = aArchiveHeaderFileFullName;
		}

		public string FileFullName
		{
			get;
			private set;
		}

		public override XElement ToXElement()
		{
			// The element has no attributes or children, so the saved file carries only this root
			// tag.
			return new XElement("incuCyteArchiveHeaderFile");
		}

		public void SaveArchiveHeaderFile()
		{
			Save(FileFullName);
		}
	}
}
