using System.IO;
using System;
using System.Reflection;

namespace Solletra.Externals
{
	/// <summary>
	/// Class PathAndAssemblyInitialization
	/// </summary>
	public static class PathAndAssemblyInitialization
	{
		#region static Path

		/// <summary>
		/// Folders already prepended to PATH, in the order they were added. Used only to avoid
		/// adding one twice.
		/// </summary>
		private static string[] _pathDirectories;

		/// <summary>
		/// Chiecks if the the path initialize is already in the Config list
		/// </summary>
		/// <param name="dirName"></param>
		/// <returns></returns>
		private static bool FindPathInitializationConfig(string dirName)
		{
			var result = false;
			if (_pathDirectories != null)
			{
				foreach (var path in _pathDirectories)
				{
					if (path == dirName)
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets the path env at run time
		/// </summary>
		/// <param name="pathDirectory"></param>
		private static void SetPath(string pathDirectory)
		{
			try
			{
				var path = Environment.GetEnvironmentVariable("PATH");
				// Folders are prepended, so the most recently added one is searched first. The
				// change affects only this process's environment.
				path = Path.Combine(GetPathsRootDirectory(), pathDirectory) + ";" + path;
				Environment.SetEnvironmentVariable("PATH", path);
			}
			catch (Exception ex)
			{
				// A failure is only traced; InitializePath still records the folder, so it is not
				// retried.
				SnTrace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Initialize the path variable to add not nessessary x64,x86 Bit File Paths to env !!!
		/// </summary>
		/// <param name="dirName"></param>
		public static void InitializePath(string dirName)
		{
			if (_pathDirectories == null)
			{
				_pathDirectories = new string[1];
				_pathDirectories[0] = dirName;
				SetPath(_pathDirectories[0]);
			}
			else
			{
				//Checks if the path is not existing
				if (!FindPathInitializationConfig(dirName))
				{
					Array.Resize(ref _pathDirectories, _pathDirectories.Length + 1);
					_pathDirectories[_pathDirectories.Length - 1] = dirName;
					SetPath(_pathDirectories[_pathDirectories.Length - 1]);
				}
			}
		}

		#endregion static Path

		/// <summary>
		/// Used to find an assembly as CLR only find assemblies which are in the Root App folder!
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private static Assembly FindAssembly(object sender, ResolveEventArgs args)
		{
			Assembly result = null;

			//sometimes resource of assembly is loaded by framework does not require to initialize every dll dir
			if (new AssemblyName(args.Name).Name.EndsWith(".resources"))
			{
				//resources are language dependent and are in sub folders!
				//nothing to initialize
			}
			else
			{
				string dllName = null;
				foreach (var path in _assemblyDirectories) //Iterate over the existing initialized asseblies and search for them !!!
				{
					var pathDir = Path.Combine(
						GetAssembliesRootDirectory(),
						path);

					dllName = Path.Combine(pathDir,
						string.Format("{0}.dll", new AssemblyName(args.Name).Name));

					if (File.Exists(dllName))
					{
						break;
					}

					dllName = Path.Combine(pathDir,
						string.Format("{0}.exe", new AssemblyName(args.Name).Name));

					if (File.Exists(dllName))
					{
						break;
					}

					dllName = Path.Combine(pathDir,
						string.Format("{0}.dll", new AssemblyName(args.Name).Name));

					if (File.Exists(dllName))
					{
						break;
					}

					dllName = Path.Combine(pathDir,
						string.Format("{0}.exe", new AssemblyName(args.Name).Name));

					if (File.Exists(dllName))
					{
						break;
					}
					dllName = null;
				}
				// When nothing matches, dllName was reset to null on the last pass, so null is
				// returned.
				if (!String.IsNullOrEmpty(dllName))
				{
					result = Assembly.LoadFrom(dllName);
				}
			}
			return result;
		}

		#region static Assembly

		private static string[] _assemblyDirectories;

		/// <summary>
		/// Chiecks if the the path initialize is already in the Config list
		/// </summary>
		/// <param name="dirName"></param>
		/// <returns></returns>
		private static bool FindAssemblyInitializationConfig(string dirName)
		{
			var result = false;
			if (_assemblyDirectories != null)
			{
				foreach (var path in _assemblyDirectories)
				{
					if (path == dirName)
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Initialize the potentially assemblies DIR's for a project to load the assemblies from these directories
		/// </summary>
		/// <param name="dirName"></param>
		public static void InitializeAssembly(string dirName)
		{
			if (_assemblyDirectories == null)
			{
				//Add the eventhandler if assebmly has to be found !!!
				AppDomain.CurrentDomain.AssemblyResolve += FindAssembly;
				_assemblyDirectories = new string[1];
				_assemblyDirectories[0] = dirName;
			}
			else
			{
				//Checks if the path is not existing

				if (!FindAssemblyInitializationConfig(dirName))
				{
					Array.Resize(ref _assemblyDirectories, _assemblyDirectories.Length + 1);
					_assemblyDirectories[_assemblyDirectories.Length - 1] = dirName;
				}
			}
		}

		#endregion static Assembly

		/// <summary>
		/// Initializes BOTH Assemblies and Paths from the given directories
		/// </summary>
		public static void InitializeAssemblyAndPath(string assemblyDirName, string pathDirName)
		{
			InitializeAssembly(assemblyDirName);
			InitializePath(pathDirName);
		}

		#region Private methods 

		/// <summary>
		/// The path of the root folder which contains all path and assemby folder
		/// </summary>
		public static String PathsRootDirectory { get; set; }

		/// <summary>
		/// Path the root folder which contains all path and assembly folder
		/// </summary>
		public static String AssembliesRootDirectory { get; set; }

		/// <summary>
		/// Returns the path PathsRootDirectory if exists else it returns the default path
		/// </summary>
		/// <returns></returns>
		private static string GetPathsRootDirectory()
		{
			// When PathsRootDirectory is set it must be in place before the first InitializePath,
			// because PATH is built immediately.
			return PathsRootDirectory ?? GetDefaultAssembliesAndPathRoot();
		}

		/// <summary>
		/// Returns the default assemblies and path root directory
		/// </summary>
		/// <returns></returns>
		private static string GetDefaultAssembliesAndPathRoot()
		{
			// Default root is a "Dlls" folder next to this assembly's file.
			return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Dlls");
		}

		/// <summary>
		/// Returns the path AssembliesRootDirectory if exists else it returns the default path
		/// </summary>
		/// <returns></returns>
		private static string GetAssembliesRootDirectory()
		{
			// The assemblies root is read on every resolve, so changing it affects later lookups.
			return AssembliesRootDirectory ?? GetDefaultAssembliesAndPathRoot();
		}
		#endregion Private methods

	}
}
