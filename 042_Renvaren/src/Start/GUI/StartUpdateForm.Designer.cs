using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using Start.GUI.Panel;

namespace Start.GUI
{
    public sealed partial class StartUpdateForm
    {
        private IContainer components;
        private UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private UIButton pBtnBack;
        private UIButton pBtnNext;
        private UIMessagePanel pPnlMsg;
        private UIUpdatePanel pPnlUpdate;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartUpdateForm));
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.uiGridPanel2 = new UIGridPanel();
            this.pBtnBack = new UIButton();
            this.pBtnNext = new UIButton();
            this.pPnlMsg = new UIMessagePanel();
            this.pPnlUpdate = new UIUpdatePanel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pPnlMsg.SuspendLayout();
            this.pPnlUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = Color.FromArgb(33, 60, 89);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlUpdate, 0, 0);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(60d, GridLineValueType.Absolute, true));
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
            this.uiGridPanel2.Children.Add(this.pBtnNext, 2, 0);
            this.uiGridPanel2.Columns.Add(new GridLinePosition(200d, GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(200d, GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel2.TabIndex = 3;
            // 
            // pBtnBack
            // 
            this.pBtnBack.BackColor = Color.Transparent;
            this.pBtnBack.BorderColor = Color.Transparent;
            this.pBtnBack.BorderThickness = 0;
            this.pBtnBack.FocusedBackground.BorderColor = Color.Transparent;
            this.pBtnBack.FocusedBackground.BorderThickness = 0;
            this.pBtnBack.Font = new Font("Roboto", 12f, FontStyle.Bold);
            this.pBtnBack.ForeColor = Color.LightSteelBlue;
            this.pBtnBack.Image = (Image)resources.GetObject("pBtnBack.Image");
            this.pBtnBack.ImageTransparentColor = Color.Magenta;
            this.pBtnBack.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnBack.Name = "pBtnBack";
            this.pBtnBack.PressedBackground.BackColor = Color.Transparent;
            this.pBtnBack.Text = "Indietro";
            this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pBtnBack.TextImageSpacing = 5;
            this.pBtnBack.Click += new UIMouseEventHandler(this.pBtnBack_Click);
            // 
            // pBtnNext
            // 
            this.pBtnNext.BackColor = Color.Transparent;
            this.pBtnNext.BorderColor = Color.Transparent;
            this.pBtnNext.BorderThickness = 0;
            this.pBtnNext.FocusedBackground.BorderColor = Color.Transparent;
            this.pBtnNext.FocusedBackground.BorderThickness = 0;
            this.pBtnNext.Font = new Font("Roboto", 12f, FontStyle.Bold);
            this.pBtnNext.ForeColor = Color.LightSteelBlue;
            this.pBtnNext.Image = (Image)resources.GetObject("pBtnNext.Image");
            this.pBtnNext.ImageTransparentColor = Color.Magenta;
            this.pBtnNext.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            this.pBtnNext.Name = "pBtnNext";
            this.pBtnNext.PressedBackground.BackColor = Color.Transparent;
            this.pBtnNext.TabIndex = 1;
            this.pBtnNext.Text = "Avanti";
            this.pBtnNext.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pBtnNext.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            this.pBtnNext.TextImageSpacing = 5;
            this.pBtnNext.Click += new UIMouseEventHandler(this.pBtnNext_Click);
            // 
            // pPnlMsg
            // 
            this.pPnlMsg.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlMsg.Message = "pLblMessage";
            this.pPnlMsg.Name = "pPnlMsg";
            this.pPnlMsg.TabIndex = 9;
            this.pPnlMsg.Title = "Message";
            // 
            // pPnlUpdate
            // 
            this.pPnlUpdate.DetailText = "";
            this.pPnlUpdate.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlUpdate.Name = "pPnlUpdate";
            this.pPnlUpdate.TabIndex = 10;
            this.pPnlUpdate.Title = "Aggiornamento applicazione";
            // 
            // StartUpdateForm
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "StartUpdateForm";
            this.Text = "UpdateForm";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pPnlMsg.ResumeLayout();
            this.pPnlUpdate.ResumeLayout();
            this.ResumeLayout(false);
        }
    }
}
