using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

namespace Start.GUI
{
    /// <summary>
    /// Information page of the service menu: installed software (build.xml), Start version, board
    /// (BSP version and date, GPIO driver), network address and MAC; the patch button lists the
    /// installed patches (PatchForm).
    /// </summary>
    public class InfoForm : Form
    {
        private UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UILabel pLblTitle;
        private UILabel pLblInfo;
        private static readonly ElementLayout Fill = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 100, 40);

        public InfoForm()
        {
            InitializeComponent();
            // Manual placement keeps the Bounds set next from being moved by automatic
            // positioning.
            StartPosition = FormStartPosition.Manual;
            // Fills the primary screen's working area rather than the 640x480 design size.
            Bounds = Screen.PrimaryScreen.WorkingArea;
            string swName, swVersion, bspCode, bspVersion, bspDate, gpioVersion;
            ProcessManager.loadFirmwareInfo(out swName, out swVersion);
            ProcessManager.loadSystemInfo(out bspCode, out bspVersion, out bspDate, out gpioVersion);
            pLblTitle.Text = StartResourceManager.Instance.GetString("Informations");
            // The Start line shows this assembly's version. Both IP and MAC are read each time the
            // form opens.
            pLblInfo.Text = string.Format("{0}: {1} {2}\nStart: {3}\n{4}: {5} ({6})\nGPIO: {7}\nIP: {8}\nMAC: {9}",
                StartResourceManager.Instance.GetString("SWcode"), swName, swVersion, Assembly.GetExecutingAssembly().GetName().Version,
                StartResourceManager.Instance.GetString("BSPcode"), bspVersion, bspDate, gpioVersion,
                NetworkInfo.LocalIpAddress, NetworkInfo.GetMACString());
        }

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void pBtnPatch_Click(object sender, UIMouseEventArgs e)
        {
            var patchForm = new PatchForm();
            patchForm.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            patchForm.Dispose();
        }

        private UIButton NewButton(string key, UIMouseEventHandler click)
        {
            // The key is both the resource key of the text and the name suffix, for example
            // "pBtnBack".
            var button = new UIButton { Text = StartResourceManager.Instance.GetString(key), Name = "pBtn" + key, Layout = Fill };
            button.Font = new Font("Roboto", 12F, FontStyle.Bold);
            button.ForeColor = Color.LightSteelBlue;
            button.BackColor = Color.Transparent;
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.uiElementPanelControl1 = new UIElementPanelControl();
            this.uiGridPanel1 = new UIGridPanel();
            this.pLblTitle = new UILabel { AutoSize = false, Name = "pLblTitle", Layout = Fill };
            this.pLblInfo = new UILabel { AutoSize = false, Name = "pLblInfo", Layout = Fill };
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            this.uiElementPanelControl1.BackColor = Color.FromArgb(33, 60, 89);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new Size(640, 480);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(50, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(50, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(40, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(60, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0, 2, 1);
            this.uiGridPanel1.Children.Add(this.pLblInfo, 0, 1, 2, 1);
            this.uiGridPanel1.Children.Add(NewButton("Back", this.pBtnBack_Click), 0, 2);
            this.uiGridPanel1.Children.Add(NewButton("InfoPATCH", this.pBtnPatch_Click), 1, 2);
            this.pLblTitle.BackColor = Color.FromArgb(48, 105, 161);
            this.pLblTitle.Font = new Font("Roboto", 14F, FontStyle.Regular);
            this.pLblTitle.ForeColor = Color.LightSteelBlue;
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Thickness(10, 0, 0, 0);
            this.pLblInfo.Font = new Font("Roboto", 14F, FontStyle.Bold);
            this.pLblInfo.ForeColor = Color.White;
            this.pLblInfo.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            this.pLblInfo.TextPadding = new Thickness(20, 20, 0, 0);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InfoForm";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
