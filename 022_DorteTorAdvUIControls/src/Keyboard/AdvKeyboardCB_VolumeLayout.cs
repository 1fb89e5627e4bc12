using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
#if DORTETOR
using DorteTor.AdvUIControls.Resources;
#else
using AdvUIControls.Localization;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
    internal class AdvKeyboardCB_VolumeLayout : AdvKeyboardCB_Layout
    {
        #region Data Members

        private System.ComponentModel.IContainer components = null;
        private UIGridPanel uiMainGridPanel;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private UIGridPanel uiGridPanel3;
        private UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel4;
        private UIGridPanel uiGridPanel5;
        private UIGridPanel uiGridPanel6;

        #endregion

        #region Layout Methods

        protected override void CreateInfoButtonList()
        {
            // The style must be set before the list is built. The "l" and "ml" unit keys only make
            // sense for this volume style.
            Style = Map.VOLUME;
            // The separator key takes the current culture's character, so it shows "," or "." to
            // match how the entered value will be read.
            string decSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The list is cleared first so that rebuilding the layout doesn't add a second set of
            // keys.
            m_buttonsInfoList.Clear();

            // Row 1
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("1", 49, 0, 0, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            // The second argument is the character code the key sends. For the digits this is the
            // ASCII code of the label, for example '2' is 50.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("2", 50, 0, 1, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("3", 51, 0, 2, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            // Codes 112, 114, 121 and 122 are not the codes of their labels, so the handler has to
            // treat them as commands rather than as text.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("±", 114, 0, 3, KeyType.keyBase));

            // Row 2
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("4", 52, 1, 0, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("5", 53, 1, 1, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("6", 54, 1, 2, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            // The KeyColumn values in each row must stay below the column count of the sub-grid
            // that SetButtonsLayout picks for that row. Rows 0 to 2 have four columns, rows 3 and
            // 4 have two, and row 5 has one.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(decSep, 112, 1, 3, KeyType.keyBase));

            // Row 3
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("7", 55, 2, 0, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("8", 56, 2, 1, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("9", 57, 2, 2, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));
            // Zero sits at the end of the third row rather than under the other digits.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("0", 48, 2, 3, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)) ? KeyType.keyEnhanced : KeyType.keyBase));

            // Row 4
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("l", 121, 3, 0, KeyType.keyBase, null, KeyStyle.Special));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("ml", 122, 3, 1, KeyType.keyBase, null, KeyStyle.Special));

            // Row 5
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 8, 4, 0, KeyType.keyBase, KeyboardRes.iconDel, KeyStyle.System));
            // Delete sends 8 (backspace) and cancel sends 27 (escape). Their labels are empty
            // because each key shows an icon instead.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 27, 4, 1, KeyType.keyBase, KeyboardRes.iconEsc, KeyStyle.System));

            // Row 6
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 13, 5, 0, KeyType.keyBase, KeyboardRes.iconEnter, KeyStyle.System));
        }

        protected override void SetButtonsLayout()
        {
            // Each button goes into the sub-grid for its KeyRow, at column KeyColumn, in that
            // sub-grid's single row. A KeyRow outside 0 to 5 matches no case, so that button is
            // never placed.
            foreach (var b in m_ButtonList)
                switch (b.Info.KeyRow)
                {
                    case 0:
                        uiGridPanel1.Children.Add(b, b.Info.KeyColumn, 0);
                        break;

                    case 1:
                        uiGridPanel2.Children.Add(b, b.Info.KeyColumn, 0);
                        break;

                    case 2:
                        uiGridPanel3.Children.Add(b, b.Info.KeyColumn, 0);
                        break;

                    case 3:
                        uiGridPanel4.Children.Add(b, b.Info.KeyColumn, 0);
                        break;

                    case 4:
                        uiGridPanel5.Children.Add(b, b.Info.KeyColumn, 0);
                        break;

                    case 5:
                        uiGridPanel6.Children.Add(b, b.Info.KeyColumn, 0);
                        break;
                }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Releases the designer's container, then lets the base class dispose of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.uiMainGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel5 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel6 = new Renvaren.UIElements.UIGridPanel();
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiMainGridPanel
            // 
            this.uiMainGridPanel.Children.Add(this.uiGridPanel1, 0, 0);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel4, 1, 0);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel5, 1, 1);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel6, 1, 2);
            this.uiMainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiMainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiMainGridPanel.EnableScroll = false;
            this.uiMainGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 5, 5, 5, 784, 284);
            this.uiMainGridPanel.Name = "uiMainGridPanel";
            this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiMainGridPanel.IsHitTestVisible = false;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 10, 0, 20, 0, 362, 94);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.IsHitTestVisible = false;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 10, 0, 20, 0, 362, 94);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 1;
            this.uiGridPanel2.IsHitTestVisible = false;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 10, 0, 20, 0, 362, 94);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel3.TabIndex = 2;
            this.uiGridPanel3.IsHitTestVisible = false;
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 20, 0, 10, 0, 362, 94);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel4.TabIndex = 3;
            this.uiGridPanel4.IsHitTestVisible = false;
            // 
            // uiGridPanel5
            // 
            this.uiGridPanel5.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel5.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 20, 0, 10, 0, 362, 94);
            this.uiGridPanel5.Name = "uiGridPanel5";
            this.uiGridPanel5.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel5.TabIndex = 4;
            this.uiGridPanel5.IsHitTestVisible = false;
            // 
            // uiGridPanel6
            // 
            this.uiGridPanel6.CellPadding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiGridPanel6.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel6.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 20, 0, 10, 0, 362, 94);
            this.uiGridPanel6.Name = "uiGridPanel6";
            this.uiGridPanel6.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel6.TabIndex = 5;
            this.uiGridPanel6.IsHitTestVisible = false;
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.Transparent;
            this.uiElementPanelControl1.Children.Add(this.uiMainGridPanel);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 300);
            // 
            // AdvKeyboardCB_VolumeLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvKeyboardCB_VolumeLayout";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
