using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Renvaren.UIElements;

// Compiled in both libraries: DorteTor.AdvUIControls (022) and AdvUIControls (002).
#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
    /// <summary>
    /// One character of a keyboard layout file (Layouts\&lt;lang&gt;.xml, element VK).
    /// </summary>
    internal class XmlKeyInfo
    {
        public string charValue = string.Empty;
        public byte keyVal;
        public KeyType type = KeyType.keyBase;
        public int positionPage;
        public int positionRow;
        public int positionColumn;
    }

    /// <summary>
    /// What one key shows and sends: the key code, its text or image, and its cell in the layout.
    /// </summary>
    internal class AdvKeyboardButtonInfo
    {
        public AdvKeyboardButtonInfo(string text, byte key, int row, int column, KeyType type)
            : this(text, key, row, column, type, null, KeyStyle.Standard)
        {
        }

        public AdvKeyboardButtonInfo(string text, byte key, int row, int column, KeyType type, Image image, KeyStyle style)
        {
            KeyText = text;
            Key = key;
            KeyRow = row;
            KeyColumn = column;
            KeyType = type;
            KeyImage = image;
            KeyStyle = style;
        }

        public AdvKeyboardButtonInfo(XmlKeyInfo info)
            : this(info.charValue, info.keyVal, info.positionRow, info.positionColumn, info.type)
        {
        }

        public string KeyText { get; set; }
        public byte Key { get; set; }
        public int KeyRow { get; set; }
        public int KeyColumn { get; set; }
        public KeyType KeyType { get; set; }
        public Image KeyImage { get; set; }
        public KeyStyle KeyStyle { get; set; }
    }

    /// <summary>
    /// Base of the keyboard layouts: a borderless form whose keys are built from m_buttonsInfoList
    /// and placed by SetButtonsLayout. A key press is sent to the control the keyboard types into.
    /// </summary>
    internal abstract class AdvKeyboardCB_Layout : Form
    {
        protected List<AdvKeyboardButtonInfo> m_buttonsInfoList = new List<AdvKeyboardButtonInfo>();
        protected List<AdvKeyboardButton> m_ButtonList = new List<AdvKeyboardButton>();
        protected string m_currentLanguage;

        public static bool IsCapsLock;
        public static bool IsCapsLockOld;

        // Stand-in for coredll GetKeyState: the toggle state of the keys sent by AdvKeyboard.SendBaseKey.
        internal static readonly bool[] KeyToggled = new bool[256];

        protected AdvKeyboardCB_Layout()
        {
            m_currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            InitializeComponent();
            CreateInfoButtonList();
            CreateButtons();
            SetButtonsLayout();
        }

        public Map Style { get; set; }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public static bool GetKeyToggle(int key)
        {
            return KeyToggled[key & 0xFF];
        }

        protected abstract void InitializeComponent();
        protected abstract void CreateInfoButtonList();
        protected abstract void SetButtonsLayout();

        protected virtual void CreateButtons()
        {
            m_ButtonList = CreateButtons(m_buttonsInfoList, m_ButtonList);
        }

        protected List<AdvKeyboardButton> CreateButtons(List<AdvKeyboardButtonInfo> infos, List<AdvKeyboardButton> buttons)
        {
            RemoveButtons(buttons);
            foreach (AdvKeyboardButtonInfo info in infos)
                buttons.Add(new AdvKeyboardButton(info, KeyPressed));
            return buttons;
        }

        protected List<AdvKeyboardSpecialButton> CreateButtons(List<AdvKeyboardButtonInfo> infos, List<AdvKeyboardSpecialButton> buttons)
        {
            RemoveButtons(buttons);
            foreach (AdvKeyboardButtonInfo info in infos)
                buttons.Add(new AdvKeyboardSpecialButton(info, KeyPressed));
            return buttons;
        }

        protected List<T> AddSingleButton<T>(AdvKeyboardButtonInfo info, List<T> buttons, KeyboardButtonEventHandler handler) where T : AdvKeyboardButton
        {
            buttons.Add((T)(AdvKeyboardButton)new AdvKeyboardSpecialButton(info, handler));
            return buttons;
        }

        private static void RemoveButtons<T>(List<T> buttons) where T : AdvKeyboardButton
        {
            foreach (T button in buttons)
            {
                UIPanel parent = button.Parent as UIPanel;
                if (parent != null)
                    parent.Children.Remove(button);
            }
            buttons.Clear();
        }

        /// <summary>
        /// Builds the keys again and puts the letter page back, e.g. after caps lock changed.
        /// </summary>
        public virtual void ReloadKeyboard()
        {
            CreateButtons();
            SetButtonsLayout();
        }

        private void KeyPressed(object source, KeyboardButtonEventArgs arg)
        {
            AdvKeyboardButtonInfo info = arg.m_buttonInfo;
            if (info.Key == 0)
                return;
            if (info.Key == (byte)Keys.CapsLock)
            {
                IsCapsLock = !IsCapsLock;
                ReloadKeyboard();
            }
            AdvKeyboard.SendKey(info.Key, info.KeyText);
        }
    }
}
