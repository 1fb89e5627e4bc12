/*
 * Watches a device-monitor event stream and turns each attach or detach notification into a
 * DeviceAdded or DeviceRemoved event for one of the two hard-disk slots. Init subscribes to the
 * stream. Each notification starts a background thread that polls the storage state once a second,
 * up to ten times, until a slot's state differs from the shared list. That thread then updates the
 * list and raises the event while holding the list's lock.
 */
using System;
using System.Xml;
using System.Threading;
using System.Collections.Generic;

using ManagedFramework;
using ManagedFramework.Sys;
using ManagedFramework.Protocol;
using ManagedFramework.Utility;
using Log;

namespace MemoryDevices
{
    public class Manager
    {
        /// <summary>
        /// Created eagerly; the private constructor leaves Instance as the only way to reach the
        /// manager.
        /// </summary>
        private static readonly Manager instance = new Manager();
		private readonly List<MemDeviceType> pDeviceList;
		/// <summary>
		/// Goes up by one per attach and down by one per detach; the new value is carried in every
		/// event's args.
		/// </summary>
		private int pDeviceNumber;


        private Manager()
        {
            pDeviceList = new List<MemDeviceType>(4);
        }

        public static Manager Instance
        {
            get
            {
                return Manager.instance;
            }
        }

        public void Init()
        {
			// The returned ID is classified by ReplyParser; reply types other than the two handled
			// below are not logged.
			String lSubscriptionID = EventExecutive.Instance.Subscribe("localhost.UMF.CORE.DevMonitor", this.memDevice);
			switch (ReplyParser.Instance.Error(lSubscriptionID))
			{
				case ReplyParser.ErrorType.Protocol:
					LogFile.StoreMessage(ConnectionManager.Instance.GetClient("localhost", "UMF").ErrorMessage, DebugLVL.Info);
					break;

				case ReplyParser.ErrorType.RequestAccepted:
					LogFile.StoreMessage(ReplyParser.Instance.GetData(lSubscriptionID), DebugLVL.Info);
					break;
			}

			// FlashDisk is listed from the start, and the polling threads only test HD1 and HD2,
			// so it is never added or removed later.
			pDeviceList.Add(MemDeviceType.FlashDisk);
		}


		private void memDevice(Object sender, ObjectEventArgs args)
		{
			// Events are handled one after another only if the event source serialises them; each
			// spawns its own polling thread, so access to pDeviceList is locked.
			if (this.attached(Convert.ToString(args.Argument)))
			{
				pDeviceNumber++;
				new Thread(new ThreadStart(this.checkAddedDevice)).Start();
			}
			else
			{
				pDeviceNumber--;
				new System.Threading.Thread(this.checkRemovedDevice).Start();
			}

		}

		private void checkAddedDevice()
		{			
			// HD1 is tested before HD2 and the loop stops at the first match, so one notification
			// raises at most one event.
			for (int i = 0; i < 10; i++)
			{
				lock (pDeviceList)
				{
					if (pDeviceList.Contains(MemDeviceType.HD1) == false && Path.StorageDevice.EnableHardDisk())
					{
						this.onDeviceAdded(MemDeviceType.HD1);
						break;
					}
					else if (pDeviceList.Contains(MemDeviceType.HD2) == false && Path.StorageDevice.EnableHardDisk2())
					{
						this.onDeviceAdded(MemDeviceType.HD2);
						break;
					}
				}

				// Sleeping outside the lock lets other polling threads check the list in the
				// meantime.
				Thread.Sleep(1000);
			}
		}
		
		
		private void checkRemovedDevice()
		{			
			for (int i = 0; i < 10; i++)
			{
				lock (pDeviceList)
				{
					if (pDeviceList.Contains(MemDeviceType.HD1) && Path.StorageDevice.EnableHardDisk() == false)
					{
						this.onDeviceRemoved(MemDeviceType.HD1);
						break;
					}
					else if (pDeviceList.Contains(MemDeviceType.HD2) && Path.StorageDevice.EnableHardDisk2() == false)
					{
						this.onDeviceRemoved(MemDeviceType.HD2);
						break;
					}
				}

				Thread.Sleep(1000);
			}
		}


		private bool attached(String arg)
		{
			// A null or empty argument counts as a detach.
			if (String.IsNullOrEmpty(arg)) return false;
			
			ManagedFramework.Utility.Xml lXml = new ManagedFramework.Utility.Xml();
			XmlReader lReader = lXml.CreateStringReader(arg);

			lReader.MoveToContent();
			// A missing Attached attribute gives Convert.ToInt32(null) = 0, so only "1" counts as
			// attached.
			Boolean lAttached = Convert.ToInt32(lReader.GetAttribute("Attached")) == 1;
			lXml.Close();

			return lAttached;
		}


		public event EventHandler<MemDeviceArgs> DeviceAdded;
		/// <summary>
		/// Runs under the lock on a polling thread, so subscribers run there too and must marshal
		/// to their own thread.
		/// </summary>
		private void onDeviceAdded(MemDeviceType deviceName)
		{
			this.pDeviceList.Add(deviceName);

			if (this.DeviceAdded != null)
				this.DeviceAdded(this, new MemDeviceArgs(deviceName, pDeviceNumber));
		}

		public event EventHandler<MemDeviceArgs> DeviceRemoved;
		private void onDeviceRemoved(MemDeviceType deviceName)
		{
			this.pDeviceList.Remove(deviceName);

			if (this.DeviceRemoved != null)
				this.DeviceRemoved(this, new MemDeviceArgs(deviceName, pDeviceNumber));
		}
    }


	public class MemDeviceArgs : EventArgs
	{
		private MemDeviceType pDevice = MemDeviceType.FlashDisk;
		private int pDeviceNumber;

		public MemDeviceType Device { get { return pDevice; } }
		public int DeviceNumber { get { return pDeviceNumber; } }
		
		public MemDeviceArgs(MemDeviceType device, int deviceNumber)
		{
			this.pDevice = device;
			this.pDeviceNumber = deviceNumber;
		}
	}
}
