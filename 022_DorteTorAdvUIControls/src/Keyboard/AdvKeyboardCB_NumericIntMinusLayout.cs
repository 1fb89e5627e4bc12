#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
    /// <summary>
    /// Whole-number keypad with a sign-toggle key.
    /// </summary>
    internal class AdvKeyboardCB_NumericIntMinusLayout : AdvKeyboardCB_NumericIntLayout
    {
        
        #region Methods

        protected override void CreateInfoSpecialButtonList()
        {
            this.Style = Map.NUMERIC_INT_MINUS;
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "±", ( byte )'r', 0, 3, KeyType.keyBase ) );
            // No separator for whole numbers, so row 1 column 3 keeps a blank value-0 key.
            this.m_buttonsInfoList.Add( new AdvKeyboardButtonInfo( "", ( byte )0, 1, 3, KeyType.keyBase ) );
        }
        #endregion
    }
}
