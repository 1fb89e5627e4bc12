/*
 * Manages the Fields table of seven numbered fields through a shared manager that builds its
 * repository on Init and hands out the rows. The shared instance is created lazily. When it is
 * created, it subscribes to the field configuration manager's UpdateExecuted event, so each
 * configuration update runs Init again, rebuilding the repository and reapplying the length
 * limits. The static GetFieldNText helpers and the fields property read the current rows through
 * that instance. Reset empties the Value of each field not marked as kept. The Print constants are
 * the mode strings stored in each row's Print column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Renvaren.Data.SmartClient;
using Catalogue.Field.Configuration;
using Log;

namespace Catalogue.Field
{
    /// <summary>
    /// Data manager for the seven fields. The shared instance is built everywhere but on
    /// desktop Windows (Win32NT), where FieldDbMgr returns null.
    /// </summary>
    public class FieldDbManager : ADataManager<Field>
    {
        /// <summary>
        /// Strings stored in the Print column. New rows get PrintNever, and FieldsEditor compares
        /// against PrintAlways to decide whether a field is editable.
        /// </summary>
        public const string PrintNever = "Never";
        public const string PrintAlways = "Always";
        public const string PrintFirstWeighing = "FirstWeighing";
        public const string PrintSecondWeighing = "SecondWeighing";

        /// <summary>
        /// Shared instance, built lazily by FieldDbMgr and also used directly by the configuration
        /// handler and by checkLength.
        /// </summary>
        private static FieldDbManager pFieldDbMgr;
        /// <summary>
        /// Created anew on each Init, so it stays null until the first Init.
        /// </summary>
        private FieldRepository pRepository;

        public FieldDbManager()
            : base()
        {
            //Header
            AddCaption("Header", Localization.Resource.txt_Fields);

            //Code
            AddCaption("Code", Localization.Resource.txt_Code);

            AddCaption("Text", Localization.Resource.txt_Text);

            AddCaption("Value", Localization.Resource.txt_Value);
            AddCaption("Print", Localization.Resource.txt_Print);
            AddCaption("Delete", Localization.Resource.txt_Delete);
            AddCaption("PrintTextAlways", Localization.Resource.txt_PrintTextAlways);
        }

        /// <summary>
        /// Returns the localized Field1 label, or the user's text followed by that label in
        /// brackets when the field was renamed. Example: a first row whose Text is "Lot" gives "Lot
        /// [&lt;Field1 label&gt;]", while the seeded Text, the Field label plus "1", gives just the
        /// label. It reads fields[0], so at least one row must exist. GetField2Text to
        /// GetField7Text do the same for rows 1 to 6.
        /// </summary>
        public static string GetField1Text()
        {
            if (!fields[0].Text.Equals(Localization.Resource.txt_Field + "1"))
            {
                return String.Format("{0} [{1}]",
                                       fields[0].Text,
                                       Localization.Resource.txt_Field1);
            }

            return Localization.Resource.txt_Field1;
        }
        public static string GetField2Text()
        {
            if (!fields[1].Text.Equals(Localization.Resource.txt_Field + "2"))
            {
                return String.Format("{0} [{1}]",
                                       fields[1].Text,
                                       Localization.Resource.txt_Field2);
            }

            return Localization.Resource.txt_Field2;
        }
        public static string GetField3Text()
        {
            if (!fields[2].Text.Equals(Localization.Resource.txt_Field + "3"))
            {
                return String.Format("{0} [{1}]",
                                       fields[2].Text,
                                       Localization.Resource.txt_Field3);
            }

            return Localization.Resource.txt_Field3;
        }
        public static string GetField4Text()
        {
            if (!fields[3].Text.Equals(Localization.Resource.txt_Field + "4"))
            {
                return String.Format("{0} [{1}]",
                                       fields[3].Text,
                                       Localization.Resource.txt_Field4);
            }

            return Localization.Resource.txt_Field4;
        }
        public static string GetField5Text()
        {
            if (!fields[4].Text.Equals(Localization.Resource.txt_Field + "5"))
            {
                return String.Format("{0} [{1}]",
                                       fields[4].Text,
                                       Localization.Resource.txt_Field5);
            }

            return Localization.Resource.txt_Field5;
        }
        public static string GetField6Text()
        {
            if (!fields[5].Text.Equals(Localization.Resource.txt_Field + "6"))
            {
                return String.Format("{0} [{1}]",
                                       fields[5].Text,
                                       Localization.Resource.txt_Field6);
            }

            return Localization.Resource.txt_Field6;
        }
        public static string GetField7Text()
        {
            if (!fields[6].Text.Equals(Localization.Resource.txt_Field + "7"))
            {
                return String.Format("{0} [{1}]",
                                       fields[6].Text,
                                       Localization.Resource.txt_Field7);
            }

            return Localization.Resource.txt_Field7;
        }


        /// <summary>
        /// The event subscription sits inside the creation branch, so it happens once, together
        /// with the first construction.
        /// </summary>
        public static FieldDbManager FieldDbMgr
        {
            get
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    return null;
                }
                else
                {
                    if (pFieldDbMgr == null)
                    {
                        pFieldDbMgr = new FieldDbManager();

                        FieldCfgDbManager.FieldCfgDbMgr.UpdateExecuted += new ADataManager<FieldCfg>.UpdateExecutedHandler(FieldCfgDbMgr_UpdateExecuted);
                    }

                    return pFieldDbMgr;
                }
            }
        }

        /// <summary>
        /// Runs Init again on the shared manager when the field configuration is updated, which
        /// builds a new repository and rereads the length limits. Errors are logged and not
        /// rethrown.
        /// </summary>
        private static void FieldCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            // Records ownership. Only a command created here is disposed; a command passed in by
            // the event belongs to the caller.
            bool createdCommand = false;
            try
            {
                // A null command means the event came without a command. A temporary one is built
                // here, then disposed in finally.
                if (command == null)
                {
                    createdCommand = true;
                    command = pFieldDbMgr.ConnectionManager.CreateCommand();
                }
                pFieldDbMgr.Init(pFieldDbMgr.ConnectionManager, command);
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
            finally
            {
                if (command != null && createdCommand)
                {
                    command.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a fresh list from the repository on each call. Before the first Init has created
        /// the repository, it returns an empty list.
        /// </summary>
        public static List<Field> fields
        {
            get
            {
                if (FieldDbMgr.Repository == null)
                {
                    return new List<Field>();
                }
                else
                {
                    return FieldDbMgr.Repository.ToList();
                }
            }
        }

        private string pTextHeader = Localization.Resource.txt_Fields;
        public override String TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Instance limits start from the Field defaults. checkLength may override Text and Value
        /// from configuration; Print keeps its default.
        /// </summary>
        protected int pText_Max_Length = Field.Text_Max_Length;
        public int Text_Max_Length
        {
            get { return pText_Max_Length; }
            set { pText_Max_Length = value; }
        }

        protected int pValue_Max_Length = Field.Value_Max_Length;
        public int Value_Max_Length
        {
            get { return pValue_Max_Length; }
            set { pValue_Max_Length = value; }
        }

        protected int pPrint_Max_Length = Field.Print_Max_Length;
        public int Print_Max_Length
        {
            get { return pPrint_Max_Length; }
            set { pPrint_Max_Length = value; }
        }

        public override string TableKey
        {
            get { return "Code"; }
        }

        public override string TableName
        {
            get { return "Fields"; }
        }

        /// <summary>
        /// The repository must exist before InitTable runs. checkLength runs after InitTable, so
        /// any width read during InitTable comes from the limits already in place, which are the
        /// Field defaults on the first Init.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            pRepository = new FieldRepository(connectionManager);
            pRepository.InitTable(command);
            checkLength();
        }

        /// <summary>
        /// Copies only the maxima that are configured; a null ValueMaxLength or TextMaxLength
        /// leaves the current limit unchanged. It writes to the shared instance, not to this, so it
        /// serves the instance built by FieldDbMgr.
        /// </summary>
        private static void checkLength()
        {
            if (FieldCfgDbManager.FieldCfgDbMgr.Configuration.ValueMaxLength.HasValue)
            {
                pFieldDbMgr.Value_Max_Length = FieldCfgDbManager.FieldCfgDbMgr.Configuration.ValueMaxLength.Value;
            }

            if (FieldCfgDbManager.FieldCfgDbMgr.Configuration.TextMaxLength.HasValue)
            {
                pFieldDbMgr.Text_Max_Length = FieldCfgDbManager.FieldCfgDbMgr.Configuration.TextMaxLength.Value;
            }
        }

        public FieldRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        public override IRepository<Field> IRepository
        {
            get { return pRepository; }
        }

        public override Field Create()
        {
            return new Field();
        }

        /// <summary>
        /// Returns true without touching the table when fields are disabled (Enabled == false; a
        /// null Enabled still goes on). Otherwise it empties the Value of each field and writes it
        /// back through Update. An update count of zero or less throws, and the exception is
        /// caught, logged and turned into false. Fields cleared before the failure stay cleared.
        /// </summary>
        public bool Reset(bool firstWeighing, IDbCommand command)
        {
            if (Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == false)
            {
                return true;
            }

            try
            {
                List<Field> fields = Repository.ToList(command);
                if (fields == null)
                {
                    return false;
                }

                foreach (Field field in fields)
                {
                    // Delete != false treats null like true, so rows with an unset flag are
                    // cleared as well.
                    if (field.Delete != false)
                    {
                        field.Value = string.Empty;

                        if (Update(field, command) <= 0)
                        {
                            throw new Exception("FieldDbManager reset failed!");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
                return false;
            }

            return true;
        }
    }
}
