/*
 * Finds entries under the local machine's Classes Interface and CLSID trees whose TypeLib
 * reference matches no registered type library. Scan first snapshots subkey names from several
 * registry locations into static lists. It then runs two passes that compare each TypeLib default
 * value against those snapshots and pass mismatches to StoreInvalidKey. The lists are shared by
 * every instance, so the loads must finish before the passes for the lookups to reflect the
 * current registry.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace RegScanner
{
	internal class InvalidTypeLib : RegScannerBase
	{
		/// <summary>
		/// Static snapshots of subkey names. Each one is cleared and refilled by its Load method,
		/// so a later Scan replaces the previous contents instead of appending to them.
		/// </summary>
		private static List<string> m_lstRootTypeLib = new List<string>();
		private static List<string> m_lstRootClsId = new List<string>();
		private static List<string> m_lstRootInterface = new List<string>();
		private static List<string> m_lstRootProgId = new List<string>();
		private static List<string> m_lstLocalMachineTypeLib = new List<string>();
		private static List<string> m_lstCurrentUserTypeLib = new List<string>();

		private void LoadRootTypeLib()
		{
			// Clearing first keeps a repeated Scan from adding duplicate names to the shared list.
			// If the key can't be opened, the list stays empty and every lookup against it misses.
			m_lstRootTypeLib.Clear();

			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "TypeLib");

			if (rkey == null)
			{
				return;
			}

			string[] lst = rkey.GetSubKeyNames();

			foreach (string sKey in lst)
			{
				m_lstRootTypeLib.Add(sKey);
			}
		}

		private void LoadRootInterface()
		{
			m_lstRootInterface.Clear();

			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "Interface");

			if (rkey == null)
			{
				return;
			}

			string[] lst = rkey.GetSubKeyNames();

			foreach (string sKey in lst)
			{
				m_lstRootInterface.Add(sKey);
			}
		}

		private void LoadRootClsId()
		{
			m_lstRootClsId.Clear();

			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "CLSID");

			if (rkey == null)
			{
				return;
			}

			string[] lst = rkey.GetSubKeyNames();

			foreach (string sKey in lst)
			{
				m_lstRootClsId.Add(sKey);
			}
		}

		private void LoadRootProgId()
		{
			m_lstRootProgId.Clear();

			// An empty path opens the ClassesRoot key itself, so this collects every top-level
			// name under it.
			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.ClassesRoot, "");

			if (rkey == null)
			{
				return;
			}

			string[] lst = rkey.GetSubKeyNames();

			foreach (string sKey in lst)
			{
				m_lstRootProgId.Add(sKey);
			}
		}

		private void LoadLocalMachineTypeLib()
		{
			m_lstLocalMachineTypeLib.Clear();

			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine,
				@"SOFTWARE\Classes\TypeLib");

			if (rkey == null)
			{
				return;
			}

			string[] lst = rkey.GetSubKeyNames();

			foreach (string sKey in lst)
			{
				m_lstLocalMachineTypeLib.Add(sKey);
			}
		}

		private void LoadCurrentUserTypeLib()
		{
			m_lstCurrentUserTypeLib.Clear();

			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.CurrentUser,
				@"Software\Classes\TypeLib");

			if (rkey == null)
			{
				return;
			}

			string[] lst = rkey.GetSubKeyNames();

			foreach (string sKey in lst)
			{
				m_lstCurrentUserTypeLib.Add(sKey);
			}
		}
		
		public void Scan()
		{
			// The two scan passes only read these lists, so all of them must be filled before
			// either pass runs.
			LoadRootTypeLib();
			LoadRootInterface();
			LoadRootClsId();
			LoadRootProgId();
			LoadLocalMachineTypeLib();
			LoadCurrentUserTypeLib();
			// Two progress units, with Step called once before each scan pass.
			m_Total = 2;
			Step(m_Total);
			ScanInvalidRootInterface();
			Step(m_Total);
			ScanInvalidClsId();
		}

		/// <summary>
		/// 扫描根目录下无效的 Interface
		/// </summary>
		private void ScanInvalidRootInterface()
		{
			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine,
				@"SOFTWARE\Classes\Interface");

			if (rkey == null)
			{
				return;
			}

			string[] lstInterfaceName = rkey.GetSubKeyNames();

			foreach (string sInterfaceName in lstInterfaceName)
			{
				RegistryKey rkeyInterface = rkey.OpenSubKey(sInterfaceName);
				string[] lstVal = rkeyInterface.GetSubKeyNames();

				foreach (string sVal in lstVal)
				{
					// Every subkey visited is reported as the current path, not only the TypeLib
					// ones.
					UpdateScannerPath(rkeyInterface.Name + @"\" + sVal);

					// This is an exact, case-sensitive match, so a subkey spelled with different
					// casing is not checked.
					if (sVal == "TypeLib")
					{
						string[] szValue = rkeyInterface.OpenSubKey(sVal).GetValueNames();

						// A TypeLib key with no values at all is stored as invalid outright in the
						// else branch.
						if (szValue.Length != 0)
						{
							// The default value is read with a fixed fallback GUID string, which
							// is used when no default is set.
							string sSubKey = rkeyInterface.OpenSubKey(sVal).GetValue(
								"", @"{00020424-0000-0000-C000-000000000046}").ToString();

							// List Contains compares ordinally and case-sensitively. For example,
							// a default value of {ABC} is reported only if neither the ClassesRoot
							// nor the local-machine TypeLib snapshot holds exactly {ABC}.
							if (sSubKey != null && (!m_lstRootTypeLib.Contains(sSubKey)
								&& !m_lstLocalMachineTypeLib.Contains(sSubKey)))
							{
								StoreInvalidKey("ScanInvalidRootInterface",
									rkeyInterface.Name + @"\" + sVal );
							}
						}
						else
						{
							StoreInvalidKey("ScanInvalidRootInterface",
									rkeyInterface.Name + @"\" + sVal);
						}

					}
				}
			}
		}

		/// <summary>
		/// 扫描根目录下无效的 ClsId
		/// </summary>
		private void ScanInvalidClsId()
		{
			RegistryKey rkey = OperateReg.OpenSubKey(OperateReg.RegType.LocalMachine,
				@"SOFTWARE\Classes\CLSID");

			if (rkey == null)
			{
				return;
			}

			string[] lstClsIdName = rkey.GetSubKeyNames();

			foreach (string sClsIdName in lstClsIdName)
			{
				// The combined path opens the CLSID's Typelib child in one call. A CLSID without
				// one returns null and is skipped.
				RegistryKey rkeyCLSID = rkey.OpenSubKey(sClsIdName + @"\Typelib");

				if (rkeyCLSID != null)
				{
					UpdateScannerPath(rkeyCLSID.Name);
					string sSubKey = rkeyCLSID.GetValue("",
						"{00020424-0000-0000-C000-000000000046}").ToString();

					// Unlike the interface pass, a match in the ClassesRoot Interface snapshot
					// also counts here. A value found in any of the three lists is not stored.
					if (sSubKey != null && (!m_lstRootTypeLib.Contains(sSubKey)
						&& !m_lstRootInterface.Contains(sSubKey) && !m_lstLocalMachineTypeLib.Contains(sSubKey)))
					{
						StoreInvalidKey("ScanInvalidClsId", rkeyCLSID.Name );
					}
				}
			}
		}
	}
}
