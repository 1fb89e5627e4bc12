/*
 * Carries which navigator button was clicked plus a Handled flag that starts false, letting a
 * handler set it to mark the click as dealt with.
 */
namespace SeltaTro.DataControls {
    public class NavigatorButtonClickedArgs {
        DatabaseNavigator.NavigatorButton m_type;

        bool m_handled;


        public NavigatorButtonClickedArgs() {
            Handled = false;
        }

        public DatabaseNavigator.NavigatorButton ButtonType {
            get {
                return m_type;
            }
            set {
                m_type = value;
            }
        }

        public bool Handled {
            get {
                return m_handled;
            }
            set {
                m_handled = value;
            }
        }
    }
}
