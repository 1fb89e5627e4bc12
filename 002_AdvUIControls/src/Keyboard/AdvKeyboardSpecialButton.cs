using System.Windows.Forms;

#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
    internal class AdvKeyboardSpecialButton : AdvKeyboardButton
    {
        public AdvKeyboardSpecialButton(AdvKeyboardButtonInfo i_buttonInfo, KeyboardButtonEventHandler i_handler) :
            base(i_buttonInfo, i_handler)
        {
        }

        /// <summary>
        /// Text reads and writes Info.KeyText rather than the control's own text, so setting it
        /// changes the key description.
        /// </summary>
        public override string Text
        {
            get
            {
                return Info.KeyText;
            }
            set
            {
                Info.KeyText = value;
            }
        }
    }
}
