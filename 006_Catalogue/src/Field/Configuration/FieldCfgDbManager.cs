/*
 * Provides one shared manager for the field configuration table and, through Configuration, loads
 * that table's settings row or creates it with defaults. Init must run before Configuration,
 * because Init builds the FieldCfgRepository on the given connection and has it set up the table;
 * until then Repository is null. Configuration opens its own command, reads the row, writes back
 * any missing values and disposes the command whatever happens.
 */
#region "Using"

using System;
using System.Data;
using DBLib;
using DBLib.DataManager;

using Log;

#endregion

namespace Catalogue.Field.Configuration
{
    public class FieldCfgDbManager : ADataManager<FieldCfg>
    {
        #region "Properties"

        public override string TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        public override string TableKey
        {
            get { return "Instance"; }
        }

        public override string TableName
        {
            get { return "Fields"; }
        }

        public FieldCfgRepository Repository
        {
            get { return pRepository; }
        }

        #endregion

        private FieldCfgRepository pRepository = null;
        private static FieldCfgDbManager pFieldCfgDbMgr = null;

        public string pTextHeader = Localization.Resource.txt_FieldTable;

        internal FieldCfgDbManager()
            : base()
        {
            AddCaption("Enabled", Localization.Resource.txt_Enable);
            AddCaption("TextMaxLength", Localization.Resource.txt_TextFieldMaxLength);
            AddCaption("ValueMaxLength", Localization.Resource.txt_ValueFieldMaxLength);
        }

        /// <summary>
        /// Creates the instance on first read and returns that same object on every later read; the
        /// instance is not initialized here, so callers still need Init.
        /// </summary>
        public static FieldCfgDbManager FieldCfgDbMgr
        {
            get
            {
                if (pFieldCfgDbMgr == null)
                {
                    pFieldCfgDbMgr = new FieldCfgDbManager();
                }
                return pFieldCfgDbMgr;
            }
        }

        /// <summary>
        /// Base setup runs first, then the repository is built on the same connection and prepares
        /// its table with the caller's command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            pRepository = new FieldCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        #region "IDataManager<FieldCfg> Members"

        public override DBLib.IRepository<FieldCfg> IRepository
        {
            get { return pRepository; }
        }

        public override FieldCfg Create()
        {
            return new FieldCfg();
        }
        #endregion

        /// <summary>
        /// Returns the stored configuration, or logs the error and returns null if any step throws.
        /// </summary>
        public FieldCfg Configuration
        {
            get
            {
                IDbCommand objCommand = null;

                try
                {
                    objCommand = ConnectionManager.CreateCommand();
                    // Select with an empty string yields the existing row or null, and null means
                    // no row has been written yet.
                    FieldCfg objFieldCfg = Repository.Select(String.Empty, objCommand);
                    if (objFieldCfg == null)
                    {
                        // On first use this builds a row keyed SingleInstance, disabled, with the
                        // default lengths from Field, and inserts it through IRepository, which
                        // returns the same pRepository.
                        objFieldCfg = new FieldCfg();
                        objFieldCfg.Instance = "SingleInstance";
                        objFieldCfg.Enabled = false;
                        objFieldCfg.TextMaxLength = Field.Text_Max_Length;
                        objFieldCfg.ValueMaxLength = Field.Value_Max_Length;
                        IRepository.Create(objFieldCfg, objCommand);
                    }
                    else
                    {
                        //Kontrola vyplnění počtu znaků textové části pole v případě že aktualizace systému nastaví novou položku na NULL
                        bool objUpdate = false;
                        // Only null values are filled, so lengths a user already set are kept, and
                        // a row with both lengths present causes no write.
                        if (objFieldCfg.TextMaxLength == null)
                        {
                            objFieldCfg.TextMaxLength = Field.Text_Max_Length;
                            objUpdate = true;
                        }

                        //Kontrola vyplnění počtu znaků číselné části pole v případě že aktualizace systému nastaví novou položku na NULL
                        if (objFieldCfg.ValueMaxLength == null)
                        {
                            objFieldCfg.ValueMaxLength = Field.Value_Max_Length;
                            objUpdate = true;
                        }

                        if (objUpdate == true)
                        { Repository.Update(objFieldCfg, objCommand); }
                    }
                    // Called on both paths, after any insert or update has already run.
                    objFieldCfg.ResetState();
                    return objFieldCfg;
                }
                catch (Exception objException)
                {
                    // A failure here, including a read before Init, gives the caller null instead
                    // of an exception.
                    LogFile.ShowError(objException);
                    return null;
                }
                finally
                {
                    // The command is created inside the try, so it is still null if CreateCommand
                    // itself threw.
                    if (objCommand != null)
                        objCommand.Dispose();
                }
            }
        }
    }
}
