/*
 * Shortcut whose text shows the current customer's code, falling back to the header text when
 * there is no code. It subscribes to the customer data manager's CurrentChanged event on
 * construction and unsubscribes on dispose. The fallback text is kept in Tag by the TextChanged
 * handler.
 */
using System;
using System.Data;

using DBLib;
using Renvaren.UIElements;
using Shortcuts;


namespace Catalogue.Customer.Shortcut
{
    public class CustomerRecallCodeShortcut : CustomerShortcut
    {
        /// <summary>
        /// Removing the handler before base disposal stops the data manager from calling into the
        /// disposed shortcut.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomerDbManager.CustomerDbMgr.CurrentChanged -= new CurrentItemManager<Customer>.CurrentChangedHandler(currentChanged);
            base.Dispose(disposing);
        }

        public CustomerRecallCodeShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            CustomerDbManager.CustomerDbMgr.CurrentChanged += new CurrentItemManager<Customer>.CurrentChangedHandler(currentChanged);
            
            // DESIGN
            TextChanged += new EventHandler(textChanged);
            Text = CustomerDbManager.CustomerDbMgr.TextHeader;
            Description = Catalogue.Localization.Resource.sc_CustomerRecall;
            // Enabled is read straight from the settings manager, not the Manager cache, and a
            // null value leaves Enabled unchanged.
            if (designTime == false)
            {
                #region APPLY CONFIGURATION
                if (Catalogue.Customer.Configuration.CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Enabled != null)
                {
                    Enabled = Catalogue.Customer.Configuration.CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Enabled.Value;
                }
                #endregion
            }
        }

        private void textChanged(object sender, EventArgs e)
        {
            Tag = Text;
        }

        private void currentChanged(IDbCommand command)
        {
            // Detaching textChanged keeps the code written to Text below from being copied into
            // Tag, so Tag keeps the fallback header text.
            TextChanged -= new EventHandler(textChanged);

            Customer current = CustomerDbManager.CustomerDbMgr.Current;

            try
            {
                // Off the UI thread the method re-runs itself through Invoke, and the nested call
                // reads Current again.
                if (this.InvokeRequired)
                {
                    Invoke(new CurrentItemManager<Customer>.CurrentChangedHandler(currentChanged), new object[] { command });
                }
                else
                {
                    // A null customer or an empty code restores the text held in Tag.
                    if ((current != null) && (string.IsNullOrEmpty(current.Code) == false))
                    {
                        Text = current.Code;
                    }
                    else
                    {
                        Text = Convert.ToString(Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }
    }
}
