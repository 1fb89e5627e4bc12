using System;
using System.Collections.Generic;
using System.IO;
using OpenNETCF.ToolHelp;

namespace OpenNETCF.ToolHelp
{
	/// <summary>
	/// Instances are created only by GetModules, since the constructor is private.
	/// </summary>
	public class ModuleEntry
	{
		MODULEENTRY32 m_me;

		private ModuleEntry(MODULEENTRY32 me)
		{
			m_me = me;
		}

		/// <summary>
		/// Equivalent of MODULEENTRY32.szModule. Use .Path for the whole path
		/// </summary>
		public string Name
		{
			get { return m_me.szModule; }
		}

		/// <summary>
		/// Equivalent of MODULEENTRY32.szExePath. Use .Name for just the module name
		/// </summary>
		public string Path
		{
			get { return m_me.szExePath; }
		}

		/// <summary>
		/// Equivalent of MODULEENTRY32.modBaseAddr
		/// </summary>
    [CLSCompliant(false)]
		public uint BaseAddress
		{
			get { return m_me.modBaseAddr; }
		}

		/// <summary>
		/// Equivalent of MODULEENTRY32.modBaseSize
		/// </summary>
		public int Size
		{
			// modBaseSize is unsigned. Sizes above int.MaxValue come out negative.
			get { return (int)m_me.modBaseSize; }
		}

		/// <summary>
		/// Returns the modules loaded by the specified process
		/// </summary>
		[CLSCompliant(false)]
		public static ModuleEntry[] GetModules(uint processID)
		{
			List<ModuleEntry> list = new List<ModuleEntry>();
			// Both 0 and -1 (invalid handle) fail the check below, so neither is ever used.
			IntPtr handle = ToolhelpAPI.CreateToolhelp32Snapshot(ToolhelpAPI.TH32CS_SNAPMODULE, processID);

			// make sure we got a valid handle
			if ((int)handle > 0)
			{
				try
				{
					MODULEENTRY32 module;

					MODULEENTRY32 first = new MODULEENTRY32();
					// One buffer is reused for the whole walk. Each MODULEENTRY32(buffer) copies
					// the fields of the current module out of it before the next call overwrites
					// them.
					byte[] buffer = first.ToByteArray();

					// the only way to determine the end of the module enumeration is for the call to fail
					int retval = ToolhelpAPI.Module32First(handle, buffer);

					// Only a return of 1 counts as success. Any other value ends the enumeration.
					while (retval == 1)
					{
						module = new MODULEENTRY32(buffer);

						ModuleEntry moduleentry = new ModuleEntry(module);

						list.Add(moduleentry);

						retval = ToolhelpAPI.Module32Next(handle, buffer);
					}

				}
				catch (Exception ex)
				{
					// The rethrown exception keeps only the message text, not the original type or
					// stack trace.
					throw new Exception("Exception: "+ex.Message);
				}

				// The snapshot is closed on the normal path before the array is returned.
				ToolhelpAPI.CloseToolhelp32Snapshot(handle);
				return list.ToArray();
			}
			else
			{
				throw new Exception("Unable to create snapshot");
			}
		}
	}
}
