/*
 * Shows the code of the current Generic record as the shortcut's text, falling back to an earlier
 * caption when there is none. The constructor subscribes to the manager's CurrentChanged event and
 * copies each text change into Tag. The first current change stops that copying, so Tag keeps the
 * last caption set before it and serves as the fallback.
 */
using System;
using System.Windows.Forms;
using Renvaren.Controls.CommonControls;
using Catalogue;
using Catalogue.Localization;
using Log;

namespace Catalogue.Generic.Shortcut
{
    /// <summary>Represents shortcut for recall current Generic data</summary>
    public class GenericRecallCodeShortcut : Shortcut.GenericShortcut
    {
        /// <summary>
        /// Releases resources
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing from the shared manager stops it from calling back into a disposed
            // control.
            GenericDbManager.Manager.CurrentChanged -= currentChanged;
            base.Dispose(disposing);
        }

        /// <summary>Creates a new instance</summary>
        public GenericRecallCodeShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            GenericDbManager.Manager.CurrentChanged += currentChanged;
            TextChanged += textChanged;
            Text = GenericDbManager.Manager.TextHeader;
            Description = Resource.sc_GenericRecall;

            if (!designTime)
            {
                // The stored setting is applied only at runtime and only when present; a null
                // leaves Enabled at its default.
                bool? tmp = Configuration.GenericCfgDbManager.GenericCfgDbMgr.Configuration.Enabled;
                if (tmp != null)
                {
                    this.Enabled = Configuration.GenericCfgDbManager.GenericCfgDbMgr.Configuration.Enabled.Value;
                }
            }
        }

        /// <summary>Method for handling textChanged event</summary>
        private void textChanged(object sender, EventArgs e)
        {
            this.Tag = this.Text;
        }

        /// <summary>Method for handling changed Current</summary>
        /// <param name="command">Current command</param>
        private void currentChanged(System.Data.IDbCommand command)
        {
            // The handler is removed so that code text written below never replaces the fallback
            // caption held in Tag.
            TextChanged -= textChanged;

            Generic generic = GenericDbManager.Manager.Current;
            try
            {
                if (this.InvokeRequired)
                {
                    // Marshals the call to the UI thread, where the re-run reads Current again
                    // before setting Text.
                    Invoke(new DBLib.CurrentItemManager<Generic>.CurrentChangedHandler(currentChanged), new object[] { command });
                }
                else
                {
                    // A null record or an empty code restores the saved caption, for example the
                    // header text.
                    if (generic == null || String.IsNullOrEmpty(generic.Code))
                    {
                        Text = Convert.ToString(Tag);
                    }
                    else
                    {
                        Text = generic.Code;
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and not rethrown into the event source.
                LogFile.StoreError(exc);
            }
        }
    }
}
