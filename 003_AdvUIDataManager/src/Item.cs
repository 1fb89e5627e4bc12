/*
 * Serves as the base for a form field that lazily builds a data-bound control and a header label
 * the first time each is read. The UIControl getter calls the subclass's CreateUIControl, then
 * applies the enabled state, font, bindings and fill layout while layout is suspended. The header
 * label takes its text from CustomHeaderText, then Caption, then BindingDataMember. Header clicks
 * are re-raised as HeaderClicked. Dispose detaches the handlers, clears the bindings and disposes
 * both controls and any panel a subclass assigned.
 */
using AdvUIControls;
using DBLib;
using Renvaren.Drawing;
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;

namespace AdvUIDataManager
{
    public abstract class Item : IDisposable
    {
        private UIControl pUIControl;
        private AdvUILabel pUIHeaderControl;
        protected UIGridPanel pUIPanel;

        protected abstract UIControl CreateUIControl();
        public bool Obligatory { get; set; }
        public bool Sort { get; set; } = true;
        public bool Search { get; set; } = true;
        internal virtual bool SearchMode
        {
            get { return false; }
            set { }
        }
        public bool Set { get; set; } = true;
        public double? GridRowSize { get; set; } = null;
        public GridLineValueType GridRowValueType { get; set; } = GridLineValueType.Pixel;

        public AdvUILabel UIHeaderControl
        {
            // The label is built on the first read, so assigning null makes the next read build a
            // fresh label.
            get { return pUIHeaderControl ?? (pUIHeaderControl = createUIHeaderControl()); }
            set
            {
                pUIHeaderControl = value;
            }
        }

        public UIControl UIControl
        {
            get
            {
                if (pUIControl == null)
                {
                    // The field is stored before initProp runs, so initProp's own reads of
                    // UIControl return this instance instead of creating another.
                    pUIControl = CreateUIControl();
                    UIControl.SuspendLayout();
                    initProp();
                    UIControl.ResumeLayout();
                }
                return pUIControl;
            }
            set
            {
                pUIControl = value;
            }
        }

        public UIGridPanel UIPanel
        {
            get { return pUIPanel; }
        }

        private AdvUILabel createUIHeaderControl()
        {
            AdvUILabel lUIHeaderControl = new AdvUILabel();
            lUIHeaderControl.IsHitTestVisible = true;
            lUIHeaderControl.Font = HeaderFont;
            lUIHeaderControl.Enabled = Enabled;
            lUIHeaderControl.Click += header_Click;
            // Example: with CustomHeaderText empty, Caption null and BindingDataMember "Price",
            // the label reads "[Price]". If none of the three is set, Text keeps the label's
            // default.
            if (!string.IsNullOrEmpty(CustomHeaderText))
            {
                lUIHeaderControl.Text = CustomHeaderText;
            }
            else if (Caption != null)
            {
                lUIHeaderControl.Text = Caption.Text;
                // The caption's description travels with the label in Tag.
                lUIHeaderControl.Tag = Caption.Description;
            }
            else if (!string.IsNullOrEmpty(BindingDataMember))
            {
                lUIHeaderControl.Text = string.Format("[{0}]", BindingDataMember);
            }
            initProp(lUIHeaderControl);
            return lUIHeaderControl;
        }

        public ExtendedCaption Caption { get; set; }
        private string _CustomHeaderText;

        public string CustomHeaderText
        {
            get
            {
                return _CustomHeaderText;
            }
            set
            {
                _CustomHeaderText = value;
                // Only a label that already exists is updated. Otherwise the text is picked up
                // when the label is created.
                if (pUIHeaderControl != null)
                {
                    pUIHeaderControl.Text = _CustomHeaderText;
                }
            }
        }
        public event EventHandler HeaderClicked;

        protected void header_Click(Object sender, UIMouseEventArgs e)
        {
            if (HeaderClicked != null)
            {
                // The event is raised with null event args, not the mouse args of the click.
                HeaderClicked(this, null);
            }
        }

        protected bool HasHeaderClickedListeners()
        {
            return HeaderClicked != null;
        }
        /// <summary>
        /// This follows the same precedence as the label text, but it returns BindingDataMember
        /// without brackets. When Caption is null it returns BindingDataMember even if that is null
        /// or empty.
        /// </summary>
        public string HeaderText
        {
            get
            {
                if (!string.IsNullOrEmpty(CustomHeaderText))
                {
                    return CustomHeaderText;
                }
                else if (Caption == null)
                {
                    return BindingDataMember;
                }
                else
                {
                    return Caption.Text;
                }
            }
        }
        /// <summary>
        /// Each item gets its own Font instances, and both default to the same face and size.
        /// </summary>
        private Font pHeaderFont = new Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);
        private Font pFont = new Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);

        public Font HeaderFont
        {
            get { return pHeaderFont; }
            set { pHeaderFont = value; }
        }
        public Font Font
        {
            get { return pFont; }
            set { pFont = value; }
        }

        public bool Enabled { get; set; } = true;

        public bool Key { get; set; } = false;

        public string BindingDataMember { get; set; }

        public string BindingEnableControl { get; set; }

        public string ColumnName { get; set; }

        /// <summary>
        /// Subclasses set this in CreateUIControl. It names the control property that initProp
        /// binds to BindingDataMember, and it must be set whenever BindingDataMember is.
        /// </summary>
        protected string BindingPropertyName { get; set; }

        private void initProp()
        {
            UIControl.Enabled = Enabled;
            UIControl.Font = Font;
            if (!string.IsNullOrEmpty(BindingDataMember))
            {
                // OnPropertyChanged writes each change of the control property back to the data
                // member immediately.
                UIControl.DataBindings.Add(new ElementBinding(BindingPropertyName, BindingDataMember, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            }
            if (!string.IsNullOrEmpty(BindingEnableControl))
            {
                // The control's Enabled then follows a data member and can override the fixed
                // Enabled value set above.
                UIControl.DataBindings.Add(new ElementBinding("Enabled", BindingEnableControl, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            }
            initProp(UIControl);
        }

        private void initProp(UIControl item)
        {
            // Both the control and the header use this, so each fills its layout slot with
            // left-aligned text.
            item.TextAlignment = Alignment.MiddleLeft;
            item.Layout = new ElementLayout(DockLayout.Fill);
            item.AutoSize = false;
        }

        /// <summary>
        /// Handlers are detached before disposal and both fields are cleared. The panel is disposed
        /// only when a subclass has assigned pUIPanel.
        /// </summary>
        public virtual void Dispose()
        {
            UIHeaderControl.Click -= header_Click;
            UIHeaderControl.Dispose();
            UIHeaderControl = null;
            UIControl.DataBindings.Clear();
            UIControl.Dispose();
            UIControl = null;
            if (UIPanel != null)
            {
                UIPanel.Dispose();
            }
        }
    }
}
