/*
 * Loads license descriptions from XML .snlic files in a folder, and optionally its subfolders,
 * into LicenseInfo objects, each with optional LicenseFile entries pointing at texts beside the
 * .snlic file. Each file is parsed on its own, so one bad file does not stop the rest. When
 * SnDev.IsDebug holds, failures become visible placeholder entries instead of being dropped.
 * Subfolder results are merged and the whole list is sorted by display text, optionally with
 * Solletra entries first.
 */
using System;
using System.Collections.Generic;

namespace Solletra.Externals
{
    public class LicenseInfo
    {
        /// <summary>
        /// Returns null, not an empty list, when nothing is found. Folder enumeration has no try,
        /// so a missing or unreadable folder throws to the caller.
        /// </summary>
        public static List<LicenseInfo> LoadLicenseInfos(string folder, bool subFolders = true, bool sortSolletraFirst = false)
        {
            #region Initial checks

			List<LicenseInfo> licenseInfos = null;

			#endregion // Initial checks

			#region Iterate on (*.snlic) files

			// Matches only this folder's own files; deeper levels come from the recursive calls
			// below.
			foreach (string licenseFile in System.IO.Directory.EnumerateFiles(folder, "*.snlic"))
			{
				LicenseInfo licenseInfo = null;
				// A per-file try, so a malformed document is skipped or replaced by a placeholder
				// without ending the loop.
				try
				{
					licenseInfo = new LicenseInfo();

					System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
					xmlDoc.Load(licenseFile);

					System.Xml.XmlNode node = null;

					// Takes the first Name element at any depth; its value is used only when its
					// last child is a text node, trimmed, so an empty element leaves Name null.
					node = xmlDoc.SelectSingleNode("descendant::Name");
					if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
					{
						licenseInfo.Name = node.LastChild.InnerText.Trim();
					}

					node = xmlDoc.SelectSingleNode("descendant::Version");
					if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
					{
						licenseInfo.Version = node.LastChild.InnerText.Trim();
					}

					node = xmlDoc.SelectSingleNode("descendant::WebPage");
					if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
					{
						licenseInfo.WebPage = node.LastChild.InnerText.Trim();
					}

					node = xmlDoc.SelectSingleNode("descendant::Comment");
					if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
					{
						licenseInfo.Comment = node.LastChild.InnerText.Trim();
					}

					node = xmlDoc.SelectSingleNode("descendant::FreeLicense");
					if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
					{
						// Only the text "true", in any case, counts; "1", "yes" or an absent
						// element leave FreeLicense false.
						licenseInfo.FreeLicense = (node.LastChild.InnerText.Trim().ToLower() == "true");
					}

					System.Xml.XmlNode numbersNode = xmlDoc.SelectSingleNode("descendant::LicenseFiles");
					if (numbersNode != null && numbersNode.HasChildNodes && numbersNode.ChildNodes.Count > 0)
					{
						// Each child of the first LicenseFiles element is one license text; a
						// failure in one child is caught below and keeps the others.
						foreach (System.Xml.XmlNode childNode in numbersNode.ChildNodes)
						{
							LicenseFile licenseFile_ = null;
							try
							{
								string description = null;
								bool acceptanceNeeded = false;
								string relativePath = null;
								string absolutePath = null;

								node = childNode.SelectSingleNode("descendant::Description");
								if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
								{
									description = node.LastChild.InnerText.Trim();
								}

								node = childNode.SelectSingleNode("descendant::AcceptanceNeeded");
								if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
								{
									acceptanceNeeded = (node.LastChild.InnerText.Trim().ToLower() == "true");
								}

								node = childNode.SelectSingleNode("descendant::RelativePath");
								if (node != null && node.HasChildNodes && node.LastChild.NodeType == System.Xml.XmlNodeType.Text)
								{
									relativePath = node.LastChild.InnerText.Trim();
								}

								if (!string.IsNullOrEmpty(relativePath))
								{
									// Resolved against the directory holding the .snlic file, not
									// the working directory; a rooted RelativePath comes back
									// unchanged from Path.Combine. A path to a missing file is
									// cleared.
									absolutePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(licenseFile)), relativePath);
									if (!System.IO.File.Exists(absolutePath)) { absolutePath = null; }
								}

								// Without an existing file the entry is dropped, unless
								// SnDev.IsDebug is set, in which case it is kept with an error
								// description.
								if (!string.IsNullOrEmpty(absolutePath))
								{
									licenseFile_ = new LicenseFile(description, acceptanceNeeded, relativePath, absolutePath);
								}
								else
								{
									if (SnDev.IsDebug)
									{
										licenseFile_ = new LicenseFile("ERROR - License file was not found!", acceptanceNeeded, relativePath, absolutePath);
									}
								}
							}
							catch (Exception exc)
							{
								SnTrace.WriteLine(exc);
								if (SnDev.IsDebug)
								{
									licenseFile_ = new LicenseFile("EXCEPTION - " + exc.ToString(), false, null, null);
								}
							}
							if (licenseFile_ != null)
							{
								// LicenseFiles stays null, not empty, when no entry survives.
								if (licenseInfo.LicenseFiles == null) { licenseInfo.LicenseFiles = new List<LicenseFile>(); }
								licenseInfo.LicenseFiles.Add(licenseFile_);
							}
						}
					}

					// Reached only when the whole file parsed without an exception.
					licenseInfo.AbsolutePath = licenseFile;
				}
				catch (Exception exc)
				{
					SnTrace.WriteLine(exc);
					// The partly filled object is discarded; with SnDev.IsDebug an EXCEPTION entry
					// holding the exception text and file path replaces it.
					licenseInfo = null;
					if (SnDev.IsDebug)
					{
						licenseInfo = new LicenseInfo() { Name = "EXCEPTION", Comment = exc.ToString(), AbsolutePath = licenseFile };
					}
				}

