/*
 * Abstract base for shortcut buttons. It sets a shared look (image above text, flat, bold 12pt
 * Roboto, capitals) and connects the subclass's item_Click to Click only outside design time. It
 * tracks a default text, set by subclasses, and an optional user CustomText, so clearing the
 * custom text brings the default back.
 */
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Shortcuts
{
    public abstract class Shortcut : AccessLvl.AdvUIButton
    {
        private String pDefaultText;
        private String pCustomText;


#region contructors

        protected abstract void item_Click(object sender, UIMouseEventArgs e);


        protected Shortcut(String name, Boolean designTime)
        {
            this.Name = name;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
            this.TextImageSpacing = 3;
            this.IsFocusable = false;
            this.Flat = true;
            this.Padding = new Thickness(0);
            this.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold );
            this.AutoEllipsis = true;
            this.ForceCapsLockText = true;


            if (!designTime)
                this.Click += new UIMouseEventHandler(this.item_Click);
        }

        protected override void Dispose(Boolean disposing)
        {
            // Removing a new delegate for the same target and method detaches the handler added in
            // the constructor. It has no effect when none was added.
            this.Click -= new UIMouseEventHandler(this.item_Click);
            base.Dispose(disposing);
        }
#endregion constructors

#region properties

        public String CustomText
        {
            get
            {
                return pCustomText;
            }
            set
            {
                this.Text = pCustomText = value;
            }
        }

        public String Description
        {
            get;
            protected set;
        }
        

        /// <summary>
        /// Setting null or empty restores the stored default text without calling OnTextChanged.
        /// Any value other than CustomText becomes the new default. Example: default "Hardware",
        /// then CustomText "Test" shows "Test", and CustomText null shows "Hardware" again.
        /// </summary>
        public new String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = pDefaultText;
                    return;
                }

                if (value != CustomText)
                    pDefaultText = value;

                base.Text = value;
                OnTextChanged(EventArgs.Empty);
            }
        }
        
#endregion properties

    }
}
