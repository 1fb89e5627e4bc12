namespace ManagedFramework.Device.Setpoint
{
    partial class SetpointListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            this.tableCmd.Click -= new AccessLvl.TableCmd.ClickDelegate(this.tableCmd_Click);
            this.wrapDataView.ItemClicked -= this.itemClicked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new AdvUIControls.AdvUICaption();
            this.wrapDataView = new AdvUIControls.WrapDataView();
            this.tableCmd = new AccessLvl.TableCmd();
            this.uiElementPanelControl.SuspendElementLayout();
            this.tableCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Tile;
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.wrapDataView);
            this.uiElementPanelControl.Children.Add(this.tableCmd);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 8;
            this.uiLabelCaption.Text = "SETPOINT LIST";
            // 
            // wrapDataView
            // 
            this.wrapDataView.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
            this.wrapDataView.BorderThickness = 0;
            this.wrapDataView.BounceMode = Renvaren.UIElements.BounceMode.Vertical;
            this.wrapDataView.EnableScroll = false;
            this.wrapDataView.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 85, 630, 350);
            this.wrapDataView.Name = "wrapDataView";
            this.wrapDataView.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.wrapDataView.TabIndex = 10;
            this.wrapDataView.VerticalScrollBarSize = 0;
            // 
            // tableCmd
            // 
            this.tableCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 390, 0, 0, 640, 80);
            this.tableCmd.Name = "tableCmd";
            this.tableCmd.TabIndex = 11;
            // 
            // SetpointListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SetpointListForm";
            this.Text = "List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.tableCmd.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiLabelCaption;
        private AdvUIControls.WrapDataView wrapDataView;
        private AccessLvl.TableCmd tableCmd;
    }
}
