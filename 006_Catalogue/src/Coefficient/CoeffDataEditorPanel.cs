/*
 * Shows one Coefficient's code, value, operation and rounding in read-only labels, with two
 * buttons that raise events for the host. Setting DataContext pushes the object into the labels
 * through setData, which marshals onto the UI thread when needed. The clear button nulls
 * DataContext, so the labels are blanked by that same path before ItemCleared is raised. Captions
 * are replaced from CoefficientDbManager and the localized resources only when the platform is not
 * Win32NT.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.OutlookControls;
using Renvaren.Controls.SmartGrid;
using Renvaren.UIElements;
using DBLib;
using AdvUIControls;
using DesignPatterns;

namespace Catalogue.Coefficient
{
    public partial class CoeffDataEditorPanel : Renvaren.UIElements.UIUserPanel
	{
		#region Constructor

		public CoeffDataEditorPanel()
		{
			// This call is required by the Windows Forms Designer.
			InitializeComponent();
			// initResource must run after InitializeComponent, because it overwrites the captions
			// the designer has just set.
			initResource();
		}

		/// <summary>
		/// Captions come from the manager singleton, which is null on desktop Windows, so this returns
		/// early there and keeps the designer defaults.
		/// </summary>
		private void initResource()
		{
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				return;
			}
			this.lblCode.Text = CoefficientDbManager.GetCodeText();
			this.lblValue.Text = CoefficientDbManager.GetValueText();
			this.lblOperation.Text = CoefficientDbManager.GetOperationText();
			this.lblRound.Text = CoefficientDbManager.GetRoundText();

            uiButtonLink.Text = CoefficientDbManager.GetHeaderText();
            // The clear button takes the localized delete text rather than a caption stored in the
            // manager.
            uiClearItem.Text = Localization.Resource.txt_Delete;
        }

		#endregion Constructor

		#region Properties

        #region Button_Click

        /// <summary>
        /// Raised with null EventArgs when the link button is clicked; with no handler attached,
        /// the click does nothing.
        /// </summary>
        public event EventHandler Link_Click;

        private void uiButtonLink_Click(object sender, UIMouseEventArgs e)
        {
            if (Link_Click != null)
            {
                Link_Click(this, null);
            }
        }
        #endregion Button_Click

        public override object DataContext
		{
			get
			{
				return base.DataContext;
			}
			set
			{
				base.DataContext = value;
				// The explicit cast throws InvalidCastException for any value that is not a
				// Coefficient; null passes through and clears the labels.
				setData(this, (Coefficient)value);
			}
		}

		#region Methods

		private delegate void setDataDelegate(object sender, Coefficient item);
		private void setData(object sender, Coefficient item)
		{
			if (this.InvokeRequired)
			{
				// Invoke runs setData again on the UI thread and waits for it; the early return
				// keeps the calling thread from touching the controls.
				this.Invoke(new setDataDelegate(setData), new object[] { sender, item });
				return;
			}

			if (item == null)
			{
				this.txtCode.Text = this.txtRound.Text = this.txtValue.Text = this.txtOperation.Text = null;
				return;
			}

			txtCode.Text = Convert.ToString(item.Code);
			txtRound.Text = Convert.ToString(item.Round);
			txtValue.Text = Convert.ToString(item.Value);
			// Stored keys "Multiplication" and "Division" are shown by their localized names; any
			// other string, null included, is shown exactly as stored.
			switch (item.Operation)
			{
				case CoefficientDbManager.Multiplication:
					txtOperation.Text = Localization.Resource.txt_CoeffOpMulti;
					break;
				case CoefficientDbManager.Division:
					txtOperation.Text = Localization.Resource.txt_CoeffOpDiv;
					break;
				default:
					txtOperation.Text = item.Operation;
					break;
			}
		}

		#endregion Methods

        #region Clear_Click

        public event EventHandler ItemCleared;

        private void uiClearItem_Click(object sender, UIMouseEventArgs e)
        {
            // This clears the inner grid's data context and this panel's DataContext before
            // listeners are told.
            this.uiGridPanel1.DataContext = null;
            // Because this goes through the DataContext override, setData(null) blanks all four
            // value labels before the event fires.
            this.DataContext = null;
            if (this.ItemCleared != null)
            {
                this.ItemCleared(this, null);
            }
        }
        #endregion Clear_Click
        #endregion Properties
    }
}