				if (licenseInfo != null)
				{
					if (licenseInfos == null) { licenseInfos = new List<LicenseInfo>(); }
					licenseInfos.Add(licenseInfo);
				}
			}

			#endregion // Iterate on (*.snlic) files

			#region Subfolders

			if (subFolders)
			{
				foreach (string subFolder in System.IO.Directory.EnumerateDirectories(folder))
				{
					// Subfolder results are always sorted by name only. The Solletra-first order
					// is applied once, at the top level, over the merged list.
					List<LicenseInfo> subFolderLicenseInfos_ = LoadLicenseInfos(subFolder, subFolders, false);
					if (subFolderLicenseInfos_ != null)
					{
						// The first non-null subfolder list becomes the result list itself; later
						// ones are appended to it.
						if (licenseInfos == null) { licenseInfos = subFolderLicenseInfos_; }
						else { licenseInfos.AddRange(subFolderLicenseInfos_); }
					}
				}
			}

			#endregion // Subfolders

			#region Sort

			// Each recursion level sorts its own list and the top level sorts the merged list
			// again, so only the final sort decides the returned order.
			if (licenseInfos != null)
			{
				if (sortSolletraFirst)
				{
					licenseInfos.Sort(CompareLicenseInfo);
				}
				else
				{
					// Orders by ToString using culture-aware string.CompareTo, so "Foo 2.0" comes
					// before "zlib 1.2".
					licenseInfos.Sort((x, y) => x.ToString().CompareTo(y.ToString()));
				}
			}

			#endregion // Sort

			return licenseInfos;
        }

        /// <summary>
        /// Null entries sort first. Otherwise entries whose display text starts with "solletra"
        /// (any case) come before all others, and within each group entries are ordered by display
        /// text.
        /// </summary>
        private static int CompareLicenseInfo(LicenseInfo x, LicenseInfo y)
        {
            if (x == null) { if (y == null) { return 0; } else { return -1; } }
            if (y == null) { return 1; }

            // Solletra goes first
            if (x.ToString().ToLower().StartsWith("solletra") && !y.ToString().ToLower().StartsWith("solletra")) { return -1; }
            if (!x.ToString().ToLower().StartsWith("solletra") && y.ToString().ToLower().StartsWith("solletra")) { return 1; }

            // Reached when both or neither start with solletra; for example, "Solletra 3" precedes
            // "Solletra Core", since digits sort before letters.
            return x.ToString().CompareTo(y.ToString());
        }

		public string Name { get; private set; }
		public string Version { get; private set; }
		public string WebPage { get; private set; }
		public string Comment { get; private set; }
		public bool FreeLicense { get; private set; }
        public List<LicenseFile> LicenseFiles { get; private set; }
		public string AbsolutePath { get; private set; }

        public LicenseInfo()
        {
			this.Name = null;
			this.Version = null;
			this.WebPage = null;
			this.Comment = null;
			this.FreeLicense = false;
			this.LicenseFiles = null;
			this.AbsolutePath = null;
        }

		public override string ToString()
		{
			// Joins Name and Version with one space, or gives Name alone when Version is null or
			// empty: "zlib" and "1.2" give "zlib 1.2". A null Name concatenates as empty, so a
			// Version-only entry yields " 1.2".
			return (this.Name + (!string.IsNullOrEmpty(this.Version) ? ' ' + this.Version : string.Empty));
		}

        /// <summary>
        /// One license text referenced from a .snlic file; AbsolutePath is null when the loader
        /// could not find the file.
        /// </summary>
        public class LicenseFile
        {
            public string Description { get; private set; }
            public bool AcceptanceNeeded { get; private set; }
            public string RelativePath { get; private set; }
            public string AbsolutePath { get; private set; }

            public LicenseFile()
            {
                this.Description = null;
                this.AcceptanceNeeded = false;
                this.RelativePath = null;
                this.AbsolutePath = null;
            }

            public LicenseFile(string description, bool acceptanceNeeded, string relativePath, string absolutePath) : this()
            {
                this.Description = description;
                this.AcceptanceNeeded = acceptanceNeeded;
                this.RelativePath = relativePath;
                this.AbsolutePath = absolutePath;
            }

            public override string ToString()
            {
                // May return null, since Description stays null when its element was absent.
                return ((Description));
            }
        }

		/// <summary>
		/// Values start at 1, so default(Alignment), which is 0, matches no named member.
		/// </summary>
		public enum Alignment
        {
			Left = 1,
			Center = 2
        }
	}
}
