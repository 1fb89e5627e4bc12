using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;
namespace Renvaren.UIElements
{
    #region Event args
    /// <summary>
    /// Provides data for a spin value change.
    /// </summary>
    public class UISpinChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Signed step that the spin applies to the current value.
        /// </summary>
        int m_increaseRate = 0;
        
        public UISpinChangedEventArgs(int increaseRate)
            : base()
        {
            m_increaseRate = increaseRate;
        }
        
        /// <summary>
        /// The amount of selected value which will be added.
        /// </summary>
        public int IncreaseRate
        {
            get
            {
                return m_increaseRate;
            }
        }
    }
    #endregion Event args
}
