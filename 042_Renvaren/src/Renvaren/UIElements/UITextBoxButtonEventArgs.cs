/*
 * Carries a text box button and an index through an event; both are set once in the constructor
 * and exposed read-only.
 */
using System.Windows.Forms;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents a TextBox button and associated data.
    /// </summary>
    public class UITextBoxButtonEventArgs
    {
        private UITextBoxButton m_button;
        private int m_index;

        public UITextBoxButtonEventArgs(UITextBoxButton button, int index)
        {
            m_button = button;
            m_index = index;
        }

        public UITextBoxButton Button
        {
            get { return m_button; }
        }

        public int Index
        {
            get { return m_index; }
        }
    }
}
