/*
 * Turns numeric error indexes into localized text by building resource keys and looking them up
 * through the shared Translator instance. Area and category keys are padded to at least two
 * digits, detail keys to at least five.
 */
using System;
using System.Resources;

using ManagedFramework.Localization.Resources;

namespace ManagedFramework.Localization
{
    public class ErrorTranslator
    {
        #region CONSTRUCTOR

        private static readonly ErrorTranslator instance;

        static ErrorTranslator() { instance = new ErrorTranslator(); }

        #endregion
         
        #region METHODS

        public string GetAreaText(string resourceFolder, int index)
        {
            // Index 7 gives the key "A_07". Index 123 gives "A_123", since D2 only pads and never
            // cuts digits.
            return Translator.Instance.GetText(@"A_" + String.Format("{0:D2}", index));
        }
        public string GetCategoryText(string resourceFolder, int index)
        {
            return Translator.Instance.GetText(@"C_" + String.Format("{0:D2}", index));
        }
        public string GetDetailText(string resourceFolder, int index)
        {
            // Index 42 gives the key "D_00042".
            return Translator.Instance.GetText(@"D_" + String.Format("{0:D5}", index));
        }

        #endregion

        #region PROPERTY

        public static ErrorTranslator Instance
        {
            get { return instance; }
        }

        #endregion
    }
}
