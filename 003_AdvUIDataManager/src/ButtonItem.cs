/*
 * Supplies a button as the item's control and re-raises the button's clicks from the item, so
 * listeners attach to the item rather than to the control.
 */
using AdvUIControls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using System.Drawing;

namespace AdvUIDataManager
{
    public class ButtonItem : Item
    {
        public string Text { get; set; }
        public Image SmartImage { get; set; }

        public event UIMouseEventHandler Click;

        private void OnClick(UIMouseEventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        protected override UIControl CreateUIControl()
        {
            AdvUIButton btn = new AdvUIButton();
            btn.Text = Text;
            btn.Click += item_Click;
            btn.Margin = new Thickness(5);
            btn.SmartImage = SmartImage;
            // This must be set here because the base UIControl getter calls CreateUIControl before
            // initProp, and initProp binds this property name to BindingDataMember.
            BindingPropertyName = "Text";
            return btn;
        }

        private void item_Click(object sender, UIMouseEventArgs e)
        {
            OnClick(e);
        }

        public override void Dispose()
        {
            // Detaches the forwarder before the base class disposes the control.
            UIControl.Click -= item_Click;
            base.Dispose();
        }
    }
}
