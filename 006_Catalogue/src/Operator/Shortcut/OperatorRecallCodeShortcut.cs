/*
 * Shows the code of the operator currently selected in OperatorDbManager as this shortcut's text.
 * When no operator or an operator with an empty code is current, it falls back to the header text.
 * The constructor subscribes to the manager's CurrentChanged event and Dispose removes that
 * subscription; Tag holds the fallback text, captured through textChanged.
 */
using System;
using System.Data;

using AdvUIControls.Media;

using DBLib;
using Renvaren.UIElements;

namespace Catalogue.Operator.Shortcut
{
    public class OperatorRecallCodeShortcut : OperatorShortcut
    {
        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in the constructor, so the manager's event no longer calls
            // into this control after disposal.
            OperatorDbManager.Manager.CurrentChanged -= new CurrentItemManager<Catalogue.Operator.Operator>.CurrentChangedHandler(currentChanged);
            base.Dispose(disposing);
        }
        public OperatorRecallCodeShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            OperatorDbManager.Manager.CurrentChanged += new CurrentItemManager<Operator>.CurrentChangedHandler(currentChanged);

            // textChanged is attached before Text is assigned, so the header text is copied into
            // Tag and becomes the fallback.
            base.TextChanged += new EventHandler(textChanged);
            this.Text = OperatorDbManager.Manager.TextHeader;
            base.Description = Catalogue.Localization.Resource.sc_OperatorRecall;
        }

        void textChanged(object sender, EventArgs e)
        {
            this.Tag = this.Text;
        }

        void currentChanged(System.Data.IDbCommand command)
        {
            // Detaching textChanged stops the operator code written below from overwriting the
            // fallback in Tag, and it stays detached for every later change.
            base.TextChanged -= new EventHandler(textChanged);

            Operator item = OperatorDbManager.Manager.Current;
            try
            {
                if (base.InvokeRequired)
                {
                    // Runs this handler again on the UI thread; that call reads Current afresh
                    // rather than using the item read above.
                    base.Invoke(new CurrentItemManager<Operator>.CurrentChangedHandler(currentChanged), new object[] { command });
                }
                else
                {
                    if (item == null || String.IsNullOrEmpty(item.Code))
                    {
                        this.Text = Convert.ToString(this.Tag);
                    }
                    else
                    {
                        this.Text = item.Code;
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
