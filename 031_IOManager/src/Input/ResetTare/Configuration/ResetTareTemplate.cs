using System.ComponentModel;
using System.Drawing;
using AdvUIControls;
using Renvaren.UIElements;
using AdvUIControls.Media;

namespace IO_Manager.Input.ResetTare.Configuration
{
    //  Class for showing configuration instaces in short summary view.
    public class ResetTareTemplate : UIUserPanel
    {
        #region Class members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Shows only the Instance ID in the summary list; other fields appear in the details
        /// template.
        /// </summary>
        private AdvUILabel uiLabelCode;
        #endregion

        public ResetTareTemplate()
        {
            //  UI controls' initialization 
            InitializeComponent();
        }

        /// <summary>
        /// Beep before the base handling, as in the details template.
        /// </summary>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "Instance", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiLabelCode.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 254, 94);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3);
            // 
            // ResetTareTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiLabelCode);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(260, 100);
            this.ResumeLayout();

        }
        #endregion
    }
}
