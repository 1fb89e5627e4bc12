using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Renvaren.UIElements.Controls;

// Compiled in both libraries: DorteTor.AdvUIControls (022) and AdvUIControls (002).
#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
    using Keyboard;

    /// <summary>
    /// On-screen keyboard of a form. Show(true) opens the layout of Style over the form and types
    /// into the control that has the focus; Show(false) closes it.
    /// </summary>
    public class AdvKeyboard
    {
        /// <summary>
        /// Where the keyboard stands: at the top or bottom of the form, BottomStretch over its full width.
        /// </summary>
        public enum PanelPlacementType
        {
            FormTop,
            FormBottom,
            Top,
            Bottom,
            BottomStretch
        }

        private static AdvKeyboard pCurrent;

        private readonly Form pParent;
        private readonly Dictionary<Map, AdvKeyboardCB_Layout> pLayouts = new Dictionary<Map, AdvKeyboardCB_Layout>();
        private AdvKeyboardCB_Layout pLayout;
        private Control pTarget;
        private object pTargetElement;
        private bool pVisible;

        public AdvKeyboard(Form parent)
        {
            pParent = parent;
            PanelPlacement = PanelPlacementType.FormBottom;
            pParent.Closed += delegate { Show(false); };
        }

        public Map Style { get; set; }

        public PanelPlacementType PanelPlacement { get; set; }

        public bool Visible
        {
            get { return pVisible; }
            set { Show(value); }
        }

        public event EventHandler TargetChanged;

        public event EventHandler VisibilityChanged;

        public void Show(bool show)
        {
            bool wasVisible = pVisible;
            if (show)
            {
                Control target = pParent.ActiveControl;
                while (target is ContainerControl && ((ContainerControl)target).ActiveControl != null)
                    target = ((ContainerControl)target).ActiveControl;
                object element = target is UIElementControl ? (object)((UIElementControl)target).FocusedElement : target;
                if (element != pTargetElement && TargetChanged != null)
                    TargetChanged(this, EventArgs.Empty);
                pTarget = target;
                pTargetElement = element;

                AdvKeyboardCB_Layout layout = GetLayout(Style == Map.WEIGHT ? Map.NUMERIC_DEC : Style);
                if (pLayout != null && pLayout != layout)
                    pLayout.Hide();
                pLayout = layout;
                Rectangle area = pParent.Bounds;
                int height = Math.Min(layout.Height, area.Height);
                bool top = PanelPlacement == PanelPlacementType.FormTop || PanelPlacement == PanelPlacementType.Top;
                layout.Bounds = new Rectangle(area.X, top ? area.Y : area.Bottom - height, area.Width, height);
                if (!layout.Visible)
                    layout.Show(pParent);
                layout.BringToFront();
                pCurrent = this;
            }
            else
            {
                if (pLayout != null)
                    pLayout.Hide();
                if (pCurrent == this)
                    pCurrent = null;
            }
            pVisible = show;
            FormManager.Instance.ActiveKeyboard = pCurrent != null;
            if (wasVisible != show && VisibilityChanged != null)
                VisibilityChanged(this, EventArgs.Empty);
        }

        private AdvKeyboardCB_Layout GetLayout(Map style)
        {
            AdvKeyboardCB_Layout layout;
            if (pLayouts.TryGetValue(style, out layout) && !layout.IsDisposed)
                return layout;
            switch (style)
            {
                case Map.NUMERIC_INT: layout = new AdvKeyboardCB_NumericIntLayout(); break;
                case Map.NUMERIC_DEC: layout = new AdvKeyboardCB_NumericDecLayout(); break;
                case Map.NUMERIC_INT_MINUS: layout = new AdvKeyboardCB_NumericIntMinusLayout(); break;
                case Map.NUMERIC_DEC_MINUS: layout = new AdvKeyboardCB_NumericDecMinusLayout(); break;
                case Map.VOLUME: layout = new AdvKeyboardCB_VolumeLayout(); break;
                default:
                    AdvKeyboardButton.LoadXmlLanguage(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                    layout = new AdvKeyboardCB_TextLayout();
                    break;
            }
            layout.StartPosition = FormStartPosition.Manual;
            pLayouts[style] = layout;
            return layout;
        }

        /// <summary>
        /// Sends one key (a virtual-key code) as if typed on a hardware keyboard.
        /// </summary>
        public static void SendBaseKey(int key)
        {
            SendKey(key, null);
        }

        // Stand-in for coredll keybd_event: the key-down, character and key-up go to the control the
        // shown keyboard types into; toggle keys (caps lock) change their state here.
        internal static void SendKey(int key, string text)
        {
            AdvKeyboardCB_Layout.KeyToggled[key & 0xFF] ^= true;
            Control target = pCurrent == null ? null : pCurrent.pTarget;
            if (target == null || target.IsDisposed)
                return;
            bool caps = AdvKeyboardCB_Layout.GetKeyToggle((int)Keys.CapsLock);
            char c = text != null && text.Length == 1 ? text[0]
                : key == 32 || key == 8 || key == 13 || key == 27 || (key >= '0' && key <= '9') || (key >= 'A' && key <= 'Z') ? (char)key
                : key == 188 ? ',' : key == 190 ? '.' : key == 189 ? '-' : '\0';
            c = caps ? char.ToUpper(c) : char.ToLower(c);
            Raise(target, "OnKeyDown", new KeyEventArgs((Keys)key));
            if (c != '\0')
                Raise(target, "OnKeyPress", new KeyPressEventArgs(c));
            Raise(target, "OnKeyUp", new KeyEventArgs((Keys)key));
        }

        private static void Raise(Control target, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }
    }
}
