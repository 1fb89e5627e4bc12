/*
 * Shows three buttons for choosing between the extern folder and two USB hard disks. The HD
 * buttons start from the current storage state and then follow the Manager's add and remove
 * events. A click highlights its button, stores the selection and raises SelectedItemChanged.
 * SelectedPath maps the stored selection to a folder.
 */
using System;
using System.Resources;

using Renvaren.UIElements;
using Renvaren.Controls.SmartGrid;
using AccessLvl;
using ManagedFramework.Sys;

namespace MemoryDevices
{
	//New Class, enables to the user the selection between more memory devices

	public partial class MemoryDevicesPanel : Renvaren.UIElements.UIUserPanel
	{
		public enum Buttons
		{
			NAND,
			HD1,
			HD2,
			NONE
		}
		
		public delegate void SelectedItemChangedDelegate(MemoryDevicesPanel.Buttons buttonClick);
		public event SelectedItemChangedDelegate SelectedItemChanged;
		/// <summary>
		/// Stays NONE until the first click, so SelectedPath returns null before then.
		/// </summary>
		private Buttons pSelectedItem = Buttons.NONE;

		/// <summary>
		/// Null until the first click; afterwards it holds the one accented button.
		/// </summary>
		private AdvUIControls.AdvUIButton pCurrentButton = null;
		private delegate void checkDeviceDelegate(MemDeviceType device, Boolean enabled);


		public MemoryDevicesPanel()
		{
			this.InitializeComponent();

			// Subscribing before the initial read means a change arriving afterwards still updates
			// the buttons.
			Manager.Instance.DeviceAdded += this.deviceAdded;
			Manager.Instance.DeviceRemoved += this.deviceRemoved;			
			this.checkDevice();
		}

		private void checkDevice()
		{
			// Read directly here because the Manager's events only report changes, not the current
			// state.
			this.uiButtonHD1.Enabled = Path.StorageDevice.EnableHardDisk();
			this.uiButtonHD2.Enabled = Path.StorageDevice.EnableHardDisk2();
		}

		
		
		
		private void deviceRemoved(Object sender, MemDeviceArgs e)
		{ 
			this.checkDevice(e.Device, false);
		}
		
		private void deviceAdded(Object sender, MemDeviceArgs e)
		{
			this.checkDevice(e.Device, true);
		}

		private void checkDevice(MemDeviceType device, Boolean enabled)
		{
			// Manager events arrive on its polling threads. Invoke re-enters this method on the UI
			// thread and waits for it to finish, while that polling thread still holds the
			// Manager's lock.
			if (this.InvokeRequired)
				this.Invoke(new checkDeviceDelegate(this.checkDevice), device, enabled);
			else
			{
				// FlashDisk matches no case, so its events leave every button unchanged.
				switch (device)
				{
					case MemDeviceType.HD1:
						this.uiButtonHD1.Enabled = enabled;
						break;
					case MemDeviceType.HD2:
						this.uiButtonHD2.Enabled = enabled;
						break;
				}
			}
		}


		private void OnClick(Buttons button)
		{
			this.pSelectedItem = button;

			if (this.SelectedItemChanged != null)
				this.SelectedItemChanged(button);
		}
		

		private void setButton(AdvUIControls.AdvUIButton item)
		{
			// Clearing the previous accent first keeps exactly one button highlighted.
			if (this.pCurrentButton != null)
				this.pCurrentButton.Accent = false;

			this.pCurrentButton = item;
			this.pCurrentButton.Accent = true;			
		}
		
		
		private void uiButtonNandFlash_Click(object sender, UIMouseEventArgs e)
		{
			this.setButton(this.uiButtonNandFlash);
			this.OnClick(Buttons.NAND);
		}

		private void uiButtonHD1_Click(object sender, UIMouseEventArgs e)
		{
			this.setButton(this.uiButtonHD1);
			this.OnClick(Buttons.HD1);
		}

		private void uiButtonHD2_Click(object sender, UIMouseEventArgs e)
		{
			this.setButton(this.uiButtonHD2);
			this.OnClick(Buttons.HD2);
		}


		public Buttons SelectedItem
		{
			get
			{
				return this.pSelectedItem;
			}
		}

		public String SelectedPath
		{
			get
			{
				// For example, HD2 returns "\\USB HD2", while NAND reads the extern folder from
				// the environment info each time.
				if (this.pSelectedItem == Buttons.NAND)
					return Path.EnvironmentInfo.Instance.ExternFolder;
				else if (this.pSelectedItem == Buttons.HD1)
					return "\\USB HD";
				else if (this.pSelectedItem == Buttons.HD2)
					return "\\USB HD2";
				else
					return null;
			}
		}
	}
}
