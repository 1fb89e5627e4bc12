/*
 * Builds the on-screen text keyboard. CreateInfoButtonList fills m_buttonsInfoList with letter
 * keys chosen by m_currentLanguage: AZERTY for "fr", QWERTZ for "de" and QWERTY otherwise. It then
 * adds the Del, Caps Lock, Enter and Esc keys and splits the symbol entries of
 * AdvKeyboardButton.dictionarySimbols into two alternative pages. CreateButtons turns these info
 * lists into button lists and attaches the page-switch keys, and the page handlers place a page's
 * buttons into the four row grids uiGridPanel1 to uiGridPanel4 by KeyRow and KeyColumn. The
 * handlers share IsCapsLock, IsCapsLockOld, the static currentPage and the toggle state of key 20
 * (Caps Lock), and CreateInfoButtonList must run before CreateButtons because it creates
 * m_capsLockInfo.
 */
using System.Collections.Generic;
using System.Linq;


namespace AdvUIControls.Keyboard
{
    partial class AdvKeyboardCB_TextLayout : AdvKeyboardCB_Layout
    {
        // Creates Text layout button info list
        protected override void CreateInfoButtonList()
        {
            Style =  Map.DEFAULT;
            // Clearing first keeps a second call from appending a second copy of every key to the
            // base list.
            m_buttonsInfoList.Clear();

            // First Page List


            switch (m_currentLanguage)
            {
                // Each layout method appends its letter, comma, space and period entries. The
                // constructor arguments are text, key code, row and column, so ("Q", 81, 0, 0) is
                // the first key of row 0.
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
            // Caps Lock is key 20 at row 2, column 0, left of the first letter of that row. It
            // must be created before AddSpecialInfoButtons, which adds this same object to
            // m_buttonsInfoList.
            m_capsLockInfo = new AdvKeyboardButtonInfo("", 20, 2, 0, KeyType.keyBase,
                                                       IsCapsLock ? AdvUIControls.Localization.KeyboardRes.iconCapsOff :  
                                                       AdvUIControls.Localization.KeyboardRes.iconCapsOn, KeyStyle.System);

            // Del, Caps Lock, Enter and Esc are appended after the letters, so every language
            // layout gets the same system keys.
            AddSpecialInfoButtons();

            // Appends to the two page lists.
            CreateSpecialInfoList();
        }

        /// <summary>
        /// Only the German layout changes here. With Caps Lock on, the key 188 label becomes ";"
        /// and the key 190 label becomes ":"; with it off they go back to "," and ".".
        /// SingleOrDefault throws if more than one entry has the key, and the layout methods each
        /// add 188 and 190 once; a missing key is skipped through the null checks.
        /// </summary>
        protected void ChangeButtonList()
        {
            if (m_currentLanguage == "de")
            {
                if (IsCapsLock == true)
                {
                    AdvKeyboardButtonInfo Key188info = m_buttonsInfoList.SingleOrDefault(q => q.Key == 188);
                    if (Key188info != null)
                        Key188info.KeyText = ";";
                    AdvKeyboardButtonInfo Key190info = m_buttonsInfoList.SingleOrDefault(q => q.Key == 190);
                    if (Key190info != null)
                        Key190info.KeyText = ":";
                }
                else
                {
                    AdvKeyboardButtonInfo Key188info = m_buttonsInfoList.SingleOrDefault(q => q.Key == 188);
                    if (Key188info != null)
                        Key188info.KeyText = ",";
                    AdvKeyboardButtonInfo Key190info = m_buttonsInfoList.SingleOrDefault(q => q.Key == 190);
                    if (Key190info != null)
                        Key190info.KeyText = ".";

                }
            }
        }

        
        // Creates Button list for Text layout
        protected override void CreateButtons()
        {		   
            // Refreshes the image on the shared m_capsLockInfo before base.CreateButtons runs, so
            // the rebuilt Caps Lock button matches the current IsCapsLock.
            m_capsLockInfo.KeyImage = IsCapsLock ?  AdvUIControls.Localization.KeyboardRes.iconCapsOff :  AdvUIControls.Localization.KeyboardRes.iconCapsOn;

            base.CreateButtons();

            //Add Numeric Buttons
            m_ButtonList = AddSingleButton(new AdvKeyboardButtonInfo("12?", 0, 3, 0, KeyType.keyBase, null, KeyStyle.System), m_ButtonList, btn_ChangePg1);

            // Symbol page 0 gets a "1/2" key at row 3, column 0 that opens page 1, and an "abc"
            // key at row 3, column 1 that returns to the letter page.
            m_alternativeButtonListPg0 = CreateButtons(m_alternativeInfoListPg0, m_alternativeButtonListPg0);
            m_alternativeButtonListPg0 = AddSingleButton(new AdvKeyboardButtonInfo("1/2", 0, 3, 0, KeyType.keyBase, null, KeyStyle.System), m_alternativeButtonListPg0, btn_ChangePg2);
            m_alternativeButtonListPg0 = AddSingleButton(new AdvKeyboardButtonInfo("abc", 0, 3, 1, KeyType.keyBase, null, KeyStyle.System), m_alternativeButtonListPg0, btn_ChangePgBase);

            // Symbol page 1 gets a "2/2" key at row 3, column 0 that goes back to page 0 through
            // btn_ChangePg1.
            m_alternativeButtonListPg1 = CreateButtons(m_alternativeInfoListPg1, m_alternativeButtonListPg1);
            m_alternativeButtonListPg1 = AddSingleButton(new AdvKeyboardButtonInfo("2/2", 0, 3, 0, KeyType.keyBase, null, KeyStyle.System), m_alternativeButtonListPg1, btn_ChangePg1);

            
        }

        /// <summary>
        /// A single info object shared by CreateInfoButtonList, AddSpecialInfoButtons and
        /// CreateButtons, so changing its KeyImage changes the entry already held in
        /// m_buttonsInfoList.
        /// </summary>
        AdvKeyboardButtonInfo m_capsLockInfo;

        /// <summary>
        /// Buttons and info entries for the first symbol page, shown by btn_ChangePg1.
        /// </summary>
        List<AdvKeyboardSpecialButton> m_alternativeButtonListPg0 = new List<AdvKeyboardSpecialButton>();
        List<AdvKeyboardButtonInfo> m_alternativeInfoListPg0 = new List<AdvKeyboardButtonInfo>();

        /// <summary>
        /// Buttons and info entries for the second symbol page, shown by btn_ChangePg2.
        /// </summary>
        List<AdvKeyboardSpecialButton> m_alternativeButtonListPg1 = new List<AdvKeyboardSpecialButton>();
        List<AdvKeyboardButtonInfo> m_alternativeInfoListPg1 = new List<AdvKeyboardButtonInfo>();
      
        void CreateSpecialInfoList()
        {
            //Create the special Button Info list
            foreach (XmlKeyInfo item in AdvKeyboardButton.dictionarySimbols)
            {
                // A positionPage of 0 selects page 0; any other value, not only 1, puts the entry
                // on page 1.
                if (item.positionPage == 0)
                    m_alternativeInfoListPg0.Add(new AdvKeyboardButtonInfo(item));
                else
                    m_alternativeInfoListPg1.Add(new AdvKeyboardButtonInfo(item));
            }
        }

        void AddSpecialInfoButtons()
        {
            // Del is key 8 at row 0, column 10, the eleventh column that only uiGridPanel1 has.
            // Enter is key 13 at row 2, column 9, the wider last column of uiGridPanel3. Esc is
            // key 27 at row 3, column 4.
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 8, 0, 10, KeyType.keyBase, AdvUIControls.Localization.KeyboardRes.iconDel, KeyStyle.System));
            m_buttonsInfoList.Add(m_capsLockInfo);
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 13, 2, 9, KeyType.keyBase, AdvUIControls.Localization.KeyboardRes.iconEnter, KeyStyle.System));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 27, 3, 4, KeyType.keyBase, AdvUIControls.Localization.KeyboardRes.iconEsc, KeyStyle.System));
        }

        public override void ReloadKeyboard()
        {
            // Runs first so the German comma and period labels already match IsCapsLock when the
            // base reload runs.
            ChangeButtonList(); 
            base.ReloadKeyboard();
        }

        /// <summary>
        /// Adds each symbol-page button to the grid for its KeyRow (0 to 3) at column KeyColumn of
        /// that grid's single row. A KeyRow outside 0 to 3 matches no case, and the button is not
        /// placed.
        /// </summary>
        void ChangeButtonsLayout(IEnumerable<AdvKeyboardSpecialButton> i_buttonsList)
        {

            //Add Buttons to grid
            foreach (AdvKeyboardSpecialButton button in i_buttonsList)
            {
                switch (button.Info.KeyRow)
                {
                    case 0:
                        uiGridPanel1.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 1:
                        uiGridPanel2.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 2:
                        uiGridPanel3.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 3:
                        uiGridPanel4.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                }
            }

        }

        /// <summary>
        /// Same placement as the overload above, but for the letter-page button type.
        /// btn_ChangePgBase passes m_ButtonList to it.
        /// </summary>
        void ChangeButtonsLayout(IEnumerable<AdvKeyboardButton> i_buttonsList)
        {

            //Add Buttons to grid
            foreach (AdvKeyboardButton button in i_buttonsList)
            {
                switch (button.Info.KeyRow)
                {
                    case 0:
                        uiGridPanel1.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 1:
                        uiGridPanel2.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 2:
                        uiGridPanel3.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 3:
                        uiGridPanel4.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                }
            }

        }
        /// <summary>
        /// Places m_ButtonList into the row grids with the same rule, so row 3, column 2 lands in
        /// the wide middle column of uiGridPanel4 used by the space key.
        /// </summary>
        protected override void SetButtonsLayout()
        {
            //Add Buttons to grid
            foreach (AdvKeyboardButton button in m_ButtonList)
            {
                switch (button.Info.KeyRow)
                {
                    case 0:
                        uiGridPanel1.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 1:
                        uiGridPanel2.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 2:
                        uiGridPanel3.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                    case 3:
                        uiGridPanel4.Children.Add(button, button.Info.KeyColumn, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// Static, so every instance shares it. The handlers set it to "0", "1" or "base", and it
        /// is null until one of them runs.
        /// </summary>
        public static string currentPage;
       /// <summary>
       /// Saves IsCapsLock into IsCapsLockOld only when not arriving from page "1", so the value
       /// saved on leaving the letter page survives a trip across both symbol pages. For example,
       /// with Caps Lock on, "12?" saves true and turns Caps Lock off, "1/2" and then "2/2" leave
       /// the saved value alone, and "abc" restores true.
       /// </summary>
       private void btn_ChangePg1(object source, KeyboardButtonEventArgs arg)
        {
            if(currentPage != "1")
            {
                IsCapsLockOld = IsCapsLock;
            }
            currentPage = "0";
            // Outside Italian, an active Caps Lock is cleared while symbols are shown. Sending key
            // 20 flips the real toggle, and CreateButtons rebuilds the buttons so the Caps Lock
            // image follows.
            if (GetKeyToggle(20) && m_currentLanguage != "it")
            {
                IsCapsLock = false;
                AdvKeyboard.SendBaseKey(20);
                CreateButtons(); 

            }
            ChangeButtonsLayout(m_alternativeButtonListPg0);
        }

        private void btn_ChangePg2(object source, KeyboardButtonEventArgs arg)
        {
            // Unlike btn_ChangePg1, this does not touch IsCapsLockOld, because the value saved
            // when leaving the letter page must be kept.
            currentPage = "1";
            // Same Caps Lock clearing as on page 0, for when the toggle is on again.
            if (GetKeyToggle(20) && m_currentLanguage != "it")
            {
                IsCapsLock = false;
                AdvKeyboard.SendBaseKey(20);
                CreateButtons();
            }
            ChangeButtonsLayout(m_alternativeButtonListPg1);
         }
        private void btn_ChangePgBase(object source, KeyboardButtonEventArgs arg)
        {
            // Restores the Caps Lock state saved when the letter page was left.
            currentPage = "base";
            IsCapsLock = IsCapsLockOld;
            // Key 20 is sent only when the real toggle differs from the restored value. Sending it
            // unconditionally would flip an already correct state.
            if ( GetKeyToggle(20) != IsCapsLock)
            {
               AdvKeyboard.SendBaseKey(20);
            }
            
            ChangeButtonsLayout(m_ButtonList);
        }

        //Create QWERTY list for Text Layout
        void CreateQWERTYinfoList()
        {
            // Letter key codes equal the uppercase ASCII codes, for example "Q" is 81. Comma is
            // 188, space is 32 with empty text at row 3, column 2, and period is 190. Entries with
            // empty text and key 0 take row 1, column 9 and row 2, column 8.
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
        /// Matches the QWERTY list except that Z (90) sits at row 0, column 5 and Y (89) at row 2,
        /// column 1.
        /// </summary>
        void CreateQWERTZinfoList()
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
        /// Compared with QWERTY, A and Z swap places with Q and W, M moves to row 1, column 9, and
        /// row 2 ends with two empty key-0 entries at columns 7 and 8. The period entry here uses
        /// KeyType.shift, while the other entries use KeyType.keyBase.
        /// </summary>
        void CreateAZERTYinfoList()
        {
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(",", 188, 3, 1, KeyType.keyBase));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("", 32, 3, 2, KeyType.keyBase ));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo(".", 190, 3, 3, KeyType.shift));
            m_buttonsInfoList.Add(new AdvKeyboardButtonInfo("A", 65, 0, 0, KeyType.keyBase  ));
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
      

      
    }
}
