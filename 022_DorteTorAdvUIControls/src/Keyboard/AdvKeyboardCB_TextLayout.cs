/*
 * Builds a touch text keyboard as a borderless 800x300 form whose four stacked grid rows show
 * either a letter page or one of two symbol pages. CreateInfoButtonList fills the shared
 * m_buttonsInfoList with a French, German or default letter set plus the Del, Caps Lock, Enter and
 * Esc entries. It also splits AdvKeyboardButton.dictionarySimbols into page-one and page-two info
 * lists by positionPage. CreateButtons turns those info lists into buttons and adds the
 * page-switch keys, so it needs the info lists built first. The page handlers place a list's
 * buttons into the row grids by KeyRow and KeyColumn, first releasing Caps Lock when it is on and
 * the language is not "it".
 */
namespace DorteTor.AdvUIControls.Keyboard
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Renvaren.UIElements;
    using Renvaren.UIElements.Controls;

    // Begin! Class AdvKeyboardCB_TextLayout.
    internal class AdvKeyboardCB_TextLayout : AdvKeyboardCB_Layout
    {
        // Private constructs.
        private AdvKeyboardButtonInfo m_capsLockInfo;
        /// <summary>
        /// Symbol buttons for the first alternative page, built in CreateButtons from
        /// m_alternativeInfoListPg0 plus the "1/2" and "abc" switch keys.
        /// </summary>
        private List<AdvKeyboardSpecialButton> m_alternativeButtonListPg0 = new List<AdvKeyboardSpecialButton>();         // Keys for alternative pg0.
        /// <summary>
        /// Receives every symbol from the shared dictionary whose positionPage is 0.
        /// </summary>
        private List<AdvKeyboardButtonInfo> m_alternativeInfoListPg0 = new List<AdvKeyboardButtonInfo>();
        /// <summary>
        /// Buttons for the second alternative page: its symbols plus the "2/2" key that leads back
        /// to page one.
        /// </summary>
        private List<AdvKeyboardSpecialButton> m_alternativeButtonListPg1 = new List<AdvKeyboardSpecialButton>();         // Keys for alternative pg1.
        /// <summary>
        /// Receives every symbol whose positionPage is not 0, so any page value other than 0 lands
        /// here.
        /// </summary>
        private List<AdvKeyboardButtonInfo> m_alternativeInfoListPg1 = new List<AdvKeyboardButtonInfo>();
        private IContainer components;					// Required designer variable.

        // Empty constructor for winform designer use.
        public AdvKeyboardCB_TextLayout()
        {
        }

        // Overridden Functions.
        protected override void CreateInfoButtonList()	// Create specific info buttons.
        {
            // Style is reset and the shared info list emptied before refilling, so a language
            // change does not keep the previous layout's keys.
            this.Style = Map.DEFAULT;
            m_buttonsInfoList.Clear();

            // Only "fr" and "de" get their own letter sets; any other code, including "it" which
            // the page handlers test, falls back to QWERTY.
            switch (m_currentLanguage)
            {
                case "fr":
                    CreateAZERTYinfoList();
                    break;
                case "de":
                    CreateQWERTZinfoList();
                    break;
                default:
                    CreateQWERTYinfoList();
                    break;
            }

            // The caps lock entry is created before AddSpecialInfoButtons adds it, so the list
            // holds this new object; CreateButtons later changes its KeyImage in place instead of
            // replacing it. Key code 20 is the same code the page handlers check and send.
            m_capsLockInfo = new AdvKeyboardButtonInfo("", 20, 2, 0, KeyType.keyBase, IsCapsLock ? DorteTor.AdvUIControls.Resources.KeyboardRes.iconCapsOff : DorteTor.AdvUIControls.Resources.KeyboardRes.iconCapsOn, KeyStyle.System);

            // Special keys are appended after the letters, and the symbol pages are filled last
            // from the shared symbol dictionary.
            AddSpecialInfoButtons();
            CreateSpecialInfoList();

        }
        protected override void CreateButtons()
        {
            // Updates the image on the same info object held in m_buttonsInfoList, so the base
            // build below reflects the current caps state each time buttons are created, for
            // example after a page handler clears IsCapsLock.
            m_capsLockInfo.KeyImage = IsCapsLock ? DorteTor.AdvUIControls.Resources.KeyboardRes.iconCapsOff : DorteTor.AdvUIControls.Resources.KeyboardRes.iconCapsOn;

            base.CreateButtons();

            // The "12?" switch sits at row 3, column 0 of the letter page and opens the first
            // symbol page.
            m_ButtonList = AddSingleButton(new AdvKeyboardButtonInfo("12?", 0, 3, 0, KeyType.keyBase, null, KeyStyle.System), m_ButtonList, new KeyboardButtonEventHandler(btn_ChangePg1));

            // Page one is built from its info list, then gets "1/2" at row 3 column 0 to go to
            // page two and "abc" at row 3 column 1 to return to the letters.
            m_alternativeButtonListPg0 = CreateButtons(m_alternativeInfoListPg0, m_alternativeButtonListPg0);
            m_alternativeButtonListPg0 = AddSingleButton(new AdvKeyboardButtonInfo("1/2", 0, 3, 0, KeyType.keyBase, null, KeyStyle.System), m_alternativeButtonListPg0, new KeyboardButtonEventHandler(btn_ChangePg2));
            m_alternativeButtonListPg0 = AddSingleButton(new AdvKeyboardButtonInfo("abc", 0, 3, 1, KeyType.keyBase, null, KeyStyle.System), m_alternativeButtonListPg0, new KeyboardButtonEventHandler(btn_ChangePgBase));

            // Page two only gets "2/2" back to page one; it has no "abc" key of its own.
            m_alternativeButtonListPg1 = CreateButtons(m_alternativeInfoListPg1, m_alternativeButtonListPg1);
            m_alternativeButtonListPg1 = AddSingleButton(new AdvKeyboardButtonInfo("2/2", 0, 3, 0, KeyType.keyBase, null, KeyStyle.System), m_alternativeButtonListPg1, new KeyboardButtonEventHandler(btn_ChangePg1));

        }
        private void CreateSpecialInfoList()
        {
            // Each symbol goes to exactly one page: positionPage 0 to page one, any other value to
            // page two.
            foreach (XmlKeyInfo keyStr in AdvKeyboardButton.dictionarySimbols)
            {
                if (keyStr.positionPage == 0)
                    m_alternativeInfoListPg0.Add(new AdvKeyboardButtonInfo(keyStr));
                else
                    m_alternativeInfoListPg1.Add(new AdvKeyboardButtonInfo(keyStr));
            }
        }
        /// <summary>
        /// Places Del at row 0 column 10 (the eleventh column of the top grid), caps lock at row 2
        /// column 0, Enter at row 2 column 9 (the 150-star column) and Esc at row 3 column 4. It
        /// relies on m_capsLockInfo having been assigned just before.
        /// </summary>
        private void AddSpecialInfoButtons()
        {
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 8, 0, 10, KeyType.keyBase, DorteTor.AdvUIControls.Resources.KeyboardRes.iconDel, KeyStyle.System));
            m_buttonsInfoList.Add(m_capsLockInfo);
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 13, 2, 9, KeyType.keyBase, DorteTor.AdvUIControls.Resources.KeyboardRes.iconEnter, KeyStyle.System));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 27, 3, 4, KeyType.keyBase, DorteTor.AdvUIControls.Resources.KeyboardRes.iconEsc, KeyStyle.System));
        }
        /// <summary>
        /// Puts each special button into the row grid chosen by its KeyRow, at column KeyColumn and
        /// grid row 0; a KeyRow outside 0–3 is skipped. Buttons already in the grids are not
        /// removed here.
        /// </summary>
        private void ChangeButtonsLayout(IEnumerable<AdvKeyboardSpecialButton> i_buttonsList)
        {
            foreach (AdvKeyboardSpecialButton button in i_buttonsList)
            {
                switch (button.Info.KeyRow)
                {
                    case 0: uiGridPanel1.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 1: uiGridPanel2.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 2: uiGridPanel3.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 3: uiGridPanel4.Children.Add(button, button.Info.KeyColumn, 0); break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Same placement for plain buttons, used by btn_ChangePgBase to show the letter list
        /// again.
        /// </summary>
        private void ChangeButtonsLayout(IEnumerable<AdvKeyboardButton> i_buttonsList)
        {
            foreach (AdvKeyboardButton button in i_buttonsList)
            {
                switch (button.Info.KeyRow)
                {
                    case 0: uiGridPanel1.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 1: uiGridPanel2.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 2: uiGridPanel3.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 3: uiGridPanel4.Children.Add(button, button.Info.KeyColumn, 0); break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Initial placement of the letter page with the same row-to-grid mapping; the space entry
        /// (row 3, column 2), for example, lands in uiGridPanel4's wide middle column.
        /// </summary>
        protected override void SetButtonsLayout()
        {
            foreach (AdvKeyboardButton button in m_ButtonList)
            {
                switch (button.Info.KeyRow)
                {
                    case 0: uiGridPanel1.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 1: uiGridPanel2.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 2: uiGridPanel3.Children.Add(button, button.Info.KeyColumn, 0); break;
                    case 3: uiGridPanel4.Children.Add(button, button.Info.KeyColumn, 0); break;
                    default: break;
                }
            }
            
        }

        /// <summary>
        /// Wired to "12?" and "2/2". When key 20 is toggled on and the language is not "it", caps
        /// lock is cleared in the state, the key is sent to turn it off, and buttons are created
        /// again so the caps image updates; only then is page one laid out.
        /// </summary>
        private void btn_ChangePg1(Object source, KeyboardButtonEventArgs arg)
        {
            if (GetKeyToggle(20) && m_currentLanguage != "it")
            {
                IsCapsLock = false;
                AdvKeyboard.SendBaseKey(20);
                CreateButtons();
            }
            ChangeButtonsLayout(m_alternativeButtonListPg0);
        }
        /// <summary>
        /// Wired to "1/2"; applies the same caps release as btn_ChangePg1 before laying out page
        /// two.
        /// </summary>
        private void btn_ChangePg2(Object source, KeyboardButtonEventArgs arg)
        {
            if (GetKeyToggle(20) && m_currentLanguage != "it")
            {
                IsCapsLock = false;
                AdvKeyboard.SendBaseKey(20);
                CreateButtons();
            }
            ChangeButtonsLayout(m_alternativeButtonListPg1);
        }
        /// <summary>
        /// Wired to "abc"; leaves caps lock as it is and lays out the letter list again.
        /// </summary>
        private void btn_ChangePgBase(Object source, KeyboardButtonEventArgs arg)
        {
            ChangeButtonsLayout(m_ButtonList);
        }

        /// <summary>
        /// Default letter set. Letter key codes equal the uppercase ASCII codes (Q is 81); 188 and
        /// 190 are the Windows comma and period key codes and 32 is space. Entries with empty text
        /// and code 0 fill row 1 column 9 and row 2 column 8.
        /// </summary>
        private void CreateQWERTYinfoList()
        {
            // Comma, space and period take columns 1–3 of the five-column bottom grid, between the
            // page switch at column 0 and Esc at column 4.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(",", 188, 3, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 32, 3, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(".", 190, 3, 3, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Q", 81, 0, 0, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("W", 87, 0, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("E", 69, 0, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("R", 82, 0, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("T", 84, 0, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Y", 89, 0, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("U", 85, 0, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("I", 73, 0, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("O", 79, 0, 8, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("P", 80, 0, 9, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("A", 65, 1, 0, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("S", 83, 1, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("D", 68, 1, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("F", 70, 1, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("G", 71, 1, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("H", 72, 1, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("J", 74, 1, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("K", 75, 1, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("L", 76, 1, 8, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 0, 1, 9, KeyType.keyBase));

            // Row 2 starts at column 1 because caps lock takes column 0.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Z", 90, 2, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("X", 88, 2, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("C", 67, 2, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("V", 86, 2, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("B", 66, 2, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("N", 78, 2, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("M", 77, 2, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 0, 2, 8, KeyType.keyBase));
        }
        /// <summary>
        /// Same as QWERTY except that Z and Y trade places: Z at row 0 column 5, Y at row 2 column
        /// 1.
        /// </summary>
        private void CreateQWERTZinfoList()
        {
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(",", 188, 3, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 32, 3, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(".", 190, 3, 3, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Q", 81, 0, 0, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("W", 87, 0, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("E", 69, 0, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("R", 82, 0, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("T", 84, 0, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Z", 90, 0, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("U", 85, 0, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("I", 73, 0, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("O", 79, 0, 8, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("P", 80, 0, 9, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("A", 65, 1, 0, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("S", 83, 1, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("D", 68, 1, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("F", 70, 1, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("G", 71, 1, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("H", 72, 1, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("J", 74, 1, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("K", 75, 1, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("L", 76, 1, 8, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 0, 1, 9, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Y", 89, 2, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("X", 88, 2, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("C", 67, 2, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("V", 86, 2, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("B", 66, 2, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("N", 78, 2, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("M", 77, 2, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 0, 2, 8, KeyType.keyBase));
        }
        /// <summary>
        /// French set: A/Z and Q/W trade places compared with QWERTY, M moves to row 1 column 9,
        /// and row 2 ends with two empty code-0 keys at columns 7 and 8.
        /// </summary>
        private void CreateAZERTYinfoList()
        {
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(",", 188, 3, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 32, 3, 2, KeyType.keyBase));
            // The period is the only entry in the three letter sets given KeyType.shift instead of
            // KeyType.keyBase.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(".", 190, 3, 3, KeyType.shift));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("A", 65, 0, 0, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Z", 90, 0, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("E", 69, 0, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("R", 82, 0, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("T", 84, 0, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Y", 89, 0, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("U", 85, 0, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("I", 73, 0, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("O", 79, 0, 8, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("P", 80, 0, 9, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("Q", 81, 1, 0, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("S", 83, 1, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("D", 68, 1, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("F", 70, 1, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("G", 71, 1, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("H", 72, 1, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("J", 74, 1, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("K", 75, 1, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("L", 76, 1, 8, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("M", 77, 1, 9, KeyType.keyBase));

            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("W", 87, 2, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("X", 88, 2, 2, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("C", 67, 2, 3, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("V", 86, 2, 4, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("B", 66, 2, 5, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("N", 78, 2, 6, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 0, 2, 7, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 0, 2, 8, KeyType.keyBase));
        }

        // Designer-Generated Code.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing is true; base.Dispose runs in
            // either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a one-column main grid with four equal star rows, each holding one row grid. Row
        /// 0 has 11 equal columns; row 1 has 10 and is inset 25 on each side (750 wide) so its keys
        /// sit offset; row 2 has nine 100 columns and a last one at 150, so Enter is 1.5 keys wide;
        /// row 3 uses 100, 100, 700, 100, 100, giving the space column 700/1100 of the width. All
        /// grids have hit testing off.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.uiMainGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();

            this.uiMainGridPanel.Children.Add(this.uiGridPanel1, 0, 0);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel4, 0, 3);
            this.uiMainGridPanel.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiMainGridPanel.EnableScroll = false;
            this.uiMainGridPanel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 800, 300);
            this.uiMainGridPanel.Name = "uiMainGridPanel";
            this.uiMainGridPanel.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiMainGridPanel.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiMainGridPanel.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiMainGridPanel.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiMainGridPanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiMainGridPanel.IsHitTestVisible = false;

            this.uiGridPanel1.CellPadding = new Thickness(3, 3, 3, 3);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 800, 75);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel1.IsHitTestVisible = false;

            this.uiGridPanel2.CellPadding = new Thickness(3, 3, 3, 3);
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 25, 0, 25, 0, 750, 75);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel2.TabIndex = 1;
            this.uiGridPanel2.IsHitTestVisible = false;

            this.uiGridPanel3.CellPadding = new Thickness(3, 3, 3, 3);
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(150f, GridLineValueType.Star, true));
            this.uiGridPanel3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 800, 75);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel3.TabIndex = 2;
            this.uiGridPanel3.IsHitTestVisible = false;

            this.uiGridPanel4.CellPadding = new Thickness(3, 3, 3, 3);
            this.uiGridPanel4.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel4.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel4.Columns.Add(new GridLinePosition(700f, GridLineValueType.Star, true));
            this.uiGridPanel4.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel4.Columns.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 800, 75);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100f, GridLineValueType.Star, true));
            this.uiGridPanel4.TabIndex = 3;
            this.uiGridPanel4.IsHitTestVisible = false;

            this.uiElementPanelControl1.BackColor = System.Drawing.Color.Transparent;
            this.uiElementPanelControl1.Children.Add(this.uiMainGridPanel);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Padding = new Thickness(3, 3, 3, 3);
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 300);

            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvKeyboardCB_TextLayout";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Holds the four row grids stacked in its rows 0 to 3.
        /// </summary>
        private UIGridPanel uiMainGridPanel;
        /// <summary>
        /// uiGridPanel1 to uiGridPanel4 take the buttons whose KeyRow is 0, 1, 2 and 3
        /// respectively.
        /// </summary>
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private UIGridPanel uiGridPanel3;
        private UIGridPanel uiGridPanel4;
        private UIElementPanelControl uiElementPanelControl1;
    } // End! Class AdvKeyboardCB_TextLayout.
} // End! Namespace DorteTor.AdvUIControls.Keyboard.
