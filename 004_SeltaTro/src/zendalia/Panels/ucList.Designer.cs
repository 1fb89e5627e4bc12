namespace zendalia.Panels
{
    partial class ucList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.Keyboard = new SeltaTro.Controls.CustomKeyboard();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ListBox = new System.Windows.Forms.ListBox();
            this.SearchBox = new System.Windows.Forms.TextBox();
            this.ButtonBar = new SeltaTro.Controls.ButtonBar();
            this.headerControl1 = new SeltaTro.Controls.HeaderControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Keyboard);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(485, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 459);
            // 
            // Keyboard
            // 
            this.Keyboard.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.Keyboard.Columns = 3;
            this.Keyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Keyboard.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular);
            this.Keyboard.Location = new System.Drawing.Point(0, 0);
            this.Keyboard.Name = "Keyboard";
            this.Keyboard.Radius = 8;
            this.Keyboard.Rows = 4;
            this.Keyboard.Size = new System.Drawing.Size(208, 459);
            this.Keyboard.Spacing = 2;
            this.Keyboard.TabIndex = 1;
            this.Keyboard.TechPassword = null;
            this.Keyboard.Text = "customKeyboard1";
            this.Keyboard.Timer = 0;
            this.Keyboard.UserPassword = null;
            this.Keyboard.OnKeyPreview += new SeltaTro.Controls.CustomKeyboard.KeyPreviewHandler(this.Keyboard_OnKeyPreview);
            this.Keyboard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Keyboard_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panel2.Controls.Add(this.ListBox);
            this.panel2.Controls.Add(this.SearchBox);
            this.panel2.Controls.Add(this.ButtonBar);
            this.panel2.Controls.Add(this.headerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(485, 459);
            // 
            // ListBox
            // 
            this.ListBox.BackColor = System.Drawing.Color.White;
            this.ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBox.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.ListBox.Location = new System.Drawing.Point(0, 102);
            this.ListBox.Name = "ListBox";
            this.ListBox.Size = new System.Drawing.Size(485, 263);
            this.ListBox.TabIndex = 8;
            // 
            // SearchBox
            // 
            this.SearchBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.SearchBox.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.SearchBox.Location = new System.Drawing.Point(0, 67);
            this.SearchBox.Name = "SearchBox";
            this.SearchBox.Size = new System.Drawing.Size(485, 35);
            this.SearchBox.TabIndex = 6;
            this.SearchBox.TextChanged += new System.EventHandler(this.SearchBox_TextChanged);
            // 
            // ButtonBar
            // 
            this.ButtonBar.ArrowColor = System.Drawing.Color.Green;
            this.ButtonBar.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.ButtonBar.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.ButtonBar.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ButtonBar.BorderColor = System.Drawing.Color.Black;
            this.ButtonBar.BorderWidth = 0;
            this.ButtonBar.ButtonColorPressed = System.Drawing.Color.Empty;
            this.ButtonBar.ButtonsPerPage = 2;
            this.ButtonBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonBar.ForeColor = System.Drawing.Color.White;
            this.ButtonBar.HighlightColor = System.Drawing.Color.White;
            this.ButtonBar.Location = new System.Drawing.Point(0, 370);
            this.ButtonBar.Name = "ButtonBar";
            this.ButtonBar.Offset = 1;
            this.ButtonBar.Orientation = SeltaTro.Controls.ButtonBar.ButtonBarOrientation.Horizontal;
            this.ButtonBar.ShadowColor = System.Drawing.Color.DimGray;
            this.ButtonBar.Size = new System.Drawing.Size(485, 89);
            this.ButtonBar.TabIndex = 5;
            this.ButtonBar.Text = "buttonBar1";
            this.ButtonBar.TextColorPressed = System.Drawing.Color.Black;
            this.ButtonBar.TextStyle = SeltaTro.Controls.TextStyle.Shadow;
            this.ButtonBar.ButtonClick += new SeltaTro.Controls.ButtonBar.ButtonClickEventHandler(this.ButtonBar_ButtonClick);
            // 
            // headerControl1
            // 
            this.headerControl1.ArrowColor = System.Drawing.Color.Green;
            this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.headerControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.headerControl1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.headerControl1.BorderColor = System.Drawing.Color.Black;
            this.headerControl1.BorderWidth = 0;
            this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.headerControl1.ForeColor = System.Drawing.Color.White;
            this.headerControl1.HighlightColor = System.Drawing.Color.White;
            this.headerControl1.Icon = null;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Offset = 1;
            this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
            this.headerControl1.SelectedItemIndex = 0;
            this.headerControl1.ShadowColor = System.Drawing.Color.DimGray;
            this.headerControl1.ShowCloseButton = false;
            this.headerControl1.Size = new System.Drawing.Size(485, 67);
            this.headerControl1.TabIndex = 2;
            this.headerControl1.Text = "headerControl1";
            this.headerControl1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            this.headerControl1.OnIconClicked += new SeltaTro.Controls.HeaderControl.IconClickedEventHandler(this.headerControl1_OnIconClicked);
            // 
            // ucList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucList";
            this.Size = new System.Drawing.Size(693, 459);
            this.Resize += new System.EventHandler(this.ucList_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private SeltaTro.Controls.CustomKeyboard Keyboard;
        private SeltaTro.Controls.HeaderControl headerControl1;
        private System.Windows.Forms.TextBox SearchBox;
        private SeltaTro.Controls.ButtonBar ButtonBar;
        private System.Windows.Forms.ListBox ListBox;
    }
}
