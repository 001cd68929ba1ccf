/*
 * Builds readable descriptions of assemblies, such as a file name with a version, from the Windows
 * file version resource and the assembly's own version number. The name-based overloads look up an
 * already loaded assembly and pass it to the Assembly-based methods. GetAssemblyInformation puts
 * the product name of the entry executable in front of those details. Every string-returning
 * method gives null instead of an empty string, so callers need only a null check.
 */
using System;
using System.Reflection;
using System.Diagnostics;

namespace Solletra.Reflections
{
	public static class SnAssembly
	{
		////////////////////////////////////////////////////////////
		// Returns assembly information like 
		// "Trace Manager.exe v1.0.1234.5678"
		// or just the name if no version is available.
		public static string GetAssemblyInformationDetails(Assembly assembly)
		{
			// There are two paths. When the file resource has an OriginalFilename, that name is
			// the label; otherwise the label is the name of the assembly holding this class, not
			// the one passed in. In both paths the version falls back from the assembly version to
			// ProductVersion, then to FileVersion, then to the bare label.
			string information = null;
			FileVersionInfo fileVersionInformation = FileVersionInfo.GetVersionInfo(assembly.Location);
			if (fileVersionInformation != null &&
				! string.IsNullOrEmpty(fileVersionInformation.OriginalFilename))
			{
				if(assembly.GetName().Version.Major > 0 ||
					assembly.GetName().Version.Minor > 0 ||
					assembly.GetName().Version.Build > 0 ||
					assembly.GetName().Version.Revision > 0)
				{
					information = fileVersionInformation.OriginalFilename + " v" + assembly.GetName().Version.ToString();
				}
				else
				if (! string.IsNullOrEmpty(fileVersionInformation.ProductVersion))
				{
					information = fileVersionInformation.OriginalFilename + " v" + fileVersionInformation.ProductVersion;
				}
				else
				if (! string.IsNullOrEmpty(fileVersionInformation.FileVersion))
				{
					information = fileVersionInformation.OriginalFilename + " v" + fileVersionInformation.FileVersion;
				}
				else
				{
					information = fileVersionInformation.OriginalFilename;
				}
			}
			else
			if(assembly.GetName().Version.Major > 0 ||
					assembly.GetName().Version.Minor > 0 ||
					assembly.GetName().Version.Build > 0 ||
					assembly.GetName().Version.Revision > 0)
			{
				information = Assembly.GetExecutingAssembly().GetName().Name + " v" + assembly.GetName().Version.ToString();
			}
			else
			if (fileVersionInformation != null && ! string.IsNullOrEmpty(fileVersionInformation.ProductVersion))
			{
				information = Assembly.GetExecutingAssembly().GetName().Name + " v" + fileVersionInformation.ProductVersion;
			}
			else
			if (fileVersionInformation != null && ! string.IsNullOrEmpty(fileVersionInformation.FileVersion))
			{
				information = Assembly.GetExecutingAssembly().GetName().Name + " v" + fileVersionInformation.FileVersion;
			}
			else
			{
				information = Assembly.GetExecutingAssembly().GetName().Name;
			}
			if(string.IsNullOrEmpty(information))
			{
				information = null;
			}
			return information;
		}
		
		/// <summary>
		/// Example result: "Trace Manager (Trace Manager.exe v1.0.1234.5678)" when both parts
		/// exist. With only one part, that part is returned alone; with neither, the result is
		/// null.
		/// </summary>
		public static string GetAssemblyInformation(Assembly assembly)
		{
			string product = GetCurrentProductName();
			string details = GetAssemblyInformationDetails(assembly);
			if (!string.IsNullOrEmpty(product))
			{
				if (!string.IsNullOrEmpty(details))
				{
					product = product + " (" + details + ")";
				}
			}
			else
			if (! string.IsNullOrEmpty(details))
			{
				product = details;
			}
			if(string.IsNullOrEmpty(product))
			{
				product = null;
			}
			return product;
		}

		public static string GetAssemblyInformationDetails(string name)
		{
			string information = null;
			// Names are compared case-insensitively and the first loaded assembly that matches
			// wins; no match leaves the result null.
			Assembly[] allloaded = AppDomain.CurrentDomain.GetAssemblies();
			foreach ( Assembly assembly in allloaded){
				if(name.ToLower() == assembly.GetName().Name.ToLower())
				{
					information = GetAssemblyInformationDetails(assembly);
					break;
				}
			}
				
			return information;
		}

		public static string GetAssemblyInformation(string name)
		{
			string information = null;
			Assembly[] allloaded = AppDomain.CurrentDomain.GetAssemblies();
			foreach ( Assembly assembly in allloaded){
				if(name.ToLower() == assembly.GetName().Name.ToLower())
				{
					information = GetAssemblyInformation(assembly);
					break;
				}
			}
				
			return information;
		}

