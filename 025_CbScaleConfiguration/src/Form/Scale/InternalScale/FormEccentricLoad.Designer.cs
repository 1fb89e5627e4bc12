using DorteTor.AdvUIControls;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    partial class FormEccentricLoad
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEccentricLoad));
            this.uiElementPanelControlEccentricLoad = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelEccentricLoadForm = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelCells = new Renvaren.UIElements.UIUniformGrid();
            this.uiLabelCell2 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell4 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell6 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell8 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell10 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell12 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell14 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell16 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell1 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell3 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell5 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell7 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell9 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell11 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell13 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCell15 = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelDL = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiGridPanelCurrentWeight = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCurentWeight = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelCurrentWeight = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelMsg = new DorteTor.AdvUIControls.AdvUILabel();
            this.pGridCoeff = new Renvaren.UIElements.UIUniformGrid();
            this.eccentricLoadItem1 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem2 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem3 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem4 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem5 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem6 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem7 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem8 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem9 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem10 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem11 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem12 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem13 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem14 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem15 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.eccentricLoadItem16 = new CbScaleConfiguration.Form.Scale.InternalScale.EccentricLoadItem();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonCalibrate = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControlEccentricLoad.SuspendElementLayout();
            this.eccentricLoadItem1.SuspendLayout();
            this.eccentricLoadItem2.SuspendLayout();
            this.eccentricLoadItem3.SuspendLayout();
            this.eccentricLoadItem4.SuspendLayout();
            this.eccentricLoadItem5.SuspendLayout();
            this.eccentricLoadItem6.SuspendLayout();
            this.eccentricLoadItem7.SuspendLayout();
            this.eccentricLoadItem8.SuspendLayout();
            this.eccentricLoadItem9.SuspendLayout();
            this.eccentricLoadItem10.SuspendLayout();
            this.eccentricLoadItem11.SuspendLayout();
            this.eccentricLoadItem12.SuspendLayout();
            this.eccentricLoadItem13.SuspendLayout();
            this.eccentricLoadItem14.SuspendLayout();
            this.eccentricLoadItem15.SuspendLayout();
            this.eccentricLoadItem16.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlEccentricLoad
            // 
            resources.ApplyResources(this.uiElementPanelControlEccentricLoad, "uiElementPanelControlEccentricLoad");
            this.uiElementPanelControlEccentricLoad.Children.Add(this.uiLabelEccentricLoadForm);
            this.uiElementPanelControlEccentricLoad.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControlEccentricLoad.Name = "uiElementPanelControlEccentricLoad";
            // 
            // uiLabelEccentricLoadForm
            // 
            this.uiLabelEccentricLoadForm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelEccentricLoadForm.Name = "uiLabelEccentricLoadForm";
            this.uiLabelEccentricLoadForm.TabIndex = 1;
            resources.ApplyResources(this.uiLabelEccentricLoadForm, "uiLabelEccentricLoadForm");
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridCoeff, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.uiGridPanel3, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiGridPanelCurrentWeight, 0, 2);
            this.uiGridPanel2.Children.Add(this.uiLabelMsg, 0, 1);
            this.uiGridPanel2.Children.Add(this.uiGridPanel4, 0, 3);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 450, 430);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Auto, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Auto, true));
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanel3.BorderThickness = 1;
            this.uiGridPanel3.Children.Add(this.uiGridPanelCells, 0, 0);
            this.uiGridPanel3.Children.Add(this.uiLabelDL, 0, 1);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 440, 145);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Padding = new Renvaren.UIElements.Thickness(1);
            this.uiGridPanel3.RoundedCornerRadius = 3;
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiGridPanelCells
            // 
            this.uiGridPanelCells.Children.Add(this.uiLabelCell2);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell4);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell6);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell8);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell10);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell12);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell14);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell16);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell1);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell3);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell5);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell7);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell9);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell11);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell13);
            this.uiGridPanelCells.Children.Add(this.uiLabelCell15);
            this.uiGridPanelCells.Columns = 8;
            this.uiGridPanelCells.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 436, 84);
            this.uiGridPanelCells.Name = "uiGridPanelCells";
            this.uiGridPanelCells.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiGridPanelCells.RoundedCornerRadius = 3;
            this.uiGridPanelCells.TabIndex = 1;
            // 
            // uiLabelCell2
            // 
            this.uiLabelCell2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell2.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell2, "uiLabelCell2");
            this.uiLabelCell2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell2.Name = "uiLabelCell2";
            this.uiLabelCell2.TabIndex = 11;
            this.uiLabelCell2.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell4
            // 
            this.uiLabelCell4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell4.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell4, "uiLabelCell4");
            this.uiLabelCell4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell4.Name = "uiLabelCell4";
            this.uiLabelCell4.TabIndex = 13;
            this.uiLabelCell4.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell6
            // 
            this.uiLabelCell6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell6.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell6, "uiLabelCell6");
            this.uiLabelCell6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell6.Name = "uiLabelCell6";
            this.uiLabelCell6.TabIndex = 15;
            this.uiLabelCell6.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell8
            // 
            this.uiLabelCell8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell8.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell8, "uiLabelCell8");
            this.uiLabelCell8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell8.Name = "uiLabelCell8";
            this.uiLabelCell8.TabIndex = 17;
            this.uiLabelCell8.Tag = "";
            this.uiLabelCell8.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell10
            // 
            this.uiLabelCell10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell10.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell10, "uiLabelCell10");
            this.uiLabelCell10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell10.Name = "uiLabelCell10";
            this.uiLabelCell10.TabIndex = 19;
            this.uiLabelCell10.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell12
            // 
            this.uiLabelCell12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell12.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell12, "uiLabelCell12");
            this.uiLabelCell12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell12.Name = "uiLabelCell12";
            this.uiLabelCell12.TabIndex = 21;
            this.uiLabelCell12.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell14
            // 
            this.uiLabelCell14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell14.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell14, "uiLabelCell14");
            this.uiLabelCell14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell14.Name = "uiLabelCell14";
            this.uiLabelCell14.TabIndex = 10;
            this.uiLabelCell14.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell16
            // 
            this.uiLabelCell16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell16.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell16, "uiLabelCell16");
            this.uiLabelCell16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell16.Name = "uiLabelCell16";
            this.uiLabelCell16.TabIndex = 12;
            this.uiLabelCell16.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell1
            // 
            this.uiLabelCell1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell1.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell1, "uiLabelCell1");
            this.uiLabelCell1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell1.Name = "uiLabelCell1";
            this.uiLabelCell1.TabIndex = 14;
            this.uiLabelCell1.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell3
            // 
            this.uiLabelCell3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell3.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell3, "uiLabelCell3");
            this.uiLabelCell3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell3.Name = "uiLabelCell3";
            this.uiLabelCell3.TabIndex = 16;
            this.uiLabelCell3.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell5
            // 
            this.uiLabelCell5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell5.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell5, "uiLabelCell5");
            this.uiLabelCell5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell5.Name = "uiLabelCell5";
            this.uiLabelCell5.TabIndex = 18;
            this.uiLabelCell5.Tag = "";
            this.uiLabelCell5.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell7
            // 
            this.uiLabelCell7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell7.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell7, "uiLabelCell7");
            this.uiLabelCell7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell7.Name = "uiLabelCell7";
            this.uiLabelCell7.TabIndex = 20;
            this.uiLabelCell7.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell9
            // 
            this.uiLabelCell9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell9.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell9, "uiLabelCell9");
            this.uiLabelCell9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell9.Name = "uiLabelCell9";
            this.uiLabelCell9.TabIndex = 20;
            this.uiLabelCell9.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell11
            // 
            this.uiLabelCell11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell11.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell11, "uiLabelCell11");
            this.uiLabelCell11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell11.Name = "uiLabelCell11";
            this.uiLabelCell11.TabIndex = 20;
            this.uiLabelCell11.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell13
            // 
            this.uiLabelCell13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell13.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell13, "uiLabelCell13");
            this.uiLabelCell13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell13.Name = "uiLabelCell13";
            this.uiLabelCell13.TabIndex = 20;
            this.uiLabelCell13.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelCell15
            // 
            this.uiLabelCell15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCell15.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelCell15, "uiLabelCell15");
            this.uiLabelCell15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 53, 39);
            this.uiLabelCell15.Name = "uiLabelCell15";
            this.uiLabelCell15.TabIndex = 20;
            this.uiLabelCell15.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelDL
            // 
            this.uiLabelDL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelDL.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelDL, "uiLabelDL");
            this.uiLabelDL.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 3, 3, 3, 3, 430, 50);
            this.uiLabelDL.Name = "uiLabelDL";
            this.uiLabelDL.TabIndex = 24;
            this.uiLabelDL.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiGridPanelCurrentWeight
            // 
            this.uiGridPanelCurrentWeight.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanelCurrentWeight.Children.Add(this.uiLabelCurentWeight, 0, 0);
            this.uiGridPanelCurrentWeight.Children.Add(this.uiLabelCurrentWeight, 1, 0);
            this.uiGridPanelCurrentWeight.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCurrentWeight.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCurrentWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 450, 60);
            this.uiGridPanelCurrentWeight.Name = "uiGridPanelCurrentWeight";
            this.uiGridPanelCurrentWeight.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelCurrentWeight.TabIndex = 23;
            // 
            // uiLabelCurentWeight
            // 
            resources.ApplyResources(this.uiLabelCurentWeight, "uiLabelCurentWeight");
            this.uiLabelCurentWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 260, 50);
            this.uiLabelCurentWeight.Name = "uiLabelCurentWeight";
            this.uiLabelCurentWeight.TabIndex = 2;
            this.uiLabelCurentWeight.TextAlignment = Renvaren.Drawing.Alignment.Right;
            // 
            // uiLabelCurrentWeight
            // 
            this.uiLabelCurrentWeight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiLabelCurrentWeight.BorderThickness = 1;
            this.uiLabelCurrentWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 170, 50);
            this.uiLabelCurrentWeight.Name = "uiLabelCurrentWeight";
            this.uiLabelCurrentWeight.TabIndex = 1;
            this.uiLabelCurrentWeight.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // uiLabelMsg
            // 
            this.uiLabelMsg.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelMsg, "uiLabelMsg");
            this.uiLabelMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 440, 145);
            this.uiLabelMsg.Name = "uiLabelMsg";
            this.uiLabelMsg.TabIndex = 7;
            this.uiLabelMsg.TextAlignment = Renvaren.Drawing.Alignment.Left;
            // 
            // pGridCoeff
            // 
            this.pGridCoeff.Children.Add(this.eccentricLoadItem1);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem2);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem3);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem4);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem5);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem6);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem7);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem8);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem9);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem10);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem11);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem12);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem13);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem14);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem15);
            this.pGridCoeff.Children.Add(this.eccentricLoadItem16);
            this.pGridCoeff.Columns = 1;
            this.pGridCoeff.EnableScroll = false;
            this.pGridCoeff.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 180, 430);
            this.pGridCoeff.Name = "pGridCoeff";
            this.pGridCoeff.Padding = new Renvaren.UIElements.Thickness(3);
            this.pGridCoeff.Rows = 16;
            this.pGridCoeff.TabIndex = 26;
            // 
            // eccentricLoadItem1
            // 
            this.eccentricLoadItem1.EnableScroll = false;
            this.eccentricLoadItem1.LabelText = "1";
            this.eccentricLoadItem1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem1.Name = "eccentricLoadItem1";
            this.eccentricLoadItem1.TabIndex = 12;
            // 
            // eccentricLoadItem2
            // 
            this.eccentricLoadItem2.LabelText = "2";
            this.eccentricLoadItem2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem2.Name = "eccentricLoadItem2";
            this.eccentricLoadItem2.TabIndex = 1;
            // 
            // eccentricLoadItem3
            // 
            this.eccentricLoadItem3.LabelText = "3";
            this.eccentricLoadItem3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem3.Name = "eccentricLoadItem3";
            this.eccentricLoadItem3.TabIndex = 2;
            // 
            // eccentricLoadItem4
            // 
            this.eccentricLoadItem4.LabelText = "4";
            this.eccentricLoadItem4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem4.Name = "eccentricLoadItem4";
            this.eccentricLoadItem4.TabIndex = 3;
            // 
            // eccentricLoadItem5
            // 
            this.eccentricLoadItem5.LabelText = "5";
            this.eccentricLoadItem5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem5.Name = "eccentricLoadItem5";
            this.eccentricLoadItem5.TabIndex = 4;
            // 
            // eccentricLoadItem6
            // 
            this.eccentricLoadItem6.LabelText = "6";
            this.eccentricLoadItem6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem6.Name = "eccentricLoadItem6";
            this.eccentricLoadItem6.TabIndex = 5;
            // 
            // eccentricLoadItem7
            // 
            this.eccentricLoadItem7.LabelText = "7";
            this.eccentricLoadItem7.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem7.Name = "eccentricLoadItem7";
            this.eccentricLoadItem7.TabIndex = 6;
            // 
            // eccentricLoadItem8
            // 
            this.eccentricLoadItem8.LabelText = "8";
            this.eccentricLoadItem8.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem8.Name = "eccentricLoadItem8";
            this.eccentricLoadItem8.TabIndex = 7;
            // 
            // eccentricLoadItem9
            // 
            this.eccentricLoadItem9.LabelText = "9";
            this.eccentricLoadItem9.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem9.Name = "eccentricLoadItem9";
            this.eccentricLoadItem9.TabIndex = 8;
            // 
            // eccentricLoadItem10
            // 
            this.eccentricLoadItem10.LabelText = "10";
            this.eccentricLoadItem10.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem10.Name = "eccentricLoadItem10";
            this.eccentricLoadItem10.TabIndex = 9;
            // 
            // eccentricLoadItem11
            // 
            this.eccentricLoadItem11.LabelText = "11";
            this.eccentricLoadItem11.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem11.Name = "eccentricLoadItem11";
            this.eccentricLoadItem11.TabIndex = 10;
            // 
            // eccentricLoadItem12
            // 
            this.eccentricLoadItem12.LabelText = "12";
            this.eccentricLoadItem12.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem12.Name = "eccentricLoadItem12";
            this.eccentricLoadItem12.TabIndex = 11;
            // 
            // eccentricLoadItem13
            // 
            this.eccentricLoadItem13.LabelText = "13";
            this.eccentricLoadItem13.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem13.Name = "eccentricLoadItem13";
            this.eccentricLoadItem13.TabIndex = 11;
            // 
            // eccentricLoadItem14
            // 
            this.eccentricLoadItem14.LabelText = "14";
            this.eccentricLoadItem14.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem14.Name = "eccentricLoadItem14";
            this.eccentricLoadItem14.TabIndex = 11;
            // 
            // eccentricLoadItem15
            // 
            this.eccentricLoadItem15.LabelText = "15";
            this.eccentricLoadItem15.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem15.Name = "eccentricLoadItem15";
            this.eccentricLoadItem15.TabIndex = 11;
            // 
            // eccentricLoadItem16
            // 
            this.eccentricLoadItem16.LabelText = "16";
            this.eccentricLoadItem16.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 174, 26);
            this.eccentricLoadItem16.Name = "eccentricLoadItem16";
            this.eccentricLoadItem16.TabIndex = 11;
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel4.Children.Add(this.uiButtonCancel, 1, 0);
            this.uiGridPanel4.Children.Add(this.uiButtonCalibrate, 0, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(150D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 450, 60);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel4.TabIndex = 24;
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 170, 50);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCancel.SmartImage")));
            this.uiButtonCancel.TabIndex = 5;
            resources.ApplyResources(this.uiButtonCancel, "uiButtonCancel");
            this.uiButtonCancel.TextImageSpacing = 3;
            this.uiButtonCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonCalibrate
            // 
            this.uiButtonCalibrate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 260, 50);
            this.uiButtonCalibrate.Name = "uiButtonCalibrate";
            this.uiButtonCalibrate.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonCalibrate.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCalibrate.SmartImage")));
            this.uiButtonCalibrate.TabIndex = 6;
            resources.ApplyResources(this.uiButtonCalibrate, "uiButtonCalibrate");
            this.uiButtonCalibrate.TextImageSpacing = 3;
            this.uiButtonCalibrate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCalibrate_Click);
            // 
            // FormEccentricLoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlEccentricLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEccentricLoad";
            this.uiElementPanelControlEccentricLoad.ResumeElementLayout(false);
            this.eccentricLoadItem1.ResumeLayout();
            this.eccentricLoadItem2.ResumeLayout();
            this.eccentricLoadItem3.ResumeLayout();
            this.eccentricLoadItem4.ResumeLayout();
            this.eccentricLoadItem5.ResumeLayout();
            this.eccentricLoadItem6.ResumeLayout();
            this.eccentricLoadItem7.ResumeLayout();
            this.eccentricLoadItem8.ResumeLayout();
            this.eccentricLoadItem9.ResumeLayout();
            this.eccentricLoadItem10.ResumeLayout();
            this.eccentricLoadItem11.ResumeLayout();
            this.eccentricLoadItem12.ResumeLayout();
            this.eccentricLoadItem13.ResumeLayout();
            this.eccentricLoadItem14.ResumeLayout();
            this.eccentricLoadItem15.ResumeLayout();
            this.eccentricLoadItem16.ResumeLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIElementPanelControl uiElementPanelControlEccentricLoad;
        private AdvUICaption uiLabelEccentricLoadForm;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIUniformGrid uiGridPanelCells;
        private AdvUILabel uiLabelCell2;
        private AdvUILabel uiLabelCell4;
        private AdvUILabel uiLabelCell6;
        private AdvUILabel uiLabelCell8;
        private AdvUILabel uiLabelCell10;
        private AdvUILabel uiLabelCell12;
        private AdvUILabel uiLabelCell14;
        private AdvUILabel uiLabelCell16;
        private AdvUILabel uiLabelCell1;
        private AdvUILabel uiLabelCell3;
        private AdvUILabel uiLabelCell5;
        private AdvUILabel uiLabelDL;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCurrentWeight;
        private AdvUILabel uiLabelCurentWeight;
        private AdvUILabel uiLabelCurrentWeight;
        private AdvUILabel uiLabelMsg;
        private Renvaren.UIElements.UIUniformGrid pGridCoeff;
        private EccentricLoadItem eccentricLoadItem1;
        private EccentricLoadItem eccentricLoadItem2;
        private EccentricLoadItem eccentricLoadItem3;
        private EccentricLoadItem eccentricLoadItem4;
        private EccentricLoadItem eccentricLoadItem5;
        private EccentricLoadItem eccentricLoadItem6;
        private EccentricLoadItem eccentricLoadItem7;
        private EccentricLoadItem eccentricLoadItem8;
        private EccentricLoadItem eccentricLoadItem9;
        private EccentricLoadItem eccentricLoadItem10;
        private EccentricLoadItem eccentricLoadItem11;
        private EccentricLoadItem eccentricLoadItem12;
        private AdvUILabel uiLabelCell7;
        private AdvUILabel uiLabelCell9;
        private AdvUILabel uiLabelCell11;
        private AdvUILabel uiLabelCell13;
        private AdvUILabel uiLabelCell15;
        private EccentricLoadItem eccentricLoadItem13;
        private EccentricLoadItem eccentricLoadItem14;
        private EccentricLoadItem eccentricLoadItem15;
        private EccentricLoadItem eccentricLoadItem16;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private AdvUIButton uiButtonCancel;
        private AdvUIButton uiButtonCalibrate;

    }
}
