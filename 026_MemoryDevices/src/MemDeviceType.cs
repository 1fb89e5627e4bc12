using System;

using ManagedFramework.Sys;

namespace MemoryDevices
{
	//Type of memory devices

	public enum MemDeviceType
	{
		/// <summary>
		/// Order matches the panel's Buttons enum, but the two are separate types and are never
		/// converted into each other.
		/// </summary>
		FlashDisk,
		HD1,
		HD2
	};
}
