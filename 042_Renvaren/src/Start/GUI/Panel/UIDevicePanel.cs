/*
 * Shows a titled panel where the user picks a storage device from a drop-down filled once, at
 * construction, from StorageDevice.GetDeviceList. The designer part lays out the title bar, the
 * label and combo row, and a detail label. The constructor then localizes the label, loads and
 * preselects the devices, and styles the open list, and GetStorageDevice reads the choice back.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace Start.GUI.Panel
{
    /// <summary>
    /// Panel to choose a storage device
    /// </summary>
    public partial class UIDevicePanel : UIUserPanel
    {
        #region ctor
        /// <summary>
        /// Ctor
        /// </summary>
        public UIDevicePanel()
            : base()
        {
            InitializeComponent();
           
            // Replaces the designer placeholder text with the localized string for the
            // "ChooseDevice" key.
            this.pLblDevice.Text = StartResourceManager.Instance.GetString("ChooseDevice");
          
            this.pComboStorageDevice.StringData = StorageDevice.GetDeviceList().ToArray();
            // Preselects the first listed device so the combo does not start blank.
            this.pComboStorageDevice.SelectedIndex = 0;

            // Styles the open list to match the closed combo: same font, dark text on white, with
            // the selected row inverted to white on the border blue.
            this.pComboStorageDevice.ListView.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ListView.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.pComboStorageDevice.ListView.BackColor = System.Drawing.Color.White;
            this.pComboStorageDevice.ListView.SelectedFont = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ListView.SelectedForeColor = System.Drawing.Color.White;
            this.pComboStorageDevice.ListView.SelectedBackColor = System.Drawing.Color.FromArgb(48, 105, 161);
        }
        #endregion

        #region properties

       
        /// <summary>
        /// The title of the panel
        /// </summary>
        public string Title
        {
            // Has no backing field; the label's text is the only storage.
            get { return this.pLblTitle.Text; }
            set { this.pLblTitle.Text = value; }
        }

        /// <summary>
        /// The label text
        /// </summary>
        public string DetailText
        {
            get { return this.pLblDetailText.Text; }
            set { this.pLblDetailText.Text = value; }
        }

        #endregion
        #region methods

        /// <summary>
        /// Returns the combo's displayed text, which is the device string as listed, not an index.
        /// </summary>
        public string GetStorageDevice()
        {
            return this.pComboStorageDevice.Text;
        }
        #endregion
    }
}
