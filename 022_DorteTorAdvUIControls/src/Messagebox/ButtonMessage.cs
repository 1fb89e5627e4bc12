using System;
using Renvaren.UIElements;
using System.Windows.Forms;
using System.Drawing;
#if DORTETOR
using DorteTor.AdvUIControls.Base;
#else
using AdvUIControls.Base;
#endif

#if DORTETOR
namespace DorteTor.AdvUIControls.Messagebox
#else
namespace AdvUIControls.Messagebox
#endif
{
    /// <summary>
    /// Dialog button that carries the DialogResult it returns and, in list dialogs, the position of
    /// its item.
    /// </summary>
    public sealed class ButtonMessage : AdvUIButton
    {
        private readonly DialogResult _Result;
        /// <summary>
        /// -1 means the button is not tied to a list item.
        /// </summary>
        private int _Index = -1;

        public ButtonMessage(DialogResult result)
            : this(result, BasePanel.GetLocalizedResultText(result))
        {
        }

        public ButtonMessage(DialogResult result, string text)
            : this(result, text, -1)
        {
        }

        public ButtonMessage(DialogResult result, int index)
            : this(result, BasePanel.GetLocalizedResultText(result), index)
        {
        }

        public ButtonMessage(DialogResult result, string text, int index)
        {
            Index = index;
            Text = OriginalText = text;
            Tag = _Result = result;
			// Name must be unique per result and is also the image cache key in AdvUIButton.
			this.Name = result.ToString(); // important!
            IsFocusable = false;
            Font = new Font("Roboto", 16f, FontStyle.Bold);
        }

        public string OriginalText { get; private set; }
        public DialogResult Result { get { return _Result; } }
        public int Index { get { return _Index; } set { _Index = value; } }
    }
}
