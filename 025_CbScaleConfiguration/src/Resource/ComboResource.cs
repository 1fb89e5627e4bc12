/*
 * Holds one combo entry: a stored value and the text shown for it. They are exposed as Value and
 * Translated so a combo's ValueMember and DisplayMember can read them.
 */
namespace CbScaleConfiguration.Resource
{
    #region USING


    #endregion

    internal class ComboResource
    {
        private string pValue;
        private string pTranslation;

        public string Value
        {
            get { return this.pValue; }
            set { this.pValue = value; }
        }

        public string Translated
        {
            get { return this.pTranslation; }
            set { this.pTranslation = value; }
        }

        #region Constructor
        internal ComboResource(string value, string translation)
        {
            pTranslation = translation;
            pValue = value;
        }

        /// <summary>
        /// Uses the value itself as the display text, e.g. new ComboResource("A") stores and shows
        /// "A".
        /// </summary>
        internal ComboResource(string value)
        {
            pTranslation = value;
            pValue = value;
        }
        #endregion Constructor

    }
}
