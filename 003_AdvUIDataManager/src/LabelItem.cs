/*
 * Wraps a clickable label as a form item. The label shows Text, or a localized "click to open"
 * string when Text is null. Any later change to the label's text is copied back into Text, and
 * clicks go to header_Click. Dispose detaches both handlers from the stored control.
 */
using System;
using Renvaren.UIElements;
using AdvUIDataManager.Resources;
using DBLib.DataManager;
using DesignPatterns;

namespace AdvUIDataManager
{
    /// <summary>
    /// Represents the clickable label item control.
    /// </summary>
    public class LabelItem : Item
    {
        public string Text { get; set; }

        protected override Renvaren.UIElements.UIControl CreateUIControl()
        {
            BindingPropertyName = "Text";
            // Only a null Text uses the placeholder, while an empty string is shown as is.
            // IsHitTestVisible lets the label receive clicks.
            AdvUIControls.AdvUILabel PLabel = new AdvUIControls.AdvUILabel() { Text = Text ?? Resource.ClickToOpen,ForeColor = AdvUIControls.Drawing.ColorSet.ThemePrimaryColor,IsHitTestVisible = true};
            PLabel.TextChanged += new EventHandler(item_TextChanged);
            PLabel.Click += new UIMouseEventHandler(header_Click);
            return PLabel;
        }

        private void item_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeping Text in step means a control created later starts with the last text
                // shown.
                Text = (sender as AdvUIControls.AdvUILabel).Text;
            }
            catch (Exception Ex)
            {
                Log.LogFile.ShowError(Ex);
            }
        }

        public override void Dispose()
        {
            // Unsubscribing relies on UIControl being the label returned by CreateUIControl.
            UIControl.TextChanged -= new EventHandler(item_TextChanged);
            UIControl.Click -= new UIMouseEventHandler(header_Click);
            base.Dispose();
        }
    }
}
