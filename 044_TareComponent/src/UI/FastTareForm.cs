/*
 * Full-screen form for entering a preset tare on the current scale. The constructor hooks Enter
 * and Esc on the text box and attaches a virtual keyboard. If the current scale is valid and
 * reports preset tare, it prefills the box from the scale's manual tare. Enter calls ClearTare and
 * then SetTare with the typed text, then closes; Esc only closes. OnClosing unhooks both handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using AdvUIControls;
using AdvUIControls.Messagebox;

using JalroLor;
using ManagedFramework;

using ScaleManager;

namespace TareComponent.UI {
	public class FastTareForm : AdvUIForm
	{
		private System.ComponentModel.IContainer components;

		public FastTareForm()
		{
			InitializeComponent();

			initResources();
			txtTaraEnter.EnterPressed += new System.EventHandler(txtTaraEnter_EnterPressed);
			txtTaraEnter.EscPressed += new System.EventHandler(txtTaraEnter_EscPressed);
			txtTaraEnter.MaxLength = 20;

			// The keyboard is bound to this form and serves both ShowKeyboardOnFocus and the
			// toggle button that the designer adds to the box.
			AdvKeyboard vk = new AdvKeyboard(this);
			txtTaraEnter.SetVirtualKeyboard(vk);

			//Carico Valori
			string codiceBilancia = ScaleManager.ScaleManager.Current;

			//Visualizzazione Valore Tara singola confezione.
			if(ScaleManager.ScaleManager.CurrentIsValid)
			{
				ScaleDefinition.TareStatusWord8 tareStatus = CbScale.ScaleDevice.GetTareStatus(codiceBilancia);

				// The tare label and box are shown only when the scale's tare status has
				// PresetTare set.
				lblTara.Visible = txtTaraEnter.Visible = tareStatus.PresetTare;	

				if(tareStatus.PresetTare)
				{
					// When a pack count is stored for this scale, the box shows the tare per pack:
					// a manual tare of 1.2 with 4 packs gives 0.3. With no preset tare active, it
					// shows "0" only if a pack count exists; otherwise it stays empty.
					if(CbScale.ScaleDevice.CheckPresetTare(codiceBilancia))
						if(Manager.Instance.PacksNumber.ContainsKey(codiceBilancia))
							txtTaraEnter.Text = (CbScale.ScaleDevice.GetTare(codiceBilancia, ScaleDefinition.TareType.Manual).fValue/Manager.Instance.PacksNumber[codiceBilancia]).ToString();
						else
							txtTaraEnter.Text = CbScale.ScaleDevice.GetTare(codiceBilancia, ScaleDefinition.TareType.Manual).sValue;
					else
						if(Manager.Instance.PacksNumber.ContainsKey(codiceBilancia))
							txtTaraEnter.Text = "0";
				}
			}
		}

		private void initResources()
		{
			lblTara.Text = Resource.lst_Tara;
			lblTitolo.Text = Resource.lst_TaraRapida;	
		}

		#region Gestione Eventi

		private void txtTaraEnter_EscPressed(object sender, EventArgs e)
		{
			Close();
		}

		private void txtTaraEnter_EnterPressed(object sender, EventArgs e)
		{
			try 
			{
				// If either call throws, Close is skipped and the error message is shown, so the
				// form stays open for another entry.
				Manager.Instance.ClearTare();
				string codiceBilancia = ScaleManager.ScaleManager.Current;
				Manager.Instance.SetTare(codiceBilancia,txtTaraEnter.Text);
				Close();
			}
			catch
			{
				OkMessage.ShowDialog(Resource.msg_ErroreInserimentoTara);
			}
		}

		#endregion

		protected override void OnClosing(CancelEventArgs e)
		{
			// Removing with a new delegate works because delegate equality compares the target and
			// the method.
			txtTaraEnter.EnterPressed -= new System.EventHandler(txtTaraEnter_EnterPressed);
			txtTaraEnter.EscPressed -= new System.EventHandler(txtTaraEnter_EscPressed);
			base.OnClosing (e);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiElementPanelControl1 = new AdvUIElementPanelControl();
			this.uiGridPanel1 = new UIGridPanel();
			this.lblTitolo = new AdvUICaption();
			this.uiGridPanel2 = new UIGridPanel();
			this.lblTara = new AdvUILabel();
			this.txtTaraEnter = new AdvUITextBox();
			this.txtButtonKeyboard = new UITextBoxButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.lblTitolo, 0, 0);
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiGridPanel1.Columns.Add(new GridLinePosition(100, GridLineValueType.Star));
			this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new GridLinePosition(40));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Star));
			this.uiGridPanel1.Rows.Add(new GridLinePosition(65));
			// 
			// lblTitolo
			// 
			this.lblTitolo.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, 640, 40);
			this.lblTitolo.Name = "lblTitolo";
			this.lblTitolo.TabIndex = 1;
			this.lblTitolo.Text = "FAST TARE";
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(2);
			this.uiGridPanel2.Children.Add(this.lblTara, 1, 0);
			this.uiGridPanel2.Children.Add(this.txtTaraEnter, 2, 0);
			this.uiGridPanel2.Columns.Add(new GridLinePosition(100));
			this.uiGridPanel2.Columns.Add(new GridLinePosition(50, GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new GridLinePosition(100, GridLineValueType.Star));
			this.uiGridPanel2.Columns.Add(new GridLinePosition(100));
			this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Center, VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new GridLinePosition(60));
			this.uiGridPanel2.TabIndex = 2;
			// 
			// lblTara
			// 
			this.lblTara.Font = new System.Drawing.Font("Roboto Medium", 16, System.Drawing.FontStyle.Regular);
			this.lblTara.Layout = new ElementLayout(HAlignment.Left, VAlignment.Bottom, 0, 0, 0, 0, 142, 56);
			this.lblTara.Name = "lblTara";
			this.lblTara.Text = "Tare";
			this.lblTara.TextAlignment = Renvaren.Drawing.Alignment.Center;
			this.lblTara.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
			// 
			// txtTaraEnter
			// 
			this.txtTaraEnter.Buttons.Add(this.txtButtonKeyboard);
			this.txtTaraEnter.DataType = AdvUIControls.AdvUITextBox.DataTypeEnum.Double;
			this.txtTaraEnter.Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, 289, 56);
			this.txtTaraEnter.Name = "txtTaraEnter";
			this.txtTaraEnter.ShowKeyboardOnFocus = true;
			this.txtTaraEnter.TabIndex = 5;
			// 
			// txtButtonKeyboard
			// 
			this.txtButtonKeyboard.Action = Renvaren.UIElements.TextBoxAction.ToggleVirtualKeyboard;
			this.txtButtonKeyboard.BackColor = System.Drawing.Color.Transparent;
			this.txtButtonKeyboard.BorderThickness = 0;
			this.txtButtonKeyboard.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
			this.txtButtonKeyboard.Name = "txtButtonKeyboard";
			this.txtButtonKeyboard.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.txtButtonKeyboard.Size = new System.Drawing.Size(18, 18);
			this.txtButtonKeyboard.StateIcon = Renvaren.UIElements.StateIcon.Default;
			this.txtButtonKeyboard.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.OnEnabled;
			// 
			// FastTareForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FastTareForm";
			this.Text = "Tare";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private AdvUICaption lblTitolo;
		private UIGridPanel uiGridPanel2;
		private AdvUILabel lblTara;
		/// <summary>
		/// The designer sets the DataType of this box to Double.
		/// </summary>
		private AdvUITextBox txtTaraEnter;
		private UITextBoxButton txtButtonKeyboard;
	}
}