		public static string GetCurrentAssemblyInformationDetails()
		{
			// GetCallingAssembly is evaluated here, so it names the assembly of the code that
			// called this method.
			return GetAssemblyInformationDetails(Assembly.GetCallingAssembly());
		}

        public static string GetCurrentAssemblyInformation(bool suppressException = false)
        {
			try
			{
				return GetAssemblyInformation(Assembly.GetCallingAssembly());
			}
			catch(Exception e)
			{
				// With suppression on, the exception is traced and an error text is returned in
				// place of the description. Otherwise it is rethrown with its stack trace intact.
				if(suppressException)
				{
					SnTrace.WriteLine(e);
					return "Error getting CurrentAssemblyInformation: {0}".FormatSafe(e.Message);
				}
				else
				{
					throw;
				}
			}
        }

		/// <summary>
		/// Produces one block per loaded assembly, with a blank line between blocks: name, full
		/// name, path, file version and product version. Every line starts with prefix, and the
		/// detail lines are indented two more spaces.
		/// </summary>
		public static string GetLoadedAssembliesInformation(string prefix = null)
		{
			string moduleinformation = string.Empty;
			if(string.IsNullOrEmpty(prefix))
			{
				prefix = string.Empty;
			}
			Assembly[] allloaded = AppDomain.CurrentDomain.GetAssemblies();
			foreach ( Assembly assembly in allloaded){
				if(! string.IsNullOrEmpty(moduleinformation))
				{
					moduleinformation += Environment.NewLine;
				}
				moduleinformation += string.Format("{0}{1}", prefix, assembly.GetName().Name) + Environment.NewLine;
				moduleinformation += string.Format("{0}  Full Name:       {1}", prefix, assembly.GetName().FullName);
				// The path and version lines are gathered separately and appended only if all of
				// them succeed, so an assembly whose file cannot be read still shows its name and
				// full name.
				string newmoduleinformation = Environment.NewLine;
				try
				{
					newmoduleinformation += string.Format("{0}  Path:            {1}", prefix, assembly.Location) + Environment.NewLine;
					FileVersionInfo fileVersionInformation = FileVersionInfo.GetVersionInfo(assembly.Location);
					newmoduleinformation += string.Format("{0}  File Version:    {1}", prefix, fileVersionInformation.FileVersion) + Environment.NewLine;
					newmoduleinformation += string.Format("{0}  Product Version: {1}", prefix, fileVersionInformation.ProductVersion);
					moduleinformation += newmoduleinformation;
				}
				catch(Exception e)
				{
					SnTrace.WriteLine(e);
				}
			}
			if(string.IsNullOrEmpty(moduleinformation))
			{
				moduleinformation = null;
			}
			return moduleinformation;
		}

		public static string GetCurrentExecutablePath()
		{
			string path = null;
			// GetEntryAssembly can return null and Location can be empty; both cases give null.
			if(Assembly.GetEntryAssembly() != null)
			{
				path = Assembly.GetEntryAssembly().Location;
			}
			if(string.IsNullOrEmpty(path))
			{
				path = null;
			}
			return path;
		}

		public static string GetCurrentProductName()
		{
			string name = null;
			// Falls back from the executable's ProductName to its OriginalFilename, then to the
			// name of the assembly holding this class.
			FileVersionInfo fileVersionInformation = ! string.IsNullOrEmpty(GetCurrentExecutablePath())
				                                     ? FileVersionInfo.GetVersionInfo(GetCurrentExecutablePath())
				                                     : null;
			if (fileVersionInformation != null && !string.IsNullOrEmpty(fileVersionInformation.ProductName))
			{
				name = fileVersionInformation.ProductName;
			}
			else
			if (fileVersionInformation != null && ! string.IsNullOrEmpty(fileVersionInformation.OriginalFilename))
			{
				name = fileVersionInformation.OriginalFilename;
			}
			else
			{
				name = Assembly.GetExecutingAssembly().GetName().Name;
			}
			if(string.IsNullOrEmpty(name))
			{
				name = null;
			}
			return name;
		}
		
		public static Version GetCurrentProductVersion()
		{
			Version version = null;
			// Prefers the entry assembly's version and uses this class's own assembly only when
			// there is no entry assembly.
			if(Assembly.GetEntryAssembly() != null)
			{
				version = Assembly.GetEntryAssembly().GetName().Version;
			}
			else
			if(Assembly.GetExecutingAssembly() != null)
			{
				version = Assembly.GetExecutingAssembly().GetName().Version;
			}
			return version;
		}
		
		public static string GetCurrentAssemblyTitle()
		{
			string title = null;

			// Reads only the first AssemblyTitleAttribute declared directly on the calling
			// assembly; a missing or empty title returns null.
			object[] attributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			if(attributes != null && attributes.Length > 0)
			{
				AssemblyTitleAttribute titleAttrib = (AssemblyTitleAttribute)attributes[0];
				if(! string.IsNullOrEmpty(titleAttrib.Title))
				{
					title = titleAttrib.Title;
				}
			}
			return title;
		}
	}
}
