/*
 * Keeps this shortcut's text equal to the code of the plate currently selected in PlateDbManager.
 * It returns to the stored header text when no plate, or a plate with an empty code, is current.
 * The constructor subscribes to CurrentChanged and Dispose undoes it; Tag carries the fallback
 * text.
 */
using System;
using Renvaren.UIElements;
using Shortcuts;
using System.Data;

using AdvUIControls.Media;

using DBLib;

namespace Catalogue.Plate.Shortcut
{
    public class PlateRecallCodeShortcut : PlateShortcut
    {
        protected override void Dispose(bool disposing)
        {
            PlateDbManager.PlateDbMgr.CurrentChanged -= new CurrentItemManager<Catalogue.Plate.Plate>.CurrentChangedHandler(currentChanged);
            base.Dispose(disposing);
        }
        public PlateRecallCodeShortcut(string name, bool designTime)
            : base(name, designTime)
        {
            PlateDbManager.PlateDbMgr.CurrentChanged += new CurrentItemManager<Plate>.CurrentChangedHandler(currentChanged);

            // Attached before Text is assigned, so the header text ends up in Tag.
            base.TextChanged += new EventHandler(textChanged);
            this.Text = PlateDbManager.PlateDbMgr.TextHeader;
            base.Description = Catalogue.Localization.Resource.sc_PlateRecall;
        }

        void textChanged(object sender, EventArgs e)
        {
            this.Tag = this.Text;
        }

        void currentChanged(System.Data.IDbCommand command)
        {
            // From the first change on, text updates are no longer copied into Tag, so the plate
            // code shown never replaces the saved header.
            base.TextChanged -= new EventHandler(textChanged);

            Plate item = PlateDbManager.PlateDbMgr.Current;
            try
            {
                if (base.InvokeRequired)
                {
                    // Off the UI thread, the handler is invoked again on it with the same command;
                    // an error from either path is stored in the log file.
                    base.Invoke(new CurrentItemManager<Plate>.CurrentChangedHandler(currentChanged), new object[] { command });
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
