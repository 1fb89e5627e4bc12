/*
 * Shows a traffic light's remote settings in the same 530x350 two-column grid. RemoteEnable and
 * RemoteTL appear as check boxes, and RemoteIp and RemotePort as text labels, all bound to the
 * data source. Only rows 0 to 3 are filled, so rows 4 to 6 stay empty. The check boxes are not
 * hit-test visible, so they show their bound value but do not react to clicks. Captions are
 * localized after InitializeComponent creates them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TrafficLight.Configuration
{
    public class TrafficLightDetailTemplate2 : Renvaren.UIElements.UIUserPanel
    {
        private System.ComponentModel.IContainer components = null;

        #region designer properties

        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelRemoteEnable;
        private AdvUIControls.AdvUILabel uiLabelRemoteIp;
        private AdvUIControls.AdvUILabel ulLableOutGreen;
        private AdvUIControls.AdvUILabel uiLabelRemotePort;
        private AdvUIControls.AdvUILabel uiLabelOutRed;
        private AdvUIControls.AdvUICheckBox advUICheckBox1;
        private AdvUIControls.AdvUILabel uiLabelTL;
        private AdvUIControls.AdvUICheckBox advUICheckBox2;
        #endregion

        public TrafficLightDetailTemplate2()
        {
            this.InitializeComponent(); 

            this.uiLabelRemoteEnable.Text = Localization.Resource.txt_RemoteEnable;
            this.uiLabelTL.Text = Localization.Resource.txt_RemoteTL;
            this.uiLabelRemoteIp.Text = Localization.Resource.txt_RemoteIp;
            this.uiLabelRemotePort.Text = Localization.Resource.txt_RemotePort;
        }


        protected override void OnMouseDown(Renvaren.UIElements.UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();            
            base.OnMouseDown(e);

        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The grid keeps seven equal star rows, so the four filled rows keep the same height of
        /// about 49 as in the seven-row detail panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelRemoteEnable = new AdvUIControls.AdvUILabel();
            this.uiLabelRemoteIp = new AdvUIControls.AdvUILabel();
            this.ulLableOutGreen = new AdvUIControls.AdvUILabel();
            this.uiLabelRemotePort = new AdvUIControls.AdvUILabel();
            this.uiLabelOutRed = new AdvUIControls.AdvUILabel();
            this.advUICheckBox1 = new AdvUIControls.AdvUICheckBox();
            this.uiLabelTL = new AdvUIControls.AdvUILabel();
            this.advUICheckBox2 = new AdvUIControls.AdvUICheckBox();
            this.SuspendLayout();
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelRemoteEnable, 0, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelRemoteIp, 0, 2);
            this.uiGridPanelBack.Children.Add(this.ulLableOutGreen, 1, 2);
            this.uiGridPanelBack.Children.Add(this.uiLabelRemotePort, 0, 3);
            this.uiGridPanelBack.Children.Add(this.uiLabelOutRed, 1, 3);
            this.uiGridPanelBack.Children.Add(this.advUICheckBox1, 1, 0);
            this.uiGridPanelBack.Children.Add(this.uiLabelTL, 0, 1);
            this.uiGridPanelBack.Children.Add(this.advUICheckBox2, 1, 1);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 524, 344);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // uiLabelRemoteEnable
            // 
            this.uiLabelRemoteEnable.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelRemoteEnable.Name = "uiLabelRemoteEnable";
            this.uiLabelRemoteEnable.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelRemoteEnable.Text = "RemoteEnable";
            // 
            // uiLabelRemoteIp
            // 
            this.uiLabelRemoteIp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelRemoteIp.Name = "uiLabelRemoteIp";
            this.uiLabelRemoteIp.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelRemoteIp.TabIndex = 2;
            this.uiLabelRemoteIp.Text = "RemoteIp";
            // 
            // ulLableOutGreen
            // 
            this.ulLableOutGreen.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "RemoteIp", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ulLableOutGreen.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.ulLableOutGreen.Name = "ulLableOutGreen";
            this.ulLableOutGreen.Padding = new Renvaren.UIElements.Thickness(3);
            this.ulLableOutGreen.TabIndex = 3;
            // 
            // uiLabelRemotePort
            // 
            this.uiLabelRemotePort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelRemotePort.Name = "uiLabelRemotePort";
            this.uiLabelRemotePort.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelRemotePort.TabIndex = 4;
            this.uiLabelRemotePort.Text = "RemotePort";
            // 
            // uiLabelOutRed
            // 
            this.uiLabelOutRed.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "RemotePort", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uiLabelOutRed.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelOutRed.Name = "uiLabelOutRed";
            this.uiLabelOutRed.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelOutRed.TabIndex = 5;
            // 
            // advUICheckBox1
            // 
            this.advUICheckBox1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "RemoteEnable", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.advUICheckBox1.IsHitTestVisible = false;
            this.advUICheckBox1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.advUICheckBox1.Name = "advUICheckBox1";
            this.advUICheckBox1.TabIndex = 6;
            // 
            // uiLabelTL
            // 
            this.uiLabelTL.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.uiLabelTL.Name = "uiLabelTL";
            this.uiLabelTL.Padding = new Renvaren.UIElements.Thickness(3);
            this.uiLabelTL.Text = "RemoteTL";
            // 
            // advUICheckBox2
            // 
            this.advUICheckBox2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "RemoteTL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.advUICheckBox2.IsHitTestVisible = false;
            this.advUICheckBox2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 262, 49);
            this.advUICheckBox2.Name = "advUICheckBox2";
            this.advUICheckBox2.TabIndex = 6;
            // 
            // TrafficLightDetailTemplate2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelBack);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(530, 350);
            this.ResumeLayout();

        }


    }
}
