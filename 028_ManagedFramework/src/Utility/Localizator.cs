/*
 * Resolves custom image files and localized texts, falling back to the input when nothing better
 * is found.
 */
using System;
using System.IO;
using AdvUIControls.DateTimeComponent;
using ManagedFramework.Localization;

namespace ManagedFramework.Utility
{
    public static class Localizator
    {
        public static string GetCustomImagePath(string imageName)
        {
            if (string.IsNullOrEmpty(imageName)) return imageName;

            var path = System.IO.Path.Combine(Path.EnvironmentInfo.Instance.CustomImageFolder, imageName);

            // Returns null when the combined path does not exist, so callers must handle a missing
            // image.
            if (!File.Exists(path)) return null;
            return path;
        }

        /// <summary>
        /// return a localizable text from current translator
        /// </summary>
        /// <returns>If it exists in translator, return the translated text else return the "idText"</returns>
        public static string GetLocalizableText(string idText)
        {
            if (string.IsNullOrEmpty(idText)) return null;

            string localizableText;
            try
            {
                // Public texts come first; GetText is used only when the public lookup returns
                // null. An exception from either lookup counts as not found, so idText is
                // returned.
                localizableText = Translator.Instance.GetPublicText(idText);
                
                if(localizableText == null)
                    localizableText = Translator.Instance.GetText(idText);
            }
            catch (Exception)
            {
                localizableText = null;
            }
            if (localizableText == null) return idText;
            return localizableText;
        }

    }
}
