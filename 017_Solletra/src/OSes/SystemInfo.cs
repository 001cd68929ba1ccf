/*
 * Collects operating system, hardware, storage, graphics, user and process details for a Windows
 * machine and formats them as a plain-text report. Values come from WMI queries run through
 * ManagementObjectSearcher, from Environment, from the Visual Basic ComputerInfo class, and from
 * WinOS helpers. Many of them are cached in private static fields after the first non-empty read.
 * GetSummary writes the sections in a fixed order and wraps each value read in its own try/catch.
 * A failing query then writes a trace entry and prints "?" instead of ending the report. Screen
 * data comes only from a delegate the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Text;
using Microsoft.VisualBasic.Devices;
using Solletra;
using Solletra.OSes.IO;
using Solletra.OSes.Windows;
using Solletra.OSes.Windows.Wmi;
using Solletra.Reflections;

namespace Solletra.OSes
{
	/// <summary>
	/// Every member is static, so cached fields are shared by all callers for the life of the
	/// process.
	/// </summary>
	public static class SystemInfo
	{
		/// <summary>
		/// Created on first use and then reused by the edition, physical memory and installed
		/// memory properties.
		/// </summary>
		private static ComputerInfo _ComputerInfo;
		private static ComputerInfo ComputerInfo
		{
			get
			{
				if (_ComputerInfo == null)
				{
					_ComputerInfo = new ComputerInfo();
				}
				return _ComputerInfo;
			}
		}

		/// <summary>
		/// Shared helper that supplies disk usage for each drive and both administrator checks.
		/// </summary>
		private static WinOS _WinOS;
		private static WinOS WinOS
		{
			get
			{
				if (_WinOS == null)
				{
					_WinOS = new WinOS();
				}
				return _WinOS;
			}
		}

		/// <summary>
		/// Holds the cached baseboard product and serial number that GetCachedStringVal reads and
		/// writes.
		/// </summary>
		private static SystemInfoState _State;
		private static SystemInfoState State
		{
			get
			{
				if (_State == null)
				{
					_State = new SystemInfoState();
				}
				return _State;
			}
		}

		/// <summary>
		/// Builds the full report. getAllScreens is used only for the monitor line, and null makes
		/// that line read "Unable to determine". Each "as of" timestamp is taken from DateTime.Now
		/// when its block is written, so the timestamps within one report can differ slightly.
		/// </summary>
		public static string GetSummary(Func<IEnumerable<IScreen>> getAllScreens)
		{
			StringBuilder result = new StringBuilder();

			// Operating System
			result.AppendLine("Microsoft Windows");
			result.Append("  Edition:                ");
			// The label is appended before the try, so on an exception the line keeps its label,
			// the trace gets the full report, and "?" stands in for the value.
			try { result.Append(WindowsEdition); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Service Pack:           ");
			try { result.Append(WindowsServicePack); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Version:                ");
			try { result.Append(WindowsVersion.ToString()); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Platform:               ");
			try { result.Append(WindowsPlatformID.ToString()); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  System Type:            ");
			try { result.Append(WindowsSystemType); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  MS .NET Versions:       ");
			try { result.Append(WindowsMicrosoftDotNetVersions); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.AppendLine("  Memory:                 as of " + DateTime.Now.ToString());
			// No try block is needed here, because GetWindowsMemory catches each of its six reads
			// itself and substitutes "?".
			result.AppendLine(GetWindowsMemory("    "));
			result.AppendLine();

			// Hardware
			result.AppendLine("Hardware");
			result.Append("  Manufacturer:           ");
			try { result.Append(HardwareManufacturer); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Model:                  ");
			try { result.Append(HardwareModel); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Mainboard Manufacturer: ");
			try { result.Append(HardwareMainboardManufacturer); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Mainboard Model:        ");
			try { result.Append(HardwareMainboardModel); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Processors:             ");
			// A null count prints as an empty value. "?" appears only when reading the property
			// throws.
			try { result.Append(HardwareProcessorCount.HasValue ? HardwareProcessorCount.Value.ToString() : ""); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Processor Model:        ");
			try { result.Append(HardwareProcessorModel); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Processor Type:         ");
			try { result.Append(HardwareProcessorType); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Processor Speed:        ");
			try { result.Append(HardwareProcessorClockSpeed.HasValue ? HardwareProcessorClockSpeed.Value.ToString() : ""); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Cores per Processor:    ");
			try { result.Append(HardwareProcessorCoresCount.HasValue ? HardwareProcessorCoresCount.Value.ToString() : ""); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Total Logical Cores:    ");
			try { result.Append(HardwareProcessorTotalLogicalCoresCount.HasValue ? HardwareProcessorTotalLogicalCoresCount.Value.ToString() : ""); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Hyper-Threading:        ");
			// This prints "Disabled" both when hyper-threading is off and when any of the three
			// counts it depends on is unknown, because the lifted comparison with null yields
			// false.
			try { result.Append(HardwareProcessorHyperThreadingEnabled ? "Enabled" : "Disabled"); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Installed Memory:       ");
			try { result.Append(HardwareInstalledMemory.HasValue ? SnConvert.ToFileSizeString(HardwareInstalledMemory.Value) : ""); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.AppendLine();

			// Storage
			result.AppendLine("Storage");
			// The partition text carries its own fallback, "Disk Partition(s) ?", so it is
			// appended without a try.
			result.AppendLine(GetStorageDiskPartitions("  "));
			result.AppendLine();

			// Graphics
			result.AppendLine("Graphics");
			result.Append("  Display Adapter Model:  ");
			try { result.Append(GraphicsDisplayAdapterModel); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Monitor Resolutions:    ");
			try { result.Append(GetGraphicsMonitorResolutions(getAllScreens)); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.AppendLine();

			// User
			string isAdministrator = UserIsMemberOfAdministrators.HasValue ? (UserIsMemberOfAdministrators.Value ? "Yes" : "No") : "Unknown";
			result.AppendLine("User");
			result.Append("  Name:                   ");
			try { result.Append(UserName); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Domain:                 ");
			try { result.Append(UserDomain); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Is Administrator:       ");
			try { result.Append(isAdministrator); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.AppendLine();

			// Process
			result.AppendLine("Process");
			result.Append("  Type:                   ");
			try { result.Append(ProcessType); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  Run as Administrator:   ");
			try { result.Append(ProcessRunAsAdministrator.ToYesNo()); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.Append("  MS .NET CLR Version:    ");
			try { result.Append(ProcessMicrosoftDotNetClrVersion.ToString()); } catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			result.AppendLine();
			result.AppendLine("  Memory:                 as of " + DateTime.Now.ToString());
			result.AppendLine(GetProcessMemory("    "));
			result.AppendLine("  Loaded Assemblies:      as of " + DateTime.Now.ToString());
			// The assembly listing is given a deeper indent than the other nested blocks and
			// formats its own lines.
			result.AppendLine(GetProcessLoadedAssembliesInformation("       "));
			result.AppendLine("  PATH Variable:          as of " + DateTime.Now.ToString());
			// Append rather than AppendLine, so the report ends right after the last PATH entry
			// without a trailing newline.
			result.Append(GetProcessEnvironmentVariablePath("    "));

			return result.ToString();
		}

		#region Windows OS System Information

		public static string WindowsEdition
		{
			get
			{
				// ComputerInfo.OSFullName is read on every call, and only the ComputerInfo
				// instance itself is cached.
				return ComputerInfo.OSFullName;
			}
		}

		public static string WindowsServicePack
		{
			get
			{
				// Environment reports an empty string here when no service pack is installed.
				return Environment.OSVersion.ServicePack;
			}
		}

		public static Version WindowsVersion
		{
			get
			{
				return Environment.OSVersion.Version;
			}
		}

		public static PlatformID WindowsPlatformID
		{
			get
			{
				return Environment.OSVersion.Platform;
			}
		}

		public static string WindowsSystemType
		{
			get
			{
				return (Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit") + " Operating System";
			}
		}

		private static string _windowsMicrosoftDotNetVersions;
		/// <summary>
		/// Cached only once it holds a non-empty value. If the lookup throws, the field stays null,
		/// null is returned, and the next call tries again.
		/// </summary>
		public static string WindowsMicrosoftDotNetVersions
		{
			get
			{
				if (String.IsNullOrEmpty(_windowsMicrosoftDotNetVersions))
				{
					try
					{
						// Replace removes every lowercase "v" in the list, not only a leading one,
						// so a list such as "v2.0, v4.0" becomes "2.0, 4.0".
						_windowsMicrosoftDotNetVersions = DotNetVersion.AllInstalledVersionsDisplayList.Replace("v", String.Empty);
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _windowsMicrosoftDotNetVersions;
			}
		}

		public static long WindowsFreePhysicalMemory
		{
			get
			{
				// ComputerInfo reports memory as ulong. Convert.ToInt64 would throw
				// OverflowException only for values above long.MaxValue.
				return Convert.ToInt64(ComputerInfo.AvailablePhysicalMemory);
			}
		}

		public static long WindowsTotalPhysicalMemory
		{
			get
			{
				return Convert.ToInt64(ComputerInfo.TotalPhysicalMemory);
			}
		}

		public static long WindowsFreePagedMemory
		{
			get
			{
				// Derived as free virtual minus free physical memory. For example, 12 GiB of free
				// virtual memory and 5 GiB of free physical memory give 7 GiB. The two operands
				// are read at different moments, one by a new WMI query and one from ComputerInfo.
				return WindowsFreeVirtualMemory - WindowsFreePhysicalMemory;
			}
		}

		public static long WindowsTotalPagedMemory
		{
			get
			{
				// Derived the same way from the totals. For example, 24 GiB of total virtual
				// memory and 16 GiB of physical memory give 8 GiB of paged memory.
				return WindowsTotalVirtualMemory - WindowsTotalPhysicalMemory;
			}
		}

		public static long WindowsFreeVirtualMemory
		{
			get
			{
				// Nothing is cached here, so each read runs a new query. WMI gives this value in
				// kilobytes, and multiplying by 1024 turns it into bytes, so 8,388,608 KB becomes
				// 8,589,934,592 bytes. FirstOrDefault yields 0 when the query returns no rows.
				string cmd = "select FreeVirtualMemory from Win32_OperatingSystem";
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(cmd);
				return (from item in searcher.Get().Cast<ManagementBaseObject>()
					   select Convert.ToInt64((ulong)item["FreeVirtualMemory"] * 1024)).FirstOrDefault();
			}
		}

		public static long WindowsTotalVirtualMemory
		{
			get
			{
				// Same query pattern as the free value, with the total size in kilobytes converted
				// to bytes. It returns 0 if WMI returns no row.
				string cmd = "select TotalVirtualMemorySize from Win32_OperatingSystem";
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(cmd);
				return (from item in searcher.Get().Cast<ManagementBaseObject>()
					   select Convert.ToInt64((ulong)item["TotalVirtualMemorySize"] * 1024)).FirstOrDefault();
			}
		}

		/// <summary>
		/// Each of the six values has its own try, so one failure replaces only that half of its
		/// line with "?". A null prefix concatenates as empty. The last line uses Append, and the
		/// caller's AppendLine ends it.
		/// </summary>
		private static string GetWindowsMemory(string prefix = null)
		{
			StringBuilder result = new StringBuilder();

			// Physical Memory
			string physicalMemory1 = "?";
			try { physicalMemory1 = SnConvert.ToFileSizeString(WindowsFreePhysicalMemory); }
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); }
			string physicalMemory2 = "?";
			try { physicalMemory2 = SnConvert.ToFileSizeString(WindowsTotalPhysicalMemory); }
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); }
			result.AppendLine(prefix + "Physical Memory:      " + physicalMemory1 + " Free (" + physicalMemory2 + " Total)");

			// Paged Memory
			string pagedMemory1 = "?";
			try { pagedMemory1 = SnConvert.ToFileSizeString(WindowsFreePagedMemory); }
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); }
			string pagedMemory2 = "?";
			try { pagedMemory2 = SnConvert.ToFileSizeString(WindowsTotalPagedMemory); }
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); }
			result.AppendLine(prefix + "Paged Memory:         " + pagedMemory1 + " Free (" + pagedMemory2 + " Total)");

			// Virtual Memory
			string virtualMemory1 = "?";
			try { virtualMemory1 = SnConvert.ToFileSizeString(WindowsFreeVirtualMemory); }
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); }
			string virtualMemory2 = "?";
			try { virtualMemory2 = SnConvert.ToFileSizeString(WindowsTotalVirtualMemory); }
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); }
			result.Append(prefix + "Virtual Memory:       " + virtualMemory1 + " Free (" + virtualMemory2 + " Total)");

			return result.ToString();
		}

		#endregion

		#region Hardware Information

		/// <summary>
		/// Cached once non-empty. If WMI returns several rows, the last row's value wins. A null
		/// property makes ToString throw, which is caught and traced, and the field then stays
		/// empty so the next call queries again.
		/// </summary>
		private static string _HardwareManufacturer;
		public static string HardwareManufacturer
		{
			get
			{
				if (String.IsNullOrEmpty(_HardwareManufacturer))
				{
					try
					{
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select Manufacturer from Win32_ComputerSystem");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							_HardwareManufacturer = obj["Manufacturer"].ToString();
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareManufacturer;
			}
		}

		private static string _HardwareModel;
		/// <summary>
		/// Same caching and last-row-wins pattern as the manufacturer, reading Model from
		/// Win32_ComputerSystem.
		/// </summary>
		public static string HardwareModel
		{
			get
			{
				if (String.IsNullOrEmpty(_HardwareModel))
				{
					try
					{
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select Model from Win32_ComputerSystem");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							_HardwareModel = obj["Model"].ToString();
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareModel;
			}
		}

		private static string _HardwareMainboardManufacturer;
		public static string HardwareMainboardManufacturer
		{
			get
			{
				if (String.IsNullOrEmpty(_HardwareMainboardManufacturer))
				{
					try
					{
						// Reads from Win32_BaseBoard, the mainboard, rather than
						// Win32_ComputerSystem, which the system manufacturer uses.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select Manufacturer from Win32_BaseBoard");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							_HardwareMainboardManufacturer = obj["Manufacturer"].ToString();
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareMainboardManufacturer;
			}
		}

		/// <summary>
		/// Unlike the neighbouring properties, this one and the serial number cache through
		/// SystemInfoState via GetCachedStringVal rather than in a private field.
		/// </summary>
		public static string HardwareMainboardProduct
		{
			get
			{
				return GetCachedStringVal(WmiBaseBoardReader.ReadProduct, State.GetBaseBoardProduct, State.SetBaseBoardProduct);
			}
		}

		public static string HardwareMainboardSerialNumber
		{
			get
			{
				return GetCachedStringVal(WmiBaseBoardReader.ReadSerialNumber, State.GetBaseBoardSerialNumber, State.SetBaseBoardSerialNumber);
			}
		}

		private static string _HardwareMainboardModel;
		public static string HardwareMainboardModel
		{
			get
			{
				if (String.IsNullOrEmpty(_HardwareMainboardModel))
				{
					try
					{
						// Name, Product and Version are joined with single spaces. For example,
						// "Base Board", "X1" and "1.0" give "Base Board X1 1.0". If any of the
						// three is null, ToString throws, and the field is left unset.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select Name, Product, Version from Win32_BaseBoard");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							_HardwareMainboardModel = String.Format("{0} {1} {2}", obj["Name"].ToString(), obj["Product"].ToString(), obj["Version"].ToString());
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareMainboardModel;
			}
		}

		private static UInt16? _HardwareProcessorCount;
		/// <summary>
		/// Null means not yet read. A row that fails to parse leaves the field null, so the query
		/// is retried on the next access.
		/// </summary>
		public static UInt16? HardwareProcessorCount
		{
			get
			{
				if (_HardwareProcessorCount == null)
				{
					try
					{
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select NumberOfProcessors from Win32_ComputerSystem");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							UInt16 tmpVal = 0;
							if (UInt16.TryParse(obj["NumberOfProcessors"].ToString(), out tmpVal))
							{
								_HardwareProcessorCount = tmpVal;
							}
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareProcessorCount;
			}
		}

		private static string _HardwareProcessorModel;
		public static string HardwareProcessorModel
		{
			get
			{
				if (String.IsNullOrEmpty(_HardwareProcessorModel))
				{
					try
					{
						// Only the last processor row's Name is kept, so a machine with mixed
						// processors reports just one model.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select Name from Win32_Processor");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							_HardwareProcessorModel = obj["Name"].ToString();
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareProcessorModel;
			}
		}

		private static string _HardwareProcessorType;
		public static string HardwareProcessorType
		{
			get
			{
				if (String.IsNullOrEmpty(_HardwareProcessorType))
				{
					try
					{
						// AddressWidth 32 or 64 maps to a fixed label, and any other parsed width
						// gives "Unknown Processor". If parsing fails, the field stays empty and
						// the next call queries again.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select AddressWidth from Win32_Processor");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							UInt16 tmpVal = 0;
							if (UInt16.TryParse(obj["AddressWidth"].ToString(), out tmpVal))
							{
								switch (tmpVal)
								{
									case 32:
										{
											_HardwareProcessorType = "32-bit Processor";
											break;
										}
									case 64:
										{
											_HardwareProcessorType = "64-bit Processor";
											break;
										}
									default:
										{
											_HardwareProcessorType = "Unknown Processor";
											break;
										}
								}
							}
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareProcessorType;
			}
		}

		private static UInt16? _HardwareProcessorClockSpeed;
		public static UInt16? HardwareProcessorClockSpeed
		{
			get
			{
				if (_HardwareProcessorClockSpeed == null)
				{
					try
					{
						// WMI reports CurrentClockSpeed in MHz. The first successful reading is
						// cached, so later changes in the current speed are not reflected.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select CurrentClockSpeed from Win32_Processor");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							UInt16 tmpVal = 0;
							if (UInt16.TryParse(obj["CurrentClockSpeed"].ToString(), out tmpVal))
							{
								_HardwareProcessorClockSpeed = tmpVal;
							}
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareProcessorClockSpeed;
			}
		}

		private static UInt16? _HardwareProcessorCoresCount;
		public static UInt16? HardwareProcessorCoresCount
		{
			get
			{
				if (_HardwareProcessorCoresCount == null)
				{
					try
					{
						// NumberOfCores belongs to each Win32_Processor row, and the last row
						// wins. On several sockets this is the core count of the last processor
						// listed, which GetSummary shows as "Cores per Processor".
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select NumberOfCores from Win32_Processor");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							UInt16 tmpVal = 0;
							if (UInt16.TryParse(obj["NumberOfCores"].ToString(), out tmpVal))
							{
								_HardwareProcessorCoresCount = tmpVal;
							}
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareProcessorCoresCount;
			}
		}

		private static UInt16? _HardwareProcessorsTotalLogicalCoresCount;
		public static UInt16? HardwareProcessorTotalLogicalCoresCount
		{
			get
			{
				if (_HardwareProcessorsTotalLogicalCoresCount == null)
				{
					try
					{
						// Unlike the core count, this comes from Win32_ComputerSystem and so
						// counts logical processors across the whole machine.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select NumberOfLogicalProcessors from Win32_ComputerSystem");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							UInt16 tmpVal = 0;
							if (UInt16.TryParse(obj["NumberOfLogicalProcessors"].ToString(), out tmpVal))
							{
								_HardwareProcessorsTotalLogicalCoresCount = tmpVal;
							}
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _HardwareProcessorsTotalLogicalCoresCount;
			}
		}

		public static bool HardwareProcessorHyperThreadingEnabled
		{
			get
			{
				// Compares logical processors with sockets times cores. For example, 1 socket with
				// 4 cores and 8 logical processors gives 8 > 4, so the result is true. A null in
				// any count makes the product or the comparison null, which yields false.
				int? l = HardwareProcessorTotalLogicalCoresCount;
				int? P = HardwareProcessorCount;
				int? C = HardwareProcessorCoresCount;
				int? result = P * C;
				return l > result;
			}
		}

		public static ulong? HardwareInstalledMemory
		{
			get
			{
				// The ulong from ComputerInfo converts implicitly to ulong?, so this property is
				// never null here.
				return ComputerInfo.TotalPhysicalMemory;
			}
		}

		private static List<DiskUsage> _StorageDiskPartitions;
		public static List<DiskUsage> StorageDiskPartitions
		{
			get
			{
				// Not a cache: the field is replaced on every access, so each read builds a new
				// list from a new WMI query.
				if (_StorageDiskPartitions != null)
				{
					_StorageDiskPartitions = null;
				}
				_StorageDiskPartitions = new List<DiskUsage>();
				try
				{
					// MediaType 12 in Win32_LogicalDisk selects fixed hard disk media, so
					// removable and network drives are left out.
					ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select DeviceID from Win32_LogicalDisk where MediaType = 12");
					foreach (ManagementObject obj in mgmtSearcher.Get())
					{
						// A drive whose usage lookup throws is traced and skipped, and the
						// remaining drives are still added.
						try
						{
							_StorageDiskPartitions.Add(WinOS.GetDiskUsage(obj["DeviceID"].ToString()));
						}
						catch (Exception err)
						{
							SnTrace.WriteLine(err);
						}
					}
				}
				catch (Exception err)
				{
					SnTrace.WriteLine(err);
				}
				return _StorageDiskPartitions;
			}
		}

		/// <summary>
		/// Lines are separated by newlines with none at the end, and the result is an empty string
		/// when no fixed disks are found. Any exception discards the partial text and returns "Disk
		/// Partition(s) ?".
		/// </summary>
		public static string GetStorageDiskPartitions(string prefix = null)
		{
			string result = String.Empty;
			try
			{
				foreach (DiskUsage du in StorageDiskPartitions)
				{
					if (!String.IsNullOrEmpty(result)) { result += Environment.NewLine; }
					result += prefix + "Disk Partition (" + du.Drive + "):    " + SnConvert.ToFileSizeString(du.FreeBytes) + " Free (" + SnConvert.ToFileSizeString(du.TotalBytes) + " Total) as of " + du.Timestamp.ToString();
				}
			}
			catch (Exception err)
			{
				SnTrace.WriteLine(err);
				result = "Disk Partition(s) ?";
			}
			return result;
		}

		private static string _GraphicsDisplayAdapterModel;
		public static string GraphicsDisplayAdapterModel
		{
			get
			{
				if (String.IsNullOrEmpty(_GraphicsDisplayAdapterModel))
				{
					try
					{
						// As with the processor model, only the last video controller row is kept.
						ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher("select Name from Win32_VideoController");
						foreach (ManagementObject obj in mgmtSearcher.Get())
						{
							_GraphicsDisplayAdapterModel = obj["Name"].ToString();
						}
					}
					catch (Exception err)
					{
						SnTrace.WriteLine(err);
					}
				}
				return _GraphicsDisplayAdapterModel;
			}
		}

		private static string _GraphicsMonitorResolutions;
		/// <summary>
		/// The result is cached only when it is non-empty. The primary screen is placed first
		/// whatever its position in the sequence, and the others follow, each preceded by ", ". For
		/// example, a primary screen of 1920x1080 and a second of 1280x1024 give "1920x1080
		/// (Primary), 1280x1024".
		/// </summary>
		public static string GetGraphicsMonitorResolutions(Func<IEnumerable<IScreen>> getAllScreens)
		{
			if (String.IsNullOrEmpty(_GraphicsMonitorResolutions))
			{
				if (getAllScreens != null)
				{
					IEnumerable<IScreen> screens = getAllScreens();
					string result = "";
					string resultBckup = "";
					foreach (IScreen screen in screens)
					{
						if (screen.Primary)
						{
							result = "{0}x{1} (Primary)".FormatSafe(screen.Bounds.Width.ToString(), screen.Bounds.Height.ToString());
						}
						else
						{
							resultBckup += ", {0}x{1}".FormatSafe(screen.Bounds.Width.ToString(), screen.Bounds.Height.ToString());
						}
					}
					_GraphicsMonitorResolutions = result + resultBckup;
				}
				else
				{
					// This returns early without caching, so a later call that passes a delegate
					// can still compute and cache the real value.
					return "Unable to determine";
				}
			}
			return _GraphicsMonitorResolutions;
		}

		#endregion

		#region User Information

		public static string UserName
		{
			get
			{
				return Environment.UserName;
			}
		}

		public static string UserDomain
		{
			get
			{
				return Environment.UserDomainName;
			}
		}

		public static bool? UserIsMemberOfAdministrators
		{
			get
			{
				// Passes WinOS's nullable answer through unchanged. GetSummary turns null into
				// "Unknown".
				return WinOS.IsMemberOfAdministrators();
			}
		}

		#endregion

		#region Process Information

		public static string ProcessType
		{
			get
			{
				// Describes this process's bitness, which can differ from WindowsSystemType when a
				// 32-bit process runs on 64-bit Windows.
				return (Environment.Is64BitProcess ? "64-bit" : "32-bit") + " Process";
			}
		}

		public static bool ProcessRunAsAdministrator
		{
			get
			{
				return WinOS.RunsAsAdministrator();
			}
		}

		public static Version ProcessMicrosoftDotNetClrVersion
		{
			get
			{
				return Environment.Version;
			}
		}

		/// <summary>
		/// The indentation is written into the labels. Each metric has its own try, while the outer
		/// catch covers a failure of GetCurrentProcess itself. The final value is appended without
		/// a newline.
		/// </summary>
		public static string GetProcessMemory(string prefix = null)
		{
			StringBuilder result = new StringBuilder();
			try
			{
				Process proc = Process.GetCurrentProcess();
				result.AppendLine("    Physical Memory:");
				result.Append("      System Memory Size: ");
				try { result.Append(SnConvert.ToFileSizeString(proc.NonpagedSystemMemorySize64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.Append("      Working Set:        ");
				try { result.Append(SnConvert.ToFileSizeString(proc.WorkingSet64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.Append("      Peak Working Set:   ");
				try { result.Append(SnConvert.ToFileSizeString(proc.PeakWorkingSet64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.AppendLine("    Paged Memory:");
				result.Append("      System Memory Size: ");
				try { result.Append(SnConvert.ToFileSizeString(proc.PagedSystemMemorySize64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.Append("      Memory Size:        ");
				try { result.Append(SnConvert.ToFileSizeString(proc.PagedMemorySize64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.Append("      Peak Memory Size:   ");
				try { result.Append(SnConvert.ToFileSizeString(proc.PeakPagedMemorySize64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.AppendLine("    Virtual Memory:");
				result.Append("      Memory Size:        ");
				try { result.Append(SnConvert.ToFileSizeString(proc.VirtualMemorySize64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
				result.AppendLine();
				result.Append("      Peak Memory Size:   ");
				try { result.Append(SnConvert.ToFileSizeString(proc.PeakVirtualMemorySize64)); }
				catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.Append("?"); }
			}
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); result.AppendLine("Failed to get the current process"); }
			return result.ToString();
		}

		public static string GetProcessLoadedAssembliesInformation(string prefix = null)
		{
			try
			{
				// Any exception from the listing becomes a fixed message, so the summary always
				// gets text.
				return SnAssembly.GetLoadedAssembliesInformation(prefix);
			}
			catch (Exception ex) { SnTrace.WriteLine(ex.GetFullReport()); return "Unable to report on loaded assemblies."; }
		}

		public static string GetProcessEnvironmentVariablePath(string prefix = null)
		{
			string result = String.Empty;
			try
			{
				// Entries are split on ';'. An empty entry, such as one after a trailing ';',
				// produces a line holding only the prefix. If PATH is unset,
				// GetEnvironmentVariable returns null and Split throws, and the catch then returns
				// an empty string.
				string[] pathArr = Environment.GetEnvironmentVariable("PATH").Split(';');
				foreach (string thePath in pathArr)
				{
					if (!String.IsNullOrEmpty(result))
						result += Environment.NewLine;
					result += String.Format("{0}{1}", prefix, thePath);
				}
			}
			catch (Exception err)
			{
				SnTrace.WriteLine(err);
				result = String.Empty;
			}
			return result;
		}

		/// <summary>
		/// The cache getter is consulted first, and readVal runs only when it yields null or empty.
		/// The value read is stored even if it is empty, so an empty reading is retried on the next
		/// call. If the read or the store throws, the cached null or empty value is returned.
		/// </summary>
		private static string GetCachedStringVal(Func<string> readVal, Func<string> getFromCache, Action<string> setToCache)
		{
			string result = getFromCache();
			if (String.IsNullOrEmpty(result))
			{
				try
				{
					result = readVal();
					setToCache(result);
				}
				catch (Exception err)
				{
					SnTrace.WriteLine(err);
				}
			}
			return result;
		}

		#endregion
	}
}
