/*
 * Wraps an AdvUICheckBox as a form Item bound through Checked, with both corners rounded. It
 * re-raises the box's CheckedChanged with this item, not the inner control, as sender.
 */
using System;
using Renvaren.UIElements;
using AdvUIControls;
using Renvaren.Drawing;



namespace AdvUIDataManager
{
    public class CheckBoxItem : Item
    {
        AdvUICheckBox item;

        protected override UIControl CreateUIControl()
        {
            item = new AdvUICheckBox();
            item.AutoColors = true;

            item.IsFocusable = false;
            item.RoundedCornerStyles = RoundedCornerStyles.Left | RoundedCornerStyles.Right;
            item.CheckedChanged += item_CheckedChanged;

            BindingPropertyName = "Checked";

            return item;
        }

        public event EventHandler CheckedChanged;

        void item_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        /// <summary>
        /// Removes the handler added in CreateUIControl before base disposal, so the check box no
        /// longer calls back into this item.
        /// </summary>
        public override void Dispose()
        {
            item.CheckedChanged -= this.item_CheckedChanged;
            base.Dispose();
        }

        public bool Checked
        {
            get { return item.Checked; }
            set { item.Checked = value; }
        }





    }
}
