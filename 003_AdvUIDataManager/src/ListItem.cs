using System;
using System.Collections.Generic;
using Renvaren.UIElements;
using AdvUIControls;
using System.ComponentModel;
using DBLib.DataManager;
using DesignPatterns;
using System.Windows.Forms;
using AdvUIDataManager.List;
using AdvUIDataManager.Resources;

namespace AdvUIDataManager
{
    /// <summary>
    /// Represents the list item control which lets the user pick a value from a string list.
    /// </summary>
    public class ListItem : TextBoxItem
    {
        #region Private Members

        /// <summary>
        /// Private member of the public property <see cref="AdvUIDataManager.ListItem.PageItemsNumber">PageItemsNumber</see>.
        /// </summary>
        private int pPageItemsNumber = Screen.PrimaryScreen.Bounds.Height >= 600 ? 12 : 8;
        private AdvUIDataManager.List.StringListManager pManager;
        private EventHandler p_ListShowing;

        /// <summary>
        /// Private member of the public property <see cref="AdvUIDataManager.ListItem.StringData">StringData</see>.
        /// </summary>
        private string[] pStringData;

        #endregion Private Members

        #region Inherited Members

        /// <summary>
        /// The string picker never enters search mode; setting it has no effect.
        /// </summary>
        internal override bool SearchMode
        {
            get { return false; }
            set { }
        }

        protected override Renvaren.UIElements.UIControl CreateUIControl()
        {
            Renvaren.UIElements.UIControl PUIControl =  base.CreateUIControl();
            if (PUIControl is AdvUITextBox)
            {
                (PUIControl as AdvUITextBox).ReadOnly = true;
                (PUIControl as AdvUITextBox).DefaultText = Resource.ListItemDefaultText + "...";
                // Read-only and not focusable, so a tap opens the picker instead of an editor.
                PUIControl.IsFocusable = false;
            }
            PUIControl.Click += new UIMouseEventHandler(uiControl_Click);
            pManager = new AdvUIDataManager.List.StringListManager();
            // Copies the current settings once; only StringData is later forwarded to the manager,
            // so page size, item size and caption changed after this point are not applied.
            pManager.StringData = StringData;
            pManager.PageItemsNumber = PageItemsNumber;
            pManager.UIItemSize = UIItemSize;
            pManager.Caption = HeaderText;
            return PUIControl;
        }

        public event EventHandler ListShowing
        {
            add { p_ListShowing += value; }
            remove { p_ListShowing -= value; }
        }

        private void uiControl_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                if (p_ListShowing != null)
                {
                    // Raised before the dialog opens, so handlers can still change StringData for
                    // this showing.
                    p_ListShowing(this, null);
                }
                // Preselects the current text, and the result is written back even when unchanged.
                pManager.SelectedItem = this.UIControl.Text;
                pManager.ShowListDialog();
                this.UIControl.Text = pManager.SelectedItem;
            }
            catch (Exception Ex)
            {
                Log.LogFile.ShowError(Ex);
            }
        }

        #endregion Inherited Members

        public override void Dispose()
        {
            UIControl.Click -= new UIMouseEventHandler(uiControl_Click);
            // Assumes CreateUIControl has created the manager.
            pManager.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Represents the string array from which the values are filled in the items picker.
        /// </summary>
        public string[] StringData
        {
            get
            {
                return pStringData;
            }
            set
            {
                pStringData = value;
                if (pManager != null)
                {
                    pManager.StringData = value;
                }
            }
        }

        /// <summary>
        /// Represents the number of strings which is loaded in one batch when the dialog is scrolled.
        /// </summary>
        public int PageItemsNumber
        {
            get
            {
                return pPageItemsNumber;
            }
            set
            {
                // Values of zero or less are ignored.
                if (value > 0)
                    pPageItemsNumber = value;
            }
        }

        /// <summary>
        /// Size of a single list item
        /// </summary>
        public System.Drawing.Size? UIItemSize { get; set; }
    }
}
