using System.Drawing;

// Compiled in both libraries: DorteTor.AdvUIControls (022) and AdvUIControls (002).
#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
    /// <summary>
    /// Colour and image helpers of the controls (brightness and image work is Renvaren.Drawing.Utility's).
    /// </summary>
    public static class Utility
    {
        public static Color ChangeColorBrightness(this Color color, float correction)
        {
            return Renvaren.Drawing.Utility.ChangeColorBrightness(color, correction);
        }

        public static void MakeFixedImages(Bitmap image, Color backColor, out Color transparentColor, out Bitmap fixedImage, out Bitmap disabledImage)
        {
            Renvaren.Drawing.Utility.MakeFixedImages(image, backColor, out transparentColor, out fixedImage, out disabledImage);
        }

        /// <summary>
        /// A colour written as "#RRGGBB" (or a colour name).
        /// </summary>
        public static Color ParseColor(string text)
        {
            return ColorTranslator.FromHtml(text);
        }
#if !DORTETOR

        private delegate void clearDataContextDelegate(Renvaren.UIElements.UIPanel uiPanel);

        /// <summary>
        /// Drops the panel's data context and blanks its bound children (from any thread).
        /// </summary>
        public static void ClearDataContext(Renvaren.UIElements.UIPanel uiPanel)
        {
            try
            {
                if (uiPanel.InvokeRequired)
                {
                    uiPanel.Invoke(new clearDataContextDelegate(ClearDataContext), new object[] { uiPanel });
                    return;
                }
                uiPanel.DataContext = null;
                for (int i = 0; i < uiPanel.Children.Count; i++)
                {
                    if (((Renvaren.UIElements.UIControl)uiPanel.Children[i]).DataBindings.Count != 0)
                        ((Renvaren.UIElements.UIControl)uiPanel.Children[i]).Text = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
#endif
    }
}
