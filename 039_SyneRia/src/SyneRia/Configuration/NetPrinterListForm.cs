/*
 * Lists network printer instances in a ConfigNetPrinterListPanel and lets the user add or delete
 * them. The panel is filled on Load and filled again after each add dialog closes. Adding asks for
 * an instance name and rejects an empty or already listed name. It then opens ConfigNetPrinterForm
 * modally for the new name. Closing calls StartPlugin.AddNetPrinterDevices, as the edit form's
 * Close does.
 */
using AdvUIControls;
using AdvUIControls.Messagebox;
using SyneRia.Resource;
using SyneRia.Configuration;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRia.Configuration
{
	public class NetPrinterListForm : AdvUIForm
	{
		private System.ComponentModel.IContainer components;
		private AdvUIElementPanelControl uiElementPanelControl1;
		private ConfigNetPrinterListPanel pNetworkListPanel;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private AccessLvl.AdvUIButton pBtnAdd;
		private AccessLvl.AdvUIButton pBtnDel;
		private AccessLvl.AdvUIButton pBtnClose;

		public NetPrinterListForm()
		{
			InitializeComponent();
			// This runs after InitializeComponent, so the resource texts replace the designer
			// captions. The Close button reuses the pBtnCancel text.
			initResources();
		}

		private void initResources()
		{
			pBtnAdd.Text = Resource.Resource.pBtnAdd;
			pBtnClose.Text = Resource.Resource.pBtnCancel;
			pBtnDel.Text = Resource.Resource.pBtnDel;
		}

		private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			StartPlugin.AddNetPrinterDevices();
			this.Close();
		}

		private void NetworkListForm_Load(object sender, EventArgs e)
		{
			pNetworkListPanel.Init();
		}

		private void pBtnAdd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			string instance = UIInputBox.ShowInputBox(Resource.Resource.insert_instance, string.Empty);

			// A null or empty answer from the input box ends the add with no change.
			if (string.IsNullOrEmpty(instance))
				return;

			// A name the panel already holds shows an error, and no edit form opens.
			if (pNetworkListPanel.Contains(instance))
			{
				OkMessage.ShowDialog(Resource.Resource.err_instance_name);
				return;
			}

			ConfigNetPrinterForm form = new ConfigNetPrinterForm();
			form.Init(instance);
			// ShowDialog blocks, so the refresh below runs only after the edit form closes,
			// whether the user saved or not.
			form.ShowDialog();
			this.pNetworkListPanel.Init(); //odswiezenie listy instancji
		}

		private void pBtnDel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			// The panel decides what "selected" means and what happens when nothing is selected.
			this.pNetworkListPanel.DeleteSelected();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetPrinterListForm));
			uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
			pNetworkListPanel = new ConfigNetPrinterListPanel();
			uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			pBtnAdd = new AccessLvl.AdvUIButton();
			pBtnDel = new AccessLvl.AdvUIButton();
			pBtnClose = new AccessLvl.AdvUIButton();
			uiElementPanelControl1.SuspendElementLayout();
			pNetworkListPanel.SuspendLayout();
			SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
			uiElementPanelControl1.Children.Add(pNetworkListPanel);
			uiElementPanelControl1.Children.Add(uiGridPanel1);
			uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			uiElementPanelControl1.Name = "uiElementPanelControl1";
			uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// pNetworkListPanel
			// 
			pNetworkListPanel.BorderColor = System.Drawing.Color.Black;
			pNetworkListPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
			pNetworkListPanel.Name = "pNetworkListPanel";
			pNetworkListPanel.TabIndex = 2;
			// 
			// uiGridPanel1
			// 
			uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
			uiGridPanel1.Children.Add(pBtnAdd, 0, 0);
			uiGridPanel1.Children.Add(pBtnDel, 1, 0);
			uiGridPanel1.Children.Add(pBtnClose, 3, 0);
			uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixels, true));
			uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 259, 000, 000, 640, 060);
			uiGridPanel1.Name = "uiGridPanel1";
			uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
			uiGridPanel1.TabIndex = 3;
			// 
			// pBtnAdd
			// 
			pBtnAdd.IsFocusable = false;
			pBtnAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 170, 050);
			pBtnAdd.Name = "pBtnAdd";
			pBtnAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnAdd.SmartImage")));
			pBtnAdd.TabIndex = 1;
			pBtnAdd.Text = "Add";
			pBtnAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnAdd_Click);
			// 
			// pBtnDel
			// 
			pBtnDel.IsFocusable = false;
			pBtnDel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 170, 050);
			pBtnDel.Name = "pBtnDel";
			pBtnDel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnDel.SmartImage")));
			pBtnDel.TabIndex = 1;
			pBtnDel.Text = "Delete";
			pBtnDel.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnDel_Click);
			// 
			// pBtnClose
			// 
			pBtnClose.BackColor = System.Drawing.Color.Transparent;
			pBtnClose.Flat = true;
			pBtnClose.IsFocusable = false;
			pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 170, 050);
			pBtnClose.Name = "pBtnClose";
			pBtnClose.TabIndex = 2;
			pBtnClose.Text = "CLOSE";
			pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnClose_Click);
			// 
			// NetPrinterListForm
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(640, 480);
			ControlBox = false;
			Controls.Add(uiElementPanelControl1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			Name = "NetPrinterListForm";
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			Load += new EventHandler(NetworkListForm_Load);
			uiElementPanelControl1.ResumeElementLayout(false);
			pNetworkListPanel.ResumeLayout();
			ResumeLayout(false);
		}

	}

}
