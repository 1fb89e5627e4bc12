using CbScaleConfiguration.Form.Scale;
using System.Drawing;
using System.Windows.Forms;
using Log;
using Renvaren.UIElements;
using CbScaleCommunication;

namespace CbScaleConfiguration.Panel.SumScale
{
    internal partial class CfgSumScaleMenu : UIUserPanel
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfgSumScaleMenu));
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnFeautures = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnSpecific = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnTare = new DorteTor.AdvUIControls.AdvUIButton();
            this.pZero = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnStability = new DorteTor.AdvUIControls.AdvUIButton();
            this.pSecondary = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnFields = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnSettings = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnFeautures);
            this.uiUniformGrid1.Children.Add(this.pBtnSpecific);
            this.uiUniformGrid1.Children.Add(this.pBtnTare);
            this.uiUniformGrid1.Children.Add(this.pZero);
            this.uiUniformGrid1.Children.Add(this.pBtnStability);
            this.uiUniformGrid1.Children.Add(this.pSecondary);
            this.uiUniformGrid1.Children.Add(this.pBtnFields);
            this.uiUniformGrid1.Children.Add(this.pBtnSettings);
            this.uiUniformGrid1.Columns = 3;
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 5, 630, 430);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 3;
            // 
            // pBtnFeautures
            // 
            this.pBtnFeautures.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pBtnFeautures.Name = "pBtnFeautures";
            this.pBtnFeautures.PressedText.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pBtnFeautures, "pBtnFeautures");
            this.pBtnFeautures.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnFeautures_Click);
            // 
            // pBtnSpecific
            // 
            this.pBtnSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pBtnSpecific.Name = "pBtnSpecific";
            this.pBtnSpecific.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pBtnSpecific.TabIndex = 1;
            resources.ApplyResources(this.pBtnSpecific, "pBtnSpecific");
            this.pBtnSpecific.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSpecific_Click);
            // 
            // pBtnTare
            // 
            this.pBtnTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pBtnTare.Name = "pBtnTare";
            this.pBtnTare.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pBtnTare.TabIndex = 2;
            resources.ApplyResources(this.pBtnTare, "pBtnTare");
            this.pBtnTare.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnTare_Click);
            // 
            // pZero
            // 
            this.pZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pZero.Name = "pZero";
            this.pZero.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pZero.TabIndex = 3;
            resources.ApplyResources(this.pZero, "pZero");
            this.pZero.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pZero_Click);
            // 
            // pBtnStability
            // 
            this.pBtnStability.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pBtnStability.Name = "pBtnStability";
            this.pBtnStability.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pBtnStability.TabIndex = 4;
            resources.ApplyResources(this.pBtnStability, "pBtnStability");
            this.pBtnStability.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnStability_Click);
            // 
            // pSecondary
            // 
            this.pSecondary.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pSecondary.Name = "pSecondary";
            this.pSecondary.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pSecondary.TabIndex = 5;
            resources.ApplyResources(this.pSecondary, "pSecondary");
            this.pSecondary.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSecondary_Click);
            // 
            // pBtnFields
            // 
            this.pBtnFields.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pBtnFields.Name = "pBtnFields";
            this.pBtnFields.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pBtnFields.TabIndex = 7;
            resources.ApplyResources(this.pBtnFields, "pBtnFields");
            this.pBtnFields.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnFields_Click);
            // 
            // pBtnSettings
            // 
            this.pBtnSettings.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 200, 133);
            this.pBtnSettings.Name = "pBtnSettings";
            this.pBtnSettings.PressedText.ForeColor = System.Drawing.Color.Black;
            this.pBtnSettings.TabIndex = 1;
            resources.ApplyResources(this.pBtnSettings, "pBtnSettings");
            this.pBtnSettings.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSettings_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // CfgSumScaleMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid1);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

        }

        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private System.ComponentModel.IContainer components;
        private DorteTor.AdvUIControls.AdvUIButton pBtnFeautures;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSpecific;
        private DorteTor.AdvUIControls.AdvUIButton pBtnTare;
        private DorteTor.AdvUIControls.AdvUIButton pZero;
        private DorteTor.AdvUIControls.AdvUIButton pBtnStability;
        private DorteTor.AdvUIControls.AdvUIButton pSecondary;
        private DorteTor.AdvUIControls.AdvUIButton pBtnFields;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSettings;
    }
}
