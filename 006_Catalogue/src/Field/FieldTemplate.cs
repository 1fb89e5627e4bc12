/*
 * Shows one field as a row of two labels, text and value, kept in the current theme colors, and
 * lets a click on either label edit the value. Setting DataContext fills the labels. The click
 * handler opens an editor on that same Field, saves it through FieldDbManager, and refreshes the
 * labels when a row was updated.
 */
using System;
using Renvaren.UIElements;
using AdvUIControls.Drawing;
using AdvUIControls;

namespace Catalogue.Field
{
    public partial class FieldTemplate : UIUserPanel
    {
        public FieldTemplate()
        {
            InitializeComponent();
            initColors();
            // The handler is subscribed to the static event and removed when this panel is disposed.
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
            this.Disposed += (s, args) => ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
        }

        private void initColors()
        {
            this.BackColor = ColorSet.ThemeCardColor;
            this.ForeColor = ColorSet.ThemeTextColor;
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // The color event may arrive on another thread, so the call is re-run on the panel's
            // thread before any colors are touched.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), sender, e);
                return;
            }
            initColors();
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            AdvUIControls.Media.Beeper.Instance.Play();
            base.OnMouseDown(e);
        }

        public override object DataContext
        {
            get
            {
                return base.DataContext;
            }
            set
            {
                // Goes through setData rather than the base setter, so the labels are filled and
                // the base value is stored together.
                setData(this, (Field)value);
            }
        }

        delegate void setDataDelegate(object sender, Field item);
        private void setData(object sender, Field item)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setDataDelegate(setData), sender, item);
                return;
            }

            this.uiLabelText.Text = item.Text;
            this.uiLabelValue.Text = item.Value;
            base.DataContext = item;
        }

        private void uiLabelValue_Click(object sender, UIMouseEventArgs e)
        {
            // Both labels use this handler, so a click on the text label also edits the value.
            AdvUIDataManager.Editor.EditorManager<Field> editor = new AdvUIDataManager.Editor.EditorManager<Field>();
            editor.DataSource = (Field)this.DataContext;

            var item = new AdvUIDataManager.TextBoxItem();
            item.CustomHeaderText = ((Field)this.DataContext).Text;
            item.CloseEditorAfterEnter = true;
            // The maximum length comes from FieldDbManager's Value_Max_Length setting.
            item.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
            item.BindingDataMember = "Value";
            item.ShowVirtualKeyboardOnFocus = true;

            editor.AddItem(item);            
            // Any result other than Yes leaves the database untouched.
            if (editor.ShowDialogWindow() != System.Windows.Forms.DialogResult.Yes)
                return;

            // The labels are refreshed only when Update reports at least one changed row.
            if (FieldDbManager.FieldDbMgr.Update((Field)this.DataContext) > 0)
            {
                setData(this, (Field)this.DataContext);
            }
        }
    }
}
