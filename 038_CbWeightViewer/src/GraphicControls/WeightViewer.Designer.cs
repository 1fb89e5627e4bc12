namespace CbWeightViewer.GraphicControls
{
    partial class WeightViewer
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblScaleName;
        private System.Windows.Forms.Label lblMinWeight;
        private System.Windows.Forms.PictureBox imgZero;
        private System.Windows.Forms.PictureBox imgStandstill;
        private System.Windows.Forms.PictureBox imgTareType;
        private System.Windows.Forms.Label lblWeightType;
        private System.Windows.Forms.Label lblTare;
        private System.Windows.Forms.Label lblTare1;
        private System.Windows.Forms.Label lblTare2;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Timer pRefreshTimer;
        private System.Windows.Forms.Label lblNetUnit;
        private System.Windows.Forms.Timer timerClick;
        private System.Windows.Forms.Timer pTimerVisible;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightViewer));
            this.lblRange = new System.Windows.Forms.Label();
            this.lblScaleName = new System.Windows.Forms.Label();
            this.lblMinWeight = new System.Windows.Forms.Label();
            this.imgZero = new System.Windows.Forms.PictureBox();
            this.imgStandstill = new System.Windows.Forms.PictureBox();
            this.imgTareType = new System.Windows.Forms.PictureBox();
            this.lblWeightType = new System.Windows.Forms.Label();
            this.lblTare = new System.Windows.Forms.Label();
            this.lblTare1 = new System.Windows.Forms.Label();
            this.lblTare2 = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.pRefreshTimer = new System.Windows.Forms.Timer();
            this.lblNetUnit = new System.Windows.Forms.Label();
            this.timerClick = new System.Windows.Forms.Timer();
            this.pTimerVisible = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lblRange
            // 
            this.lblRange.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblRange.Location = new System.Drawing.Point(3, 3);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(40, 21);
            this.lblRange.Text = "W1";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblScaleName
            // 
            this.lblScaleName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lblScaleName.Location = new System.Drawing.Point(472, 3);
            this.lblScaleName.Name = "lblScaleName";
            this.lblScaleName.Size = new System.Drawing.Size(35, 35);
            this.lblScaleName.Text = "A";
            this.lblScaleName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblScaleName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WeightViewer_MouseDown);
            this.lblScaleName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WeightViewer_MouseUp);
            // 
            // lblMinWeight
            // 
            this.lblMinWeight.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblMinWeight.Location = new System.Drawing.Point(3, 57);
            this.lblMinWeight.Name = "lblMinWeight";
            this.lblMinWeight.Size = new System.Drawing.Size(40, 21);
            this.lblMinWeight.Text = "MIN";
            this.lblMinWeight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // imgZero
            // 
            this.imgZero.BackColor = System.Drawing.Color.Transparent;
            this.imgZero.Image = ((System.Drawing.Image)(resources.GetObject("imgZero.Image")));
            this.imgZero.Location = new System.Drawing.Point(50, 30);
            this.imgZero.Name = "imgZero";
            this.imgZero.Size = new System.Drawing.Size(21, 21);
            // 
            // imgStandstill
            // 
            this.imgStandstill.BackColor = System.Drawing.Color.Transparent;
            this.imgStandstill.Image = ((System.Drawing.Image)(resources.GetObject("imgStandstill.Image")));
            this.imgStandstill.Location = new System.Drawing.Point(50, 3);
            this.imgStandstill.Name = "imgStandstill";
            this.imgStandstill.Size = new System.Drawing.Size(21, 21);
            // 
            // imgTareType
            // 
            this.imgTareType.BackColor = System.Drawing.Color.Transparent;
            this.imgTareType.Image = ((System.Drawing.Image)(resources.GetObject("imgTareType.Image")));
            this.imgTareType.Location = new System.Drawing.Point(50, 57);
            this.imgTareType.Name = "imgTareType";
            this.imgTareType.Size = new System.Drawing.Size(21, 21);
            // 
            // lblWeightType
            // 
            this.lblWeightType.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblWeightType.Location = new System.Drawing.Point(3, 30);
            this.lblWeightType.Name = "lblWeightType";
            this.lblWeightType.Size = new System.Drawing.Size(40, 21);
            this.lblWeightType.Text = "B";
            this.lblWeightType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTare
            // 
            this.lblTare.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
            this.lblTare.Location = new System.Drawing.Point(133, 3);
            this.lblTare.Name = "lblTare";
            this.lblTare.Size = new System.Drawing.Size(320, 40);
            this.lblTare.Text = "PT 123456789 kg";
            // 
            // lblTare1
            // 
            this.lblTare1.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lblTare1.Location = new System.Drawing.Point(133, 49);
            this.lblTare1.Name = "lblTare1";
            this.lblTare1.Size = new System.Drawing.Size(170, 27);
            this.lblTare1.Text = "PT 123456789 kg";
            // 
            // lblTare2
            // 
            this.lblTare2.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.lblTare2.Location = new System.Drawing.Point(327, 49);
            this.lblTare2.Name = "lblTare2";
            this.lblTare2.Size = new System.Drawing.Size(170, 27);
            this.lblTare2.Text = "PT 123456789 kg";
            // 
            // lblNet
            // 
            this.lblNet.Font = new System.Drawing.Font("Tahoma", 38F, System.Drawing.FontStyle.Bold);
            this.lblNet.Location = new System.Drawing.Point(91, 76);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(341, 62);
            this.lblNet.Text = "123456789";
            this.lblNet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pRefreshTimer
            // 
            this.pRefreshTimer.Interval = 500;
            this.pRefreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // lblNetUnit
            // 
            this.lblNetUnit.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
            this.lblNetUnit.ForeColor = System.Drawing.Color.Black;
            this.lblNetUnit.Location = new System.Drawing.Point(438, 86);
            this.lblNetUnit.Name = "lblNetUnit";
            this.lblNetUnit.Size = new System.Drawing.Size(69, 51);
            this.lblNetUnit.Text = "kg";
            // 
            // timerClick
            // 
            this.timerClick.Interval = 5000;
            this.timerClick.Tick += new System.EventHandler(this.timerClick_Tick);
            // 
            // pTimerVisible
            // 
            this.pTimerVisible.Interval = 1000;
            this.pTimerVisible.Tick += new System.EventHandler(this.pTimerVisible_Tick);
            // 
            // WeightViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblScaleName);
            this.Controls.Add(this.lblNetUnit);
            this.Controls.Add(this.lblNet);
            this.Controls.Add(this.lblTare2);
            this.Controls.Add(this.lblTare1);
            this.Controls.Add(this.lblTare);
            this.Controls.Add(this.lblWeightType);
            this.Controls.Add(this.imgTareType);
            this.Controls.Add(this.imgStandstill);
            this.Controls.Add(this.imgZero);
            this.Controls.Add(this.lblMinWeight);
            this.Controls.Add(this.lblRange);
            this.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.Name = "WeightViewer";
            this.Size = new System.Drawing.Size(510, 140);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WeightViewer_MouseMove);
            this.ParentChanged += new System.EventHandler(this.WeightViewer_ParentChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WeightViewer_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WeightViewer_MouseUp);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
