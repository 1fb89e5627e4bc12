using System;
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
    /// <summary>
    /// Three-row numeric keypad for whole numbers; subclasses only change which keys fill column 3
    /// of rows 0 and 1.
    /// </summary>
    internal class AdvKeyboardCB_NumericIntLayout : AdvKeyboardCB_Layout
    {
        private System.ComponentModel.IContainer components;
        private UIGridPanel uiMainGridPanel;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private UIGridPanel uiGridPanel3;
        private UIElementPanelControl uiElementPanelControl1;

        #region Methods

        protected override void SetButtonsLayout()
        {
            // Each button goes into the row panel matching its KeyRow, at its KeyColumn; a KeyRow
            // outside 0 to 2 matches no case, so that button is never placed.
            foreach (AdvKeyboardButton buttonKeyboard in this.m_ButtonList)
            {
                int nRow = buttonKeyboard.Info.KeyRow;
                switch( nRow )
                {
                    case 0:
                        this.uiGridPanel1.Children.Add( buttonKeyboard, buttonKeyboard.Info.KeyColumn, 0 );
                        break;
                    case 1:
                        this.uiGridPanel2.Children.Add( buttonKeyboard, buttonKeyboard.Info.KeyColumn, 0 );
                        break;
                    case 2:
                        this.uiGridPanel3.Children.Add( buttonKeyboard, buttonKeyboard.Info.KeyColumn, 0 );
                        break;

                }
              }
        }

        /// <summary>
        /// Digits 1-9 take columns 0-2 of rows 0-2, 0 sits at row 2 column 3, and column 4 holds
        /// delete, escape and enter; row 0 also has clear at column 5.
        /// </summary>
        protected override void CreateInfoButtonList()
        {
            this.m_buttonsInfoList.Clear();
            //TYP    VALUE    ROW   COLUMN
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "1", ( byte )'1', 0, 0, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "2", ( byte )'2', 0, 1, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "3", ( byte )'3', 0, 2, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            // Delete sends 8, escape 27 and enter 13, the ASCII backspace, escape and
            // carriage-return codes.
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )8, 0, 4, KeyType.keyBase, KeyboardRes.iconDel, KeyStyle.System ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )'q', 0, 5, KeyType.keyBase, KeyboardRes.iconClear, KeyStyle.System ) );

            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "4", ( byte )'4', 1, 0,(m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "5", ( byte )'5', 1, 1, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "6", ( byte )'6', 1, 2, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )27, 1, 4, KeyType.keyBase, KeyboardRes.iconEsc, KeyStyle.System ) );

            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "7", ( byte )'7', 2, 0, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "8", ( byte )'8', 2, 1, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "9", ( byte )'9', 2, 2, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "0", ( byte )'0', 2, 3, (m_currentLanguage.Equals("fr", StringComparison.OrdinalIgnoreCase)==true)? KeyType.keyBaseWideSecondRow:KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )13, 2, 4, KeyType.keyBase, KeyboardRes.iconEnter, KeyStyle.System ) );

            //Spezial Buttons
            this.CreateInfoSpecialButtonList();

        }

        /// <summary>
        /// Fills column 3 of rows 0 and 1, which the digit keys leave free; subclasses override
        /// this to put sign or separator keys there.
        /// </summary>
        protected virtual void CreateInfoSpecialButtonList()
        {
            this.Style = Map.NUMERIC_INT;
            // Blank keys with value 0 occupy the free cells so rows 0 and 1 keep a key in every
            // column.
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )0, 0, 3, KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )0, 1, 3, KeyType.keyBase ) );
        }
        #endregion

        #region Windows-Elemente

        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Row panels 2 and 3 have five columns with the last set to 200 percent, so their column-4
        /// key (escape, enter) spans double width, while row 1 has six equal columns to fit clear.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.uiMainGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiMainGridPanel
            // 
            this.uiMainGridPanel.Children.Add( this.uiGridPanel1, 0, 0 );
            this.uiMainGridPanel.Children.Add( this.uiGridPanel2, 0, 1 );
            this.uiMainGridPanel.Children.Add( this.uiGridPanel3, 0, 2 );
            this.uiMainGridPanel.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiMainGridPanel.EnableScroll = false;
            this.uiMainGridPanel.Layout = new Renvaren.UIElements.ElementLayout( Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 5, 5, 5, 5, 790, 290 );
            this.uiMainGridPanel.Name = "uiMainGridPanel";
            this.uiMainGridPanel.Rows.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiMainGridPanel.Rows.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiMainGridPanel.Rows.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiMainGridPanel.IsHitTestVisible = false;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness( 5 );
            this.uiGridPanel1.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout( Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 50, 0, 50, 0, 690, 96 );
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel1.IsHitTestVisible = false;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness( 5 );
            this.uiGridPanel2.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel2.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel2.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel2.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel2.Columns.Add( new Renvaren.UIElements.GridLinePosition( 200, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout( Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 50, 0, 50, 0, 690, 96 );
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel2.TabIndex = 1;
            this.uiGridPanel2.IsHitTestVisible = false;

            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness( 5 );
            this.uiGridPanel3.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel3.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel3.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel3.Columns.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel3.Columns.Add( new Renvaren.UIElements.GridLinePosition( 200, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout( Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Middle, 50, 0, 50, 0, 690, 96 );
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add( new Renvaren.UIElements.GridLinePosition( 100, Renvaren.UIElements.GridLineValueType.Percent, true ) );
            this.uiGridPanel3.TabIndex = 2;
            this.uiGridPanel3.IsHitTestVisible = false;
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.Transparent;
            this.uiElementPanelControl1.Children.Add( this.uiMainGridPanel );
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Padding = new Renvaren.UIElements.Thickness( 3 );
            this.uiElementPanelControl1.Size = new System.Drawing.Size( 800, 300 );
            // 
            // AdvKeyboardCB_NumericLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size( 800, 300 );
            this.ControlBox = false;
            this.Controls.Add( this.uiElementPanelControl1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvKeyboardCB_NumericLayout";
            this.uiElementPanelControl1.ResumeElementLayout( false );
            this.ResumeLayout( false );

        }

        #endregion
    }
}
