/*
 * Shows error messages by resource id and drives the hardware outputs tied to them, using the
 * ErrorMessage table as the per-id settings store. Init seeds that table from the built-in
 * id-to-category list. ShowById then takes the text from resources and reads the category and
 * output number from the table to decide how the message appears. SetOutput, ResetOutput and
 * ResetConfiguredOutputs switch the configured outputs through IOManager. Init must run before any
 * lookup, because every lookup goes through the shared manager's repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;

namespace Catalogue.ErrorManager
{
    public static class ErrorManager
    {
        /// <summary>
        /// Raised with a null sender, and only for messages in the visible category.
        /// </summary>
        public static event EventHandler<MyMsgEvent> MsgErrorChanged;
        static void OnMsgErrorChanged(MyMsgEvent msg)
        {
            if (MsgErrorChanged != null) MsgErrorChanged(null, msg);
        }

        /// <summary>
        /// Category numbers stored in the table. Any other number, including 3, is shown by
        /// ShowById as a plain error box.
        /// </summary>
        const int MSG_CATEGORY_VISIBLE = 1;
        const int MSG_CATEGORY_ERROR_MESSAGE = 2;
        const int MSG_CATEGORY_NOT_DEFINED = 3;


        /// <summary>
        /// Default category for each known id, held as text and converted back with Convert.ToInt32
        /// when the table is seeded, so "2" becomes 2.
        /// </summary>
        private static readonly Dictionary<string, string> list = new Dictionary<string, string>()
        {
            {"pt_AllocMemory", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_BarcodeDataMissing", MSG_CATEGORY_VISIBLE.ToString()},
            {"pt_BarcodeDataOverflow", MSG_CATEGORY_VISIBLE.ToString()},
            {"pt_BofSensorUncovered", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_CloseCom", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_CoverOpen", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_DisconnectedOff", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_DrivingMotorActive", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_ErrorTimeout", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_Format", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_Generic", MSG_CATEGORY_VISIBLE.ToString()},
            {"pt_HeadOverheated", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_HeadRaised", MSG_CATEGORY_VISIBLE.ToString()},
            {"pt_ImageAllocMemory", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_ImageHeight", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_InsertCard", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_MissingBmpExtension", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_MissingLogoMail", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_MoveX", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_MoveY", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_NoField", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_NoPaperHead", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_NoPaperRoll", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_OpenCom", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_OpenLogo", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_OutOfPaper", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_PrintBarcode", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_PrintFields", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_PrintGraphic", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_PrintLine", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_SyntaxError", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_TicketInDispenser", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_TopSensorUncovered", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"pt_UnsupportedBarcodeType", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"pt_WrongFieldPairing", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"scale_NoScaleSelected", MSG_CATEGORY_NOT_DEFINED.ToString()},
            {"scale_WeightNotStable", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"scale_WeightNotValid", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"scale_VehiclePostionError", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"scale_MinNetError", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"scale_WeighingDateNotValid", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"scale_MaximumWeightExceeded", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"scale_UnloadScale", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"db_MemoryError", MSG_CATEGORY_ERROR_MESSAGE.ToString()},
            {"db_RecallCodeNotValid", MSG_CATEGORY_VISIBLE.ToString()},
            {"db_NoDbWeighing", MSG_CATEGORY_NOT_DEFINED.ToString()},
        };

        // Get Category from DB
        static int? getCategory(string idMessage)
        {
            // Returns the category stored for the id, or null when the id is empty, has no row, or
            // the lookup throws. Quotes are doubled so that an id like a'b stays inside the quoted
            // literal.
            if (string.IsNullOrEmpty(idMessage)) return null;
            try
            {
                Configuration.ErrorManagerCfg cfg = Catalogue.ErrorManager.Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Select(string.Format("WHERE IdResource='{0}'", idMessage.Replace("'", "''")));
                return cfg != null ? cfg.CategoryNumber : null;
            }
            catch (Exception e)
            {
                Log.LogFile.ShowError(e);
                return null;
            }
        }

        /// <summary>
        /// Same lookup as getCategory but returns OutputNumber; each call is a separate database
        /// read.
        /// </summary>
        static int? getOutput(string idMessage)
        {
            if (string.IsNullOrEmpty(idMessage)) return null;
            try
            {
                Configuration.ErrorManagerCfg cfg = Catalogue.ErrorManager.Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Select(string.Format("WHERE IdResource='{0}'", idMessage.Replace("'", "''")));
                return cfg != null ? cfg.OutputNumber : null;
            }
            catch (Exception e)
            {
                Log.LogFile.ShowError(e);
                return null;
            }
        }

        // Init in Config Library
        public static void Init(DBLib.DispatcherConnection connectionManager, System.Data.IDbCommand command)
        {
            try
            {
                // The shared manager is initialised first so that Repository exists for the count
                // below.
                Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Init(connectionManager, command);

                // The table is rebuilt only when its row count differs from the list size. In that
                // case all rows are purged and one row per list entry is inserted with id and
                // category only, leaving OutputNumber unset. A table with the same number of rows
                // is left as it is, even if its ids differ.
                if (Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Count(string.Empty, command) != list.Count)
                {                    
                    Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Purge(command);
                    for (int i = 0; i < list.Count; i++)
                    {
                        Catalogue.ErrorManager.Configuration.ErrorManagerCfg cfg = new Configuration.ErrorManagerCfg();
                        cfg.IdResource = list.ElementAt(i).Key;
                        cfg.CategoryNumber = Convert.ToInt32(list.ElementAt(i).Value);
                        Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Create(cfg, command);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during setup is logged and swallowed, so the caller gets no sign
                // that the table was not prepared.
                Log.LogFile.ShowError(e);
            }            
        }

        public static void ShowById(string idMessage)
        {
            ShowById(idMessage, null, null);
        }

        public static void ShowById(string idMessage, string customMessage)
        {
            ShowById(idMessage, customMessage, null);
        }

        public static void ShowById(string idMessage, Renvaren.UIElements.UIControl item)
        {
            ShowById(idMessage, null, item);
        }

        public static void ShowById(string idMessage, string customMessage, Renvaren.UIElements.UIControl item)
        {
            // An empty id shows nothing and sets no output.
            if (string.IsNullOrEmpty(idMessage)) return;

            // The output is switched on before any text is resolved, so it is set even when the
            // message ends up in a plain box.
            SetOutput(idMessage);

            // Text comes from the localized resources first, then from the scale resources, and
            // finally the id itself is used.
            string msg = Localization.Resource.ResourceManager.GetString(idMessage);
            if (string.IsNullOrEmpty(msg))
            {
                msg = ScaleDefinition.ResourceManager.GetEVDELIXResource(idMessage);
            }

            // The custom text goes on a second line. With customMessage null the result ends in a
            // bare newline, e.g. "pt_CoverOpen\n" when no resource matches.
            msg = string.Format("{0}\n{1}", string.IsNullOrEmpty(msg) ? idMessage : msg, customMessage);
            // This is a second database read. A null category, from no row or a failed read, falls
            // through to the plain error box below.
            int? category = getCategory(idMessage);
            if (category != null)
            {
                switch ((int)category)
                {
                    case MSG_CATEGORY_VISIBLE:
                        {
                            // Visible messages go into the given control if there is one, to event
                            // listeners and to the log, with no dialog.
                            if (item != null) item.Text = msg;
                            OnMsgErrorChanged(new MyMsgEvent(msg));
                            Log.LogFile.StoreMessage(msg);
                            break;
                        }
                    case MSG_CATEGORY_ERROR_MESSAGE:
                        {
                            // The error-message category shows a box with timeout argument 5.
                            AdvUIControls.Messagebox.MessageBoxEx.ShowTimeout(msg, null, 5, System.Windows.Forms.MessageBoxIcon.Error);
                            break;
                        }
                    default:
                        {
                            AdvUIControls.Messagebox.MessageBoxEx.Show(msg, null, System.Windows.Forms.MessageBoxIcon.Error);
                            break;
                        }
                }
            }
            else
            {
                AdvUIControls.Messagebox.MessageBoxEx.Show(msg, null, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public static string GetMessage(string idMessage)
        {
            // Unlike ShowById, this reads only the localized resources, with no scale fallback and
            // no id fallback, so an unknown id yields whatever GetString returns.
            if (string.IsNullOrEmpty(idMessage)) return null;

            return Localization.Resource.ResourceManager.GetString(idMessage);
        }

        /// <summary>
        /// Function to reset all error-outputs configured in db.
        /// On outputNumber 0 nothing will be done.
        /// </summary>
        public static void ResetConfiguredOutputs()
        {
            // This local list holds the table rows and hides the static default list inside this
            // method.
            List<Configuration.ErrorManagerCfg> list = Catalogue.ErrorManager.Configuration.ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.ToList();
            if (list == null) return;

            // Only null and 0 are skipped here, while SetOutput and ResetOutput require a value
            // above 0.
            foreach (Configuration.ErrorManagerCfg item in list.Where(item => (item.OutputNumber != null && item.OutputNumber != 0)))
            {
                // The output number is passed in its text form, so output 3 is addressed as "3".
                ManagedFramework.Device.IO.IOManager.SetOutput(item.OutputNumber.ToString(), false);
            }
        }


        /// <summary>
        /// Function to set the error-output by configured message.
        /// On outputNumber 0 nothing will be done.
        /// </summary>
        public static void SetOutput(string idMessage)
        {
            int? outputNumber = getOutput(idMessage);
            // Switches the output on only for a stored number above 0; a missing row, null or 0
            // does nothing.
            if (outputNumber != null && outputNumber > 0)
            {
                ManagedFramework.Device.IO.IOManager.SetOutput(outputNumber.ToString(), true);
            }
        }

        /// <summary>
        /// Function to reset the error-output by configured message.
        /// On outputNumber 0 nothing will be done.
        /// </summary>
        public static void ResetOutput(string idMessage)
        {
            // Mirror of SetOutput that switches the same output off.
            int? outputNumber = getOutput(idMessage);
            if (outputNumber != null && outputNumber > 0)
            {
                ManagedFramework.Device.IO.IOManager.SetOutput(outputNumber.ToString(), false);
            }
        }
    }
}
