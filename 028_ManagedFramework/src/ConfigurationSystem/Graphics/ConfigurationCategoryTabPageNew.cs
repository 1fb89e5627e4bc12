/*
 * Lists the configuration components of one category, with each visible instance indented under
 * its component, and shows the detail view of the selected entry beside the list. InitPage
 * rebuilds the list items and listStruct in lockstep. A selection change runs RefreshSelected,
 * which recomputes the add/delete state through RefreshPage, records the selected component in
 * pLastComponent and then builds the detail view in ShowInstance. AddInstance and DeleteInstance
 * change a component's instances and then call InitPage again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Drawing;
using AdvUIControls.Messagebox;
using ManagedFramework.Localization.Resources;
using ManagedFramework.Utility;
using Renvaren.UIElements;

namespace ManagedFramework.ConfigurationSystem.Graphics
{
	internal partial class ConfigurationCategoryTabPageNew : UIUserPanel
	{
		public delegate void ComponentEditEnabledHandler(bool addEnabled, bool delEnabled);

		/// <summary>
		/// Name of the component whose EnabledChanged event this page listens to. RefreshPage sets
		/// it, and ShowInstance builds the detail view from it.
		/// </summary>
		private string pLastComponent;
		/// <summary>
		/// AddInstance sets this just before it selects the new row, so ShowInstance skips
		/// AcceptChanges for that selection. The selection handler clears it again.
		/// </summary>
		private bool instanceCreated;
		private string pCategory;
		private ComponentEditEnabledHandler n;
		private InstanceConfigDetailViewNew dvInstance;
		private AdvKeyboard pVirtualKeyboard;

		public string Category
		{
			get
			{
				return pCategory;
			}
			set
			{
				pCategory = value;
			}
		}

		public event ComponentEditEnabledHandler ComponentEditEnabled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				n += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				n -= value;
			}
		}

		public AdvKeyboard VirtualKeyboard
		{
			get
			{
				return pVirtualKeyboard;
			}
			set
			{
				pVirtualKeyboard = value;
			}
		}

        /// <summary>
        /// Kept parallel to the list view's items: entry i describes the item shown at index i.
        /// </summary>
        List<ConfigComponentStruct> listStruct = new List<ConfigComponentStruct>();
		public ConfigurationCategoryTabPageNew(string category)
		{
			InitializeComponent();
			pCategory = category;
			advListView.VerticalScroller.BackColor = ColorSet.ThemePrimaryColor;
			this.advListView.BorderColor =
            this.advListView.FocusedBackground.BorderColor =
            this.advListView.DisabledBackground.BorderColor = ColorSet.ThemePrimaryColor;
			this.HorizontalAlignment = HAlignment.Stretch;
			this.VerticalAlignment = VAlignment.Stretch;
		}

		public void dvDispose()
		{
            if (dvInstance != null)
            {
                gridPanel.Children.Remove(dvInstance);
                dvInstance.Dispose();
                dvInstance = null;
            }
		}
        
        /// <summary>
        /// A new delegate with the same method and target removes the earlier subscription, so this
        /// detaches the handler from the last tracked component.
        /// </summary>
        public void ResetEvents()
		{
			if (!string.IsNullOrEmpty(pLastComponent))
			{
				ConfigurationManager.Instance.GetConfigComponent(pLastComponent).EnabledChanged -= new ConfigComponent.ComponentEnabledChanged(configComponent_EnabledChanged);
			}
		}

		public void InitPage()
		{
            // The handler is unhooked during the rebuild so that a selection change cannot reach
            // RefreshSelected while listStruct is half filled. It is hooked again at the end, so
            // repeated calls leave one subscription.
            this.advListView.SelectedIndexChanged -= advListView_SelectedIndexChanged;
			dvDispose();
			System.Data.DataRow[] components = ConfigurationManager.Instance.GetComponents(pCategory);

            List<string> displayedNames = new List<string>();
            listStruct.Clear();
			foreach (System.Data.DataRow datarow in components)
			{
				string name = (string)datarow["Component"];
                ConfigComponent configComponent = ConfigurationManager.Instance.GetConfigComponent(name);
                if (!configComponent.Visible) // component visible or invisible
                    continue;
                displayedNames.Add(configComponent.Caption);
                // The component itself gets an entry with no row and RelativeIndex -1.
                // Single-instance components get no instance entries.
                listStruct.Add(new ConfigComponentStruct(configComponent, null,-1)); 
				if (configComponent is ConfigComponentSingleInstance) 
				{
					continue;
				}
                
                System.Data.DataRow[] childrenRows = datarow.GetChildRows("component2" + name);
				int i = 0;
				int length = childrenRows.Length;
				for (; i < length; i++)
				{
					System.Data.DataRow dataRow = childrenRows[i];
                    if ((bool)dataRow["Visible"]) // instance visible or invisible
                    {
                        displayedNames.Add("   " + (string)dataRow["Instance"]);
                        // RelativeIndex counts all child rows, hidden ones included. With children
                        // A, B (hidden) and C, the entry for C gets 2.
                        listStruct.Add(new ConfigComponentStruct(configComponent, dataRow, i));
                    }
				}
			}
            this.advListView.StringData = displayedNames.ToArray();
            this.advListView.SelectedIndexChanged += advListView_SelectedIndexChanged;
		}

		/// <summary>
		/// Clearing the flag after RefreshSelected means that only the selection made by
		/// AddInstance skips AcceptChanges.
		/// </summary>
		private void advListView_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
		{
			RefreshSelected(e.NewIndex);
			if (instanceCreated)
			{
				instanceCreated = false;
			}
		}

		/// <summary>
		/// Adds an instance to the selected entry's component, rebuilds the page and then selects
		/// the new row by matching both component and instance name. If the new instance is hidden,
		/// no entry matches and nothing is selected here.
		/// </summary>
		public void AddInstance()
		{
            string componentName = listStruct[this.advListView.SelectedIndex].ComponentName;
            ConfigComponent configComponent = ConfigurationManager.Instance.GetConfigComponent(componentName);

            System.Data.DataRow dataRow = configComponent.AddInstance();
			if (dataRow != null)
			{
				instanceCreated = true;
                string instance = (string)dataRow["Instance"];
				InitPage();
				for (int i = 0; i < listStruct.Count; i++)
				{
                    if (listStruct[i].ComponentName == componentName && listStruct[i].InstanceName == instance)
                    {
                        // This fires the selection handler, which shows the new instance while
                        // instanceCreated is still true.
                        this.advListView.SelectedIndex = i;
                        return;
                    }
				}
			}
		}

		public void DeleteInstance()
		{
            if (this.advListView.SelectedIndex < 0)
                return;
            string componentName = listStruct[this.advListView.SelectedIndex].ComponentName;
            string instanceName = listStruct[this.advListView.SelectedIndex].InstanceName;
            // Component entries have a null InstanceName, so a delete needs an instance entry to
            // be selected.
            if (string.IsNullOrEmpty(componentName) || string.IsNullOrEmpty(instanceName))
                return;
			string text = componentName + ": " + Localizator.GetLocalizableText("ManagedFramework.String_MessageBox_Text") + instanceName + " ?";
			if (YesNoMessage.ShowDialog(text) == DialogResult.Yes)
			{
				// If the delete throws MFException, InitPage is skipped and the error is logged.
				try
				{
					ConfigurationManager.Instance.GetConfigComponent(componentName).DeleteInstance(instanceName);
					InitPage();
				}
                catch (MFException ex)
                {
                    Log.LogFile.ReportError(ex);
                }
			}
		}

		/// <summary>
		/// Moves the EnabledChanged subscription from the previously tracked component to the newly
		/// selected one. When the name is unchanged it returns at once, so repeated selections of
		/// one component add no second handler.
		/// </summary>
		private void EnableEventRegistration(string selectedComponent, ConfigComponent configComponent)
		{
			if (pLastComponent == selectedComponent)
			{
				return;
			}
			configComponent.EnabledChanged += new ConfigComponent.ComponentEnabledChanged(configComponent_EnabledChanged);
			if (!string.IsNullOrEmpty(pLastComponent))
			{
				ConfigurationManager.Instance.GetConfigComponent(pLastComponent).EnabledChanged -= new ConfigComponent.ComponentEnabledChanged(configComponent_EnabledChanged);
			}
		}

		private void OnEnabledChanged(bool addEnabled, bool delEnabled)
		{
			if (n != null)
			{
				n(addEnabled, delEnabled);
			}
		}

		private void configComponent_EnabledChanged(bool enabled)
		{
			RefreshPage();
		}

		/// <summary>
		/// Order matters here: RefreshPage stores the selected name in pLastComponent, which
		/// ShowInstance then uses to create the panel. A single-instance component entry shows
		/// instance 0, a multi-instance component entry shows no view, and an instance entry shows
		/// its RelativeIndex.
		/// </summary>
		private void RefreshSelected(int newIndex)
		{
			ConfigComponent configComponent = ConfigurationManager.Instance.GetConfigComponent(listStruct[newIndex].ComponentName);
            dvDispose();
			RefreshPage();
            if (listStruct[newIndex].Instance == null)
            {
                if (configComponent is ConfigComponentSingleInstance)
                {
                    ShowInstance(configComponent, 0);
                }
                else
                {
                    this.dvDispose();
                }
            }
            else
            {
                this.ShowInstance(configComponent, listStruct[newIndex].RelativeIndex);
            }
		}

		private void ShowInstance(ConfigComponent selectedComponent, int selectedInstanceIndex)
		{
			dvDispose();
			
            dvInstance = ConfigurationManager.Instance.GetConfigComponent(pLastComponent).CreatePanelNew();
            dvInstance.SetPosition(selectedInstanceIndex);
			dvInstance.VirtualKeyboard = pVirtualKeyboard;
			// An unlicensed component is shown but disabled.
			dvInstance.Enabled = selectedComponent.Licensed;
            gridPanel.Children.Add(dvInstance, 1,0);
            dvInstance.BringToFront();
			// Pending changes of the component are accepted on an ordinary selection. The call is
			// skipped for the selection that AddInstance makes.
			if (!instanceCreated)
			{
				selectedComponent.AcceptChanges();
			}
		}

		private delegate void RefreshTab();
		private void RefreshPage()
		{
			// When this is called off the UI thread, it runs itself again there through Invoke and
			// returns.
			if (base.InvokeRequired)
			{
                base.Invoke(new RefreshTab(this.RefreshPage));
				return;
			}
            if (advListView == null || this.advListView.SelectedItem == null)
            {
                OnEnabledChanged(false, false);
                return;
            }
            int selectedIndex = this.advListView.SelectedIndex;
			string selectedComponent = listStruct[selectedIndex].ComponentName;
            // check selected component is read only or does not support new instances
            ConfigComponent configComponent = ConfigurationManager.Instance.GetConfigComponent(selectedComponent);

            // Read-only, non-editable or unlicensed components give (false, false). A component
            // entry gives (true, false), and an instance entry gives (true, true).
            if (!configComponent.EnabledEditInstances
                || configComponent.IsReadOnly)
            {
                OnEnabledChanged(false, false);
            }
            else if (!configComponent.Licensed)
			{
				OnEnabledChanged(false, false);
			}
            else if (listStruct[selectedIndex].Instance == null)
            {
                // no instance used by selection
                OnEnabledChanged(true, false);
            }
            else
            {
                // instance selected
                OnEnabledChanged(true, true);
            }
			// The subscription is moved before pLastComponent is updated, because
			// EnableEventRegistration compares against the previous name.
			EnableEventRegistration(selectedComponent, configComponent);
			pLastComponent = selectedComponent;
		}
	}
}
