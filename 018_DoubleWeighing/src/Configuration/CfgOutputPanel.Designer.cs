namespace DoubleWeighing.Configuration
{
    partial class CfgOutputPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfgOutputPanel));
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiPanel1 = new Renvaren.UIElements.UIPanel();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonTrafficLight = new AccessLvl.AdvUIButton();
            this.uiButtonWeighingOperationEnd = new AccessLvl.AdvUIButton();
            this.uiButtonTransmissionOk = new AccessLvl.AdvUIButton();
            this.uiButtonScaleSelected = new AccessLvl.AdvUIButton();
            this.uiButtonDeviceReady = new AccessLvl.AdvUIButton();
            this.uiButtonScaleWorking = new AccessLvl.AdvUIButton();
            this.uiButtonCardAccept = new AccessLvl.AdvUIButton();
            this.uiButtonCardReject = new AccessLvl.AdvUIButton();
            this.uiButtonNextPage = new AccessLvl.AdvUIButton();
            this.uiPanel2 = new Renvaren.UIElements.UIPanel();
            this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
            this.uiUniformGrid2 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonEVDELIX = new AccessLvl.AdvUIButton();
            this.uiButtonTareInScale = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "OUTPUT CONFIGURATION";
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.uiPanel1);
            this.uiPagePanel.Children.Add(this.uiPanel2);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 40, 10, 10, 630, 330);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;   
            this.uiPagePanel.TabIndex = 9;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Children.Add(this.uiUniformGrid1);
            this.uiPanel1.Children.Add(this.uiButtonNextPage);
            this.uiPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 330);
            this.uiPanel1.Name = "uiPanel1";
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.uiButtonTrafficLight);
            this.uiUniformGrid1.Children.Add(this.uiButtonWeighingOperationEnd);
            this.uiUniformGrid1.Children.Add(this.uiButtonTransmissionOk);
            this.uiUniformGrid1.Children.Add(this.uiButtonScaleSelected);
            this.uiUniformGrid1.Children.Add(this.uiButtonDeviceReady);
            this.uiUniformGrid1.Children.Add(this.uiButtonScaleWorking);
            this.uiUniformGrid1.Children.Add(this.uiButtonCardAccept);
            this.uiUniformGrid1.Children.Add(this.uiButtonCardReject);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 60, 0, 570, 330);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 2;
            // 
            // uiButtonTrafficLight
            // 
            this.uiButtonTrafficLight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonTrafficLight.Name = "uiButtonTrafficLight";
            this.uiButtonTrafficLight.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTrafficLight.SmartImage")));
            this.uiButtonTrafficLight.TabIndex = 1;
            this.uiButtonTrafficLight.Text = "Traffic light";
            this.uiButtonTrafficLight.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonTrafficLight.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTrafficLight_Click);
            // 
            // uiButtonWeighingOperationEnd
            // 
            this.uiButtonWeighingOperationEnd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonWeighingOperationEnd.Name = "uiButtonWeighingOperationEnd";
            this.uiButtonWeighingOperationEnd.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonWeighingOperationEnd.SmartImage")));
            this.uiButtonWeighingOperationEnd.TabIndex = 1;
            this.uiButtonWeighingOperationEnd.Text = "Weighing op. end";
            this.uiButtonWeighingOperationEnd.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonWeighingOperationEnd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonWeighingOperationEnd_Click);
            // 
            // uiButtonTransmissionOk
            // 
            this.uiButtonTransmissionOk.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonTransmissionOk.Name = "uiButtonTransmissionOk";
            this.uiButtonTransmissionOk.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTransmissionOk.SmartImage")));
            this.uiButtonTransmissionOk.TabIndex = 1;
            this.uiButtonTransmissionOk.Text = "Transmission Ok";
            this.uiButtonTransmissionOk.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonTransmissionOk.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTransmissionOk_Click);
            // 
            // uiButtonScaleSelected
            // 
            this.uiButtonScaleSelected.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonScaleSelected.Name = "uiButtonScaleSelected";
            this.uiButtonScaleSelected.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleSelected.SmartImage")));
            this.uiButtonScaleSelected.TabIndex = 1;
            this.uiButtonScaleSelected.Text = "Scale selected";
            this.uiButtonScaleSelected.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonScaleSelected.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleSelected_Click);
            // 
            // uiButtonDeviceReady
            // 
            this.uiButtonDeviceReady.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonDeviceReady.Name = "uiButtonDeviceReady";
            this.uiButtonDeviceReady.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeviceReady.SmartImage")));
            this.uiButtonDeviceReady.TabIndex = 1;
            this.uiButtonDeviceReady.Text = "Device ready";
            this.uiButtonDeviceReady.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonDeviceReady.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeviceReady_Click);
            // 
            // uiButtonScaleWorking
            // 
            this.uiButtonScaleWorking.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonScaleWorking.Name = "uiButtonScaleWorking";
            this.uiButtonScaleWorking.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleWorking.SmartImage")));
            this.uiButtonScaleWorking.TabIndex = 1;
            this.uiButtonScaleWorking.Text = "Scale working";
            this.uiButtonScaleWorking.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonScaleWorking.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleWorking_Click);
            // 
            // uiButtonCardAccept
            // 
            this.uiButtonCardAccept.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonCardAccept.Name = "uiButtonCardAccept";
            this.uiButtonCardAccept.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCardAccept.SmartImage")));
            this.uiButtonCardAccept.TabIndex = 1;
            this.uiButtonCardAccept.Text = "Card accepted";
            this.uiButtonCardAccept.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonCardAccept.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCardAccept_Click);
            // 
            // uiButtonCardReject
            // 
            this.uiButtonCardReject.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonCardReject.Name = "uiButtonCardReject";
            this.uiButtonCardReject.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCardReject.SmartImage")));
            this.uiButtonCardReject.TabIndex = 1;
            this.uiButtonCardReject.Text = "Card rejected";
            this.uiButtonCardReject.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonCardReject.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCardReject_Click);
            // 
            // uiButtonNextPage
            //  
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Fill, 558, 0, 0, 0, 60, 330);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            //
            // uiPanel2
            //    
            this.uiPanel2.Children.Add(this.uiButtonPreviousPage);
            this.uiPanel2.Children.Add(this.uiUniformGrid2);
            this.uiPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 330);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.TabIndex = 1;
            // 
            // uiButtonPreviousPage
            //  
            this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPreviousPage.Flat = true;
            this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 60, 330);
            this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
            this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
            this.uiButtonPreviousPage.TabIndex = 2;
            this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            // 
            // uiUniformGrid2
            // 
            this.uiUniformGrid2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid2.Children.Add(this.uiButtonEVDELIX);
            this.uiUniformGrid2.Children.Add(this.uiButtonTareInScale);
            this.uiUniformGrid2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 60, 0, 0, 0, 570, 330);
            this.uiUniformGrid2.Name = "uiUniformGrid2";
            this.uiUniformGrid2.Rows = 4;
            this.uiUniformGrid2.TabIndex = 3;
            // 
            // uiButtonEVDELIX
            // 
            this.uiButtonEVDELIX.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonEVDELIX.Name = "uiButtonEVDELIX";
            this.uiButtonEVDELIX.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonEVDELIX.SmartImage")));
            this.uiButtonEVDELIX.TabIndex = 2;
            this.uiButtonEVDELIX.Text = "Evdelix Done";
            this.uiButtonEVDELIX.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonEVDELIX.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonEVDELIX_Click);
            // 
            // uiButtonTareInScale
            // 
            this.uiButtonTareInScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 275, 72);
            this.uiButtonTareInScale.Name = "uiButtonTareInScale";
            this.uiButtonTareInScale.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTareInScale.SmartImage")));
            this.uiButtonTareInScale.TabIndex = 1;
            this.uiButtonTareInScale.Text = "Tare in scale";
            this.uiButtonTareInScale.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonTareInScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTareInScale_Click);
            // 
            // CfgOutputPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;   
            this.Children.Add(this.uiCaption);
            this.Children.Add(this.uiPagePanel);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();

        }

        #endregion

        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private Renvaren.UIElements.UIPanel uiPanel1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton uiButtonTrafficLight;
        private AccessLvl.AdvUIButton uiButtonWeighingOperationEnd;
        private AccessLvl.AdvUIButton uiButtonTransmissionOk;
        private AccessLvl.AdvUIButton uiButtonScaleSelected;
        private AccessLvl.AdvUIButton uiButtonDeviceReady;
        private AccessLvl.AdvUIButton uiButtonScaleWorking;
        private AccessLvl.AdvUIButton uiButtonNextPage;
        private Renvaren.UIElements.UIPanel uiPanel2;
        private AccessLvl.AdvUIButton uiButtonPreviousPage;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid2;
        private AccessLvl.AdvUIButton uiButtonCardAccept;
        private AccessLvl.AdvUIButton uiButtonCardReject;
        private AccessLvl.AdvUIButton uiButtonEVDELIX;
        private AccessLvl.AdvUIButton uiButtonTareInScale;
    }
}
