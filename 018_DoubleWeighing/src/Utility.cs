/*
 * Small UI helpers: two extension methods switch a UIWeightViewer between the theme's highlight
 * colors and its own original colors, and ClearDataContext blanks a panel's data binding from any
 * thread.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Renvaren.UIElements;
using PrintedDataString;
using AdvUIControls;
using CSV;
using CbWeightViewer.GraphicControls;
using PluginSyneRia;
using Catalogue;
using DBLib;

namespace DoubleWeighing
{
    static class Utility
    {

        public static void SetCurrentWeightViewerColors(this UIWeightViewer item)
        {
            item.BackColor = AdvUIControls.Drawing.ColorSet.ThemeCardColor;
            item.BorderColor = AdvUIControls.Drawing.ColorSet.ThemePrimaryColor;
        }

        public static void ResetWeightViewerColors(this UIWeightViewer item)
        {
            item.BackColor = item.OriginalBackColor;
            item.BorderColor = AdvUIControls.Drawing.ColorSet.ThemeBorderColor;
        }
        
        private delegate void clearDataContextDelegate(UIPanel uiPanel);

        public static void ClearDataContext(UIPanel uiPanel)
        {
            try
            {
                if (uiPanel.InvokeRequired)
                {
                    object[] oParam = { uiPanel };
                    // Re-enters this same method on the panel's UI thread and blocks until it
                    // finishes.
                    uiPanel.Invoke(new clearDataContextDelegate(ClearDataContext), oParam);
                }
                else
                {
                    uiPanel.DataContext = null;

                    for (int i = 0; i < uiPanel.Children.Count; i++)
                    {

                        // Only children with data bindings get their text cleared; a child that is
                        // not a UIControl throws on the cast, which the catch logs, and the
                        // remaining children are not visited.
                        if (((UIControl)uiPanel.Children[i]).DataBindings.Count != 0)
                            ((UIControl)uiPanel.Children[i]).Text = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

    }
}
