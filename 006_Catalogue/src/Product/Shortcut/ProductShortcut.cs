/*
 * Provides two launcher shortcuts for products. The base shortcut takes its image and text from
 * the product manager singleton, is disabled when the product configuration says so, and opens the
 * product list when clicked. The recall variant follows the manager's CurrentChanged event and
 * shows the current product's code as its text. When no product with a code is current, it falls
 * back to the text kept in Tag.
 */
using System;
using Shortcuts;
using Renvaren.Controls.OutlookControls;
using Renvaren.Controls.SmartGrid;
using Renvaren.Controls.CommonControls;
using Catalogue.Localization;
using Catalogue.Product.Configuration;

namespace Catalogue.Product.Shortcut
{
    public class ProductShortcut : Shortcuts.Shortcut
    {
        public ProductShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            SmartImage = ProductDbManager.ProductDbMgr.EnabledImage;
            Text = ProductDbManager.ProductDbMgr.TextHeader;
            Description = Resource.sc_ProductSelection;
            if (!designTime)
            {
                ProductCfg settings = Catalogue.Configuration.Manager.Instance.ProductCfg;
                // Without a configuration object, the shortcut stays enabled.
                Enabled = settings == null || DBLib.Utility.GetItemEnabled(settings.Enabled);
            }
        }

        protected override void item_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                ProductList.Show(true);
            }
            catch(Exception exc)
            {
                Log.LogFile.ShowError(exc);
            }
        }

    }

    public class ProductRecallCodeShortcut : ProductShortcut
    {
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from the long-lived singleton so that it no longer calls into this
            // disposed shortcut.
            ProductDbManager.ProductDbMgr.CurrentChanged -= new DBLib.CurrentItemManager<Product>.CurrentChangedHandler(currentChanged);
            base.Dispose(disposing);
        }

        public ProductRecallCodeShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            ProductDbManager.ProductDbMgr.CurrentChanged += new DBLib.CurrentItemManager<Product>.CurrentChangedHandler(currentChanged);
            this.TextChanged += new EventHandler(textChanged);
            // Text is set again after textChanged is hooked, so that the header can be copied into
            // Tag as the fallback text.
            Text = ProductDbManager.ProductDbMgr.TextHeader;
            Description = Resource.sc_ProductRecall;
        }

        private void textChanged(object sender, EventArgs e)
        {
            Tag = Text;
        }

        private void currentChanged(System.Data.IDbCommand command)
        {
            // textChanged is unhooked before Text is set to a code. Tag therefore keeps the last
            // text seen before that, such as the header, and a later null current restores it.
            // Calls from another thread are passed to the control's thread with Invoke and
            // re-enter this method there.
            this.TextChanged -= new EventHandler(textChanged);
            Product item = ProductDbManager.ProductDbMgr.Current;
            try
            {
                if (InvokeRequired)
                    Invoke(new DBLib.CurrentItemManager<Product>.CurrentChangedHandler(currentChanged), new object[] { command });
                else
                {
                    if ((item == null) || string.IsNullOrEmpty(item.Code))
                        Text = Convert.ToString(Tag);
                    else
                        Text = item.Code;
                }
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
        }
    }
}
