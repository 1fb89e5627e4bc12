using System;
using System.Globalization;

#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
    /// <summary>
    /// Decimal keypad without a sign key.
    /// </summary>
    internal class AdvKeyboardCB_NumericDecLayout : AdvKeyboardCB_NumericIntLayout
    {

        #region Methods

        protected override void CreateInfoSpecialButtonList()
        {
            this.Style = Map.NUMERIC_DEC;
            String s_Com = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // No sign toggle, so row 0 column 3 keeps a blank value-0 key.
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )0, 0, 3, KeyType.keyBase ) );
            // The label comes from the current culture, but the key always sends 'p'.
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( s_Com, ( byte )'p', 1, 3, KeyType.keyBase ) );
        }
        #endregion
    }
}
