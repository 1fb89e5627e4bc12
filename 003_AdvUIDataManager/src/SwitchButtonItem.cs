/*
 * Item that wraps a switch button bound through its Checked property. CreateUIControl builds the
 * button and relays its CheckedChanged as this item's own event, with this item as sender. The
 * Checked property reads and writes the button directly, so CreateUIControl must have run before
 * it is used. Dispose removes the relay.
 */
using System;
using Renvaren.UIElements;
using AdvUIControls;

namespace AdvUIDataManager
{
    public class SwitchButtonItem : Item
    {
        AdvUISwitchButton item;
        protected override Renvaren.UIElements.UIControl CreateUIControl()
        {
            this.BindingPropertyName = "Checked";

            item = new AdvUISwitchButton();
            item.CheckAlign = Renvaren.Drawing.Alignment.RightCenter;
            item.IsFocusable = false;
            item.CheckedChanged += new EventHandler(item_CheckedChanged);
            return item;
        }

        public event EventHandler CheckedChanged;

        void item_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                // Subscribers receive this item rather than the inner button as sender, along with
                // the button's original event args.
                CheckedChanged(this, e);
            }
        }

        public override void Dispose()
        {
            item.CheckedChanged -= new EventHandler(item_CheckedChanged);
            base.Dispose();
        }

        public bool Checked
        {
            get {
                return item.Checked;
            }
            set {
                item.Checked = value;
            }
        }

    }
}
