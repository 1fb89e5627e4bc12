using System;
using System.Globalization;

#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
    /// <summary>
    /// Decimal keypad with a sign-toggle key.
    /// </summary>
    internal class AdvKeyboardCB_NumericDecMinusLayout : AdvKeyboardCB_NumericIntLayout
    {
        
        #region Methods

        protected override void CreateInfoSpecialButtonList()
        {
            this.Style = Map.NUMERIC_DEC_MINUS;
            // The separator label follows the current culture, so it shows "," or "." to match
            // local number formatting.
            String s_Com = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The ± key sends 'r'; the separator key sends 'p' whatever its label.
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "±", ( byte )'r', 0, 3, KeyType.keyBase ) );
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( s_Com, ( byte )'p', 1, 3, KeyType.keyBase ) );
        }
        #endregion
    }
}
