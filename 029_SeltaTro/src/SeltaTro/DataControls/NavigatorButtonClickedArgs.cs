/*
 * Holds which navigator button was clicked plus a Handled flag, false when constructed, that a
 * handler can set true.
 */
using System.Drawing.Design;
using System.Windows.Forms;

namespace SeltaTro.DataControls
{
    public class NavigatorButtonClickedArgs
    {
        private DatabaseNavigator.NavigatorButton m_buttonType;
        private bool m_handled;

        public NavigatorButtonClickedArgs()
        {
            Handled = false;
        }
        public DatabaseNavigator.NavigatorButton ButtonType
        {
            get { return m_buttonType; }
            set { m_buttonType = value; }
        }
        public bool Handled
        {
            get { return m_handled; }
            set { m_handled = value; }
        }
    }
}
