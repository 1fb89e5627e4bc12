namespace Start.GUI.Panel
{
    partial class UIRestoreTmpPanel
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
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new Renvaren.UIElements.UILabel();
            this.uiStackPanel1 = new Renvaren.UIElements.UIStackPanel();
            this.uiSwitchConfHW = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchConfSW = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchDatabase = new Renvaren.UIElements.UISwitchButton();
            this.uiSwitchPersonalization = new Renvaren.UIElements.UISwitchButton();
            this.pLblMsg = new Renvaren.UIElements.UILabel();
            this.pLblElement = new Renvaren.UIElements.UILabel();
            this.SuspendLayout();

            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiStackPanel1, 0, 6);
            this.uiGridPanel1.Children.Add(this.pLblMsg, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblElement, 0, 5);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));

            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;

            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
            this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.RoundedCornerRadius = 5;
            this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            this.pLblTitle.Text = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // uiStackPanel1
            // 
            this.uiStackPanel1.BounceMode = Renvaren.UIElements.BounceMode.None;
            this.uiStackPanel1.Children.Add(this.uiSwitchConfHW);
            this.uiStackPanel1.Children.Add(this.uiSwitchConfSW);
            this.uiStackPanel1.Children.Add(this.uiSwitchDatabase);
            this.uiStackPanel1.Children.Add(this.uiSwitchPersonalization);
            this.uiStackPanel1.ChildrenSpacing = new System.Drawing.Size(0, 5);
            this.uiStackPanel1.EnableScroll = false;
            this.uiStackPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 10, 10, 10, 10, 620, 198);
            this.uiStackPanel1.Name = "uiStackPanel1";
            this.uiStackPanel1.Padding = new Renvaren.UIElements.Thickness(2, 2, 2, 2);
            this.uiStackPanel1.TabIndex = 6;

            // 
            // uiSwitchConfHW
            // 
            this.uiSwitchConfHW.AutoSize = false;
            this.uiSwitchConfHW.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchConfHW.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchConfHW.FocusedBackground.BorderThickness = 0;
            this.uiSwitchConfHW.Font = new System.Drawing.Font("Roboto", 12F);
            this.uiSwitchConfHW.ForeColor = System.Drawing.Color.White;
            this.uiSwitchConfHW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 24);
            this.uiSwitchConfHW.Name = "uiSwitchConfHW";
            this.uiSwitchConfHW.Text = "uiSwitchConfHW";
            this.uiSwitchConfHW.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // uiSwitchConfSW
            // 
            this.uiSwitchConfSW.AutoSize = false;
            this.uiSwitchConfSW.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchConfSW.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchConfSW.FocusedBackground.BorderThickness = 0;
            this.uiSwitchConfSW.Font = new System.Drawing.Font("Roboto", 12F);
            this.uiSwitchConfSW.ForeColor = System.Drawing.Color.White;
            this.uiSwitchConfSW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 24);
            this.uiSwitchConfSW.Name = "uiSwitchConfSW";
            this.uiSwitchConfSW.TabIndex = 1;
            this.uiSwitchConfSW.Text = "uiSwitchConfSW";
            this.uiSwitchConfSW.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // uiSwitchDatabase
            // 
            this.uiSwitchDatabase.AutoSize = false;
            this.uiSwitchDatabase.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchDatabase.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchDatabase.FocusedBackground.BorderThickness = 0;
            this.uiSwitchDatabase.Font = new System.Drawing.Font("Roboto", 12F);
            this.uiSwitchDatabase.ForeColor = System.Drawing.Color.White;
            this.uiSwitchDatabase.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 24);
            this.uiSwitchDatabase.Name = "uiSwitchDatabase";
            this.uiSwitchDatabase.TabIndex = 2;
            this.uiSwitchDatabase.Text = "uiSwitchDatabase";
            this.uiSwitchDatabase.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            this.uiSwitchDatabase.CheckedChanged += new System.EventHandler(this.uiSwitchDatabase_CheckedChanged);

            // 
            // uiSwitchPersonalization
            // 
            this.uiSwitchPersonalization.AutoSize = false;
            this.uiSwitchPersonalization.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiSwitchPersonalization.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiSwitchPersonalization.FocusedBackground.BorderThickness = 0;
            this.uiSwitchPersonalization.Font = new System.Drawing.Font("Roboto", 12F);
            this.uiSwitchPersonalization.ForeColor = System.Drawing.Color.White;
            this.uiSwitchPersonalization.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 24);
            this.uiSwitchPersonalization.Name = "uiSwitchPersonalization";
            this.uiSwitchPersonalization.TabIndex = 3;
            this.uiSwitchPersonalization.Text = "uiSwitchPersonalization";
            this.uiSwitchPersonalization.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // pLblMsg
            // 
            this.pLblMsg.AutoSize = false;
            this.pLblMsg.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLblMsg.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 30);
            this.pLblMsg.Name = "pLblMsg";
            this.pLblMsg.TabIndex = 5;
            this.pLblMsg.Text = "pLblMsg";
            this.pLblMsg.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblMsg.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // pLblElement
            // 
            this.pLblElement.AutoSize = false;
            this.pLblElement.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLblElement.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblElement.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 30);
            this.pLblElement.Name = "pLblElement";
            this.pLblElement.TabIndex = 5;
            this.pLblElement.Text = "pLblElement";
            this.pLblElement.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblElement.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // UIRestoreTmpPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 358);
            this.ResumeLayout();
        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private Renvaren.UIElements.UILabel pLblTitle;
        private Renvaren.UIElements.UIStackPanel uiStackPanel1;
        private Renvaren.UIElements.UISwitchButton uiSwitchConfHW;
        private Renvaren.UIElements.UISwitchButton uiSwitchConfSW;
        private Renvaren.UIElements.UISwitchButton uiSwitchDatabase;
        private Renvaren.UIElements.UISwitchButton uiSwitchPersonalization;
        private Renvaren.UIElements.UILabel pLblMsg;
        private Renvaren.UIElements.UILabel pLblElement;

    }
}
