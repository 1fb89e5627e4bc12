/*
 * Defines two toolbar shortcuts for coefficients that take their image, caption and current item
 * from the shared CoefficientDbManager.CoefficientDbMgr. The base shortcut opens CoefficientList
 * when clicked and, at run time, is enabled or disabled from the stored coefficient configuration.
 * The recall variant subscribes to the manager's CurrentChanged event and shows the current
 * coefficient's code as its text. It keeps the header caption in Tag so it can fall back to the
 * header when there is no current item or the item has no code. It removes that subscription in
 * Dispose.
 */
using System;

using Renvaren.UIElements;

using Catalogue.Coefficient.Configuration;
using DBLib.DataManager;
using Catalogue.Configuration;
using Log;
using System.Data;
using System.Windows.Forms;
using DBLib;

namespace Catalogue.Coefficient.Shortcut
{
    /// <summary>
    /// Configures the parameters of shortcut for coefficient.
    /// </summary>
    public class CoeffShortcut : Shortcuts.Shortcut
    {
        /// <summary>
        /// Creates new instance of configured shortcut for coefficients.
        /// </summary>
        /// <param name="name">Name of shortcut</param>
        /// <param name="designTime">Flag of design time</param>
        public CoeffShortcut(string name, bool designTime)
            : base(name, designTime)
        { 
            this.SmartImage = CoefficientDbManager.CoefficientDbMgr.EnabledImage;
            this.Text = CoefficientDbManager.CoefficientDbMgr.TextHeader;
            this.Description = Catalogue.Localization.Resource.sc_Coeff;
            // Configuration is read only outside design time.
            if (!designTime)
            {
                CoefficientCfg config = global::Catalogue.Configuration.Manager.Instance.CoefficientCfg;
                // A missing configuration counts as enabled; otherwise
                // DBLib.Utility.GetItemEnabled decides from the nullable Enabled flag.
                this.Enabled = (config == null || DBLib.Utility.GetItemEnabled(config.Enabled));
            }
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Errors from opening the list are logged and shown instead of propagating out of
                // the click handler.
                CoefficientList.Show(true);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }


    }

    public class CoeffRecallCodeShortcut : CoeffShortcut
    {
        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in the constructor so the shared manager stops calling
            // back into a disposed shortcut.
            CoefficientDbManager.CoefficientDbMgr.CurrentChanged -= new CurrentItemManager<Coefficient>.CurrentChangedHandler(currentChanged);
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates new instance of configured shortcut that recalls the code of the current coefficient.
        /// </summary>
        /// <param name="name">Name of shortcut</param>
        /// <param name="designTime">Flag of design time</param>
        public CoeffRecallCodeShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            CoefficientDbManager.CoefficientDbMgr.CurrentChanged += new CurrentItemManager<Coefficient>.CurrentChangedHandler(currentChanged);

            // The handler is attached before Text is assigned, so that assignment can copy the
            // header caption into Tag.
            this.TextChanged += new System.EventHandler(textChanged);
            this.Text = CoefficientDbManager.CoefficientDbMgr.TextHeader;
            this.Description = Catalogue.Localization.Resource.sc_CoeffRecall; 
        }

        private void textChanged(object sender, EventArgs e)
        {
            this.Tag = this.Text;
        }

        private void currentChanged(System.Data.IDbCommand command)
        {
            // Stops Tag from following the code text written below; the handler is not re-added,
            // so Tag keeps the last header.
            this.TextChanged -= new System.EventHandler(textChanged);
            Coefficient item = CoefficientDbManager.CoefficientDbMgr.Current;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new CurrentItemManager<Coefficient>.CurrentChangedHandler(this.currentChanged), command);
                    return;
                }
                // Example: if Current is null or Code is null, the text reverts to the header
                // saved in Tag.
                if (item == null || item.Code.HasValue == false)
                {
                    this.Text = Convert.ToString(this.Tag);
                    return;
                }
                this.Text = Convert.ToString(item.Code);
            }
            catch (Exception ex)
            {
                // Failures are only stored in the log, not shown.
                LogFile.StoreError(ex);
            }
        }


    }

}
