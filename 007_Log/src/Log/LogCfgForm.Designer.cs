namespace Log
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DorteTor.AdvUIControls;
    using Renvaren.UIElements;

    partial class LogCfgForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogCfgForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new UIUniformGrid();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnSave = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new UIGridPanel();
            this.pLblDisplayLVL = new AdvUILabel();
            this.pLbLPath = new AdvUILabel();
            this.pLblFileLvl = new AdvUILabel();
            this.pComboFileLVL = new AdvUIComboBox();
            this.pComboDisplayLVL = new AdvUIComboBox();
            this.pComboPath = new AdvUIComboBox();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Children.Add(this.pLblTitle);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5D);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0D, 0D, 0D, 0D, 640D, 60D);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 310D, 50D);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new UIMouseEventHandler(this.uiButton1_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 310D, 50D);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((Image)(resources.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0D, 0D, 0D, 0D, 640D, 40D);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 2;
            this.pLblTitle.Text = "LOG SETTINGS";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5D);
            this.uiGridPanel1.Children.Add(this.pLblDisplayLVL, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLbLPath, 0, 2);
            this.uiGridPanel1.Children.Add(this.pLblFileLvl, 0, 0);
            this.uiGridPanel1.Children.Add(this.pComboFileLVL, 1, 0);
            this.uiGridPanel1.Children.Add(this.pComboDisplayLVL, 1, 1);
            this.uiGridPanel1.Children.Add(this.pComboPath, 1, 2);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(75D, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 40D, 0D, 60D, 640D, 380D);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100D, GridLineValueType.Star, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // pLblDisplayLVL
            // 
            this.pLblDisplayLVL.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 264D, 53D);
            this.pLblDisplayLVL.Name = "pLblDisplayLVL";
            this.pLblDisplayLVL.Text = "Log level on display";
            // 
            // pLbLPath
            // 
            this.pLbLPath.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 264D, 53D);
            this.pLbLPath.Name = "pLbLPath";
            this.pLbLPath.TabIndex = 1;
            this.pLbLPath.Text = "Log Path";
            // 
            // pLblFileLvl
            // 
            this.pLblFileLvl.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 264D, 53D);
            this.pLblFileLvl.Name = "pLblFileLvl";
            this.pLblFileLvl.TabIndex = 2;
            this.pLblFileLvl.Text = "Log level on file";
            // 
            // pComboFileLVL
            // 
            this.pComboFileLVL.DataBindings.Add(new Renvaren.UIElements.ElementBinding(
                                                    "SelectedItem", "param_FileLVL", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboFileLVL.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 355D, 53D);
            this.pComboFileLVL.Name = "pComboFileLVL";
            this.pComboFileLVL.TabIndex = 3;
            // 
            // pComboDisplayLVL
            // 
            this.pComboDisplayLVL.DataBindings.Add(new Renvaren.UIElements.ElementBinding(
                                                       "SelectedItem", "param_DisplayLVL", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboDisplayLVL.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 355D, 53D);
            this.pComboDisplayLVL.Name = "pComboDisplayLVL";
            this.pComboDisplayLVL.TabIndex = 4;
            // 
            // pComboPath
            // 
            this.pComboPath.DataBindings.Add(new Renvaren.UIElements.ElementBinding(
                                                 "SelectedItem", "param_FilePath", DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboPath.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0D, 0D, 0D, 0D, 355D, 53D);
            this.pComboPath.Name = "pComboPath";
            this.pComboPath.TabIndex = 5;
            // 
            // LogCfgForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LogCfgForm";
            this.Text = "LogCfgForm";
            this.WindowState = FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private UIUniformGrid uiUniformGrid1;
        private AdvUIButton pBtnCancel;
        private AdvUIButton pBtnSave;
        private AdvUICaption pLblTitle;
        private UIGridPanel uiGridPanel1;
        private AdvUILabel pLblDisplayLVL;
        private AdvUILabel pLbLPath;
        private AdvUILabel pLblFileLvl;
        private AdvUIComboBox pComboFileLVL;
        private AdvUIComboBox pComboDisplayLVL;
        private AdvUIComboBox pComboPath;

    }
}
