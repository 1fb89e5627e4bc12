/*
 * Wraps an AdvUICOMComboBox as a form Item. CreateUIControl builds the control and binds it
 * through SelectedCOM. Selection changes are passed on as this item's SelectedItemChanged, with
 * the inner control as sender. Dispose removes that handler.
 */
using System;
using Renvaren.UIElements;
using AdvUIControls;
using CbHardwareConfiguration;

namespace AdvUIDataManager
{
    public class COMComboBoxItem : Item
    {

        AdvUICOMComboBox item;

        protected override Renvaren.UIElements.UIControl CreateUIControl()
        {
            item = new AdvUICOMComboBox();
            item.AutoColors = true;
            item.IsFocusable = false;


            item.SelectedItemChanged += item_SelectedItemChanged;


            BindingPropertyName = "SelectedCOM";
 

            return item;
        }

        public event EventHandler SelectedItemChanged;

        void item_SelectedItemChanged(object sender, EventArgs e)
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(sender, e);
        }

        public override void Dispose()
        {
            item.SelectedItemChanged -= this.item_SelectedItemChanged;
            base.Dispose();
        }

        /// <summary>
        /// Reads and writes through UIControl. The setter stores value.ToString(), so any object is
        /// reduced to its string form.
        /// </summary>
        public new object SelectedCOM
        {
            get { return ((AdvUICOMComboBox)UIControl).SelectedCOM; }
            set { ((AdvUICOMComboBox)UIControl).SelectedCOM = value.ToString(); }
        }


    }
}
