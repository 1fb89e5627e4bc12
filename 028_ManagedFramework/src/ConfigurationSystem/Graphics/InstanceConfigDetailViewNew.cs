/*
 * Builds an editor panel with one option item for each displayable column of a configuration
 * table. All items are bound to the table through one BindingSource, whose position picks the row,
 * that is, the instance, being edited. SetPosition moves that position and rewrites the header
 * label from the row's component and instance. Items with a custom button open a second view, for
 * the component named in that column, inside a ConfigurationDetailFormNew dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AdvUIControls;
using Renvaren.UIElements;
using DataColumn = System.Data.DataColumn;
using AdvUIControls.Drawing;
using ManagedFramework.Localization.Resources;
using Log;
using ManagedFramework.Utility;

namespace ManagedFramework.ConfigurationSystem.Graphics
{
	public sealed class InstanceConfigDetailViewNew : UIStackPanel
	{
        private AdvUILabel pHeaderLabel;
		private AdvKeyboard pVirtualKeyboard;
        private bool pHeaderHidden;


		/// <summary>
		/// A non-null keyboard gets its placement set and is passed to every option item already
		/// added. A null value is stored, but existing items keep their keyboard.
		/// </summary>
		public AdvKeyboard VirtualKeyboard
		{
			get
			{
				return pVirtualKeyboard;
			}
			set
			{
				pVirtualKeyboard = value;
				if (value != null)
				{
					pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.BottomStretch;
					foreach (UIElement element in Children)
					{
						if (element is AdvOptionItem)
						{
							((AdvOptionItem)element).VirtualKeyboard = pVirtualKeyboard;
						}
					}
				}
			}
		}

		/// <summary>
		/// Shared by all items through DataContext, so its Position decides which table row they
		/// show.
		/// </summary>
		private readonly BindingSource pBindingSource = new BindingSource();
        public InstanceConfigDetailViewNew(ConfigTable table, string resource)
            : base()
        {
            ScrollBarsMode = ScrollBarsMode.Fixed;
            ScrollBarsVisibility = ScrollBars.Vertical;
            VerticalScrollBarSize = 20;
            VerticalScroller.BackColor = ColorSet.ThemePrimaryColor;
			LoadDetailView(table, resource);
		}

        /// <summary>
        /// Read only when the position changes, so it takes effect from the next SetCurrentInstance
        /// call.
        /// </summary>
        public bool HeaderHidden
        {
            get
            {
                return pHeaderHidden;
            }
            set
            {
                pHeaderHidden = value;
            }
        }

		/// <summary>
		/// Columns are taken in table order. Those that are not CbDataColumn, or are HIDDEN or
		/// RESERVED, get no item.
		/// </summary>
		private void LoadDetailView(ConfigTable table, string resource)
		{
			for (int i = 0; i < table.Columns.Count; i++)
			{
                
				// Each column is tried on its own: an exception is logged and the loop goes on to
				// the next column.
				try
				{
                    if (!(table.Columns[i] is CbDataColumn))
                    {
                        continue;
                    }

                    if ((table.Columns[i] as CbDataColumn).DisplayLevel == DisplayLevelEnum.HIDDEN ||
                        (table.Columns[i] as CbDataColumn).DisplayLevel == DisplayLevelEnum.RESERVED)
                    {
                        continue;
                    }
                    // The Instance column gets no option item. It becomes the header label, which
                    // stays hidden until a position is set.
                    if (table.Columns[i].ColumnName == "Instance")
                    {
                        pHeaderLabel = new AdvUILabel();
                        pHeaderLabel.Layout = new ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 30);
                        pHeaderLabel.ForeColor = ColorSet.ThemePrimaryColor;
                        pHeaderLabel.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
                        pHeaderLabel.Visible = false;
                        this.Children.Add(pHeaderLabel);
                        continue;
                    }

					AdvOptionItem item = AdvOptionItem.CreateItem((table.Columns[i] as CbDataColumn).Type, table.Columns[i]);
					if (item == null)
					{
						continue;
					}
					if (item.HasCustomButton)
					{
                        item.CustomClick += new AdvOptionItem.LinkClickEventHandler(Instance_ItemLinkClick);
					}
                    // ADVANCED columns are created but hidden, and READONLY ones are shown
                    // disabled.
                    if ((table.Columns[i] as CbDataColumn).AccessLevel == AccessLevelEnum.ADVANCED)
					{
						item.Visible = false;
                    }

                    if ((table.Columns[i] as CbDataColumn).AccessLevel != AccessLevelEnum.READONLY)
                    {
                        if (table.Columns[i].ColumnName == "Instance")
                        {
                            item.Enabled = false;
                        }
                        else
                        {
                            item.Enabled = true;
                        }
                    }
                    else
                    {
                        item.Enabled = false;
                    }
                    this.Children.Add(item);
				}
                catch (Exception exception) { LogFile.StoreError(exception); }

			}

            pBindingSource.DataSource = table;
            DataContext = pBindingSource;
			
		}

        /// <summary>
        /// The clicked column's value in the current row names another component. For a
        /// multi-instance component, an instance with the current row's name is added when
        /// Rows.Find finds none, and is then selected. For example, row "A" linked to component "B"
        /// opens B's instance "A". The view is disposed once the dialog closes.
        /// </summary>
        private void Instance_ItemLinkClick(object sender, string columnName)
		{
			
			string compName = GetCurrentInstance()[columnName].ToString();
			ConfigComponent configComponent = ConfigurationManager.Instance.GetConfigComponent(compName);
			if (configComponent != null)
			{
				InstanceConfigDetailViewNew view = configComponent.CreatePanelNew();
				if (configComponent is ConfigComponentMultiInstance)
				{
					ConfigComponentMultiInstance cfgMultiInstance = configComponent as ConfigComponentMultiInstance;
                    System.Data.DataRow row = ((DataRowView)pBindingSource.Current).Row;
					string instanceName = row["Instance"].ToString();
					System.Data.DataRow existing = cfgMultiInstance.Rows.Find(instanceName);
					if (existing == null)
					{
						cfgMultiInstance.AddInstance(instanceName);
					}
					view.SetCurrentInstance(instanceName);
					
				}
				ShowConfigDialog(compName, view);
                view.Dispose();
			}
		}

        /// <summary>
        /// The form is disposed here, because a form closed after ShowDialog is not disposed on its
        /// own.
        /// </summary>
        private DialogResult ShowConfigDialog(string name, InstanceConfigDetailViewNew component)
        {
            component.HeaderHidden = true;
            var form = new ConfigurationDetailFormNew(name, component);
            var dr = form.ShowDialog();
            form.Dispose();
            return dr;
        }

        /// <summary>
        /// Searches linearly for the first row whose Instance value equals the name. With no match,
        /// the position stays unchanged.
        /// </summary>
        private void SetCurrentInstance(string instanceName)
		{
			if (pBindingSource != null)
			{
				for (int i = 0; i < pBindingSource.Count; i++)
				{
					DataRowView rowView = (DataRowView)pBindingSource.List[i];
					if (rowView.Row["Instance"].ToString() == instanceName)
					{
						SetCurrentInstance(i);
						break;
					}
				}
			}
		}

        /// <summary>
        /// The header shows the caption for a single-instance component and "caption &gt; instance"
        /// otherwise, e.g. "Camera &gt; Cam1", with the unlicensed note appended. The component is
        /// looked up from the row's Component column.
        /// </summary>
        private void SetCurrentInstance(int position)
        {
            if (pBindingSource != null)
            {
                pBindingSource.Position = position;
                if (pBindingSource != null && pBindingSource.Current != null && pHeaderLabel != null)
                {
                    ConfigComponent component = ConfigurationManager.Instance.GetConfigComponent(GetCurrentInstance()["Component"].ToString());
                    if (component is ConfigComponentSingleInstance)
                    {
                        pHeaderLabel.Text = component.Caption;
                    }
                    else
                    {
                        pHeaderLabel.Text = component.Caption + " > " + GetCurrentInstanceName();
                    }
                    // add a note when component is unlicensed so the user knows without checking in the components tab
                    if (!component.Licensed)
                    {
                        pHeaderLabel.Text += " (" + Resource.txt_Unlicensed + ")";
                    }
                    pHeaderLabel.Visible = !pHeaderHidden;
                }
                Refresh();
            }
             
        }

        /// <summary>
        /// Null when the source has no current row, as with an empty table.
        /// </summary>
        private System.Data.DataRow GetCurrentInstance()
        {
            if (pBindingSource != null && pBindingSource.Current != null)
            {
                return ((DataRowView)pBindingSource.Current).Row;
            }
            return null;
        }

        /// <summary>
        /// Convert.ToString turns a DBNull Instance value into an empty string instead of throwing.
        /// </summary>
        private string GetCurrentInstanceName()
        {

			if (GetCurrentInstance() != null)
			{
				return Convert.ToString(GetCurrentInstance()["Instance"]);
			}
            return null;
        }

        /// <summary>
        /// The category tab page calls this with the entry's RelativeIndex, or with 0 for a
        /// single-instance component.
        /// </summary>
        internal void SetPosition(int pos)
        {
            SetCurrentInstance(pos);
        }
    }
}
