/*
 * Manages the single settings row (Id = 1) of the GeneralData table, which holds a progressive
 * counter running from 1 to 999999 and the last ADR input code. One instance is shared through the
 * lazily created GeneralDataMgr property. Init must run first, because it builds the repository
 * that every read and update goes through. Most reads and writes use a caller's IDbCommand, and
 * GetCurrent(command) returns null when there is none. SetHandler hooks the ADR purge and init
 * events so that, after the operator confirms, the stored ADR code is set back to zero.
 */
using AdvUIControls;
using DBLib;
using DBLib.DataManager;
using DoubleWeighingCatalogue.ADR;
using Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DoubleWeighing.GeneralData
{
    class GeneralDataManager : ADataManager<GeneralData>
    {
        /// <summary>
        /// Upper bound of the progressive; a value above it wraps to 1, so 999999 + 1 becomes 1
        /// rather than 1000000.
        /// </summary>
        private const int MAX_PROGRESSIVE_VAL = 999999;

        #region Properties
        public string pTextHeader = "GeneralData";

        /// <summary>
        /// Gets the value indicating whether the instance can be used by the PC manager
        /// </summary>
        public override bool AvailableOnPC
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the value indicating whether table accepts modifications
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Properties Fields
        /// </summary>
        public override List<String> FieldList
        {
            // Builds a new list on each access, naming only the Progressive column.
            get
            {
                List<String> lstFields = new List<String>();

                lstFields.Add("Progressive");

                return lstFields;
            }
        }

        /// <summary>
        /// Gets or sets the header text of an archive used in the PC
        /// </summary>
        public override String TextHeader
        {
            get { return pTextHeader; }
            set { pTextHeader = value; }
        }

        /// <summary>
        /// Gets the SQL column used as a primary key to ident an Archive
        /// </summary>
        public override String TableKey
        {
            get { return "Id"; }
        }

        /// <summary>
        /// Gets the SQL table instance name
        /// </summary>
        public override String TableName
        {
            get { return "GeneralData"; }
        }

        /// <summary>
        /// Stays null until Init creates it; every member that reads or writes the settings row
        /// goes through it.
        /// </summary>
        private GeneralDataRepository pRepository = null;
        public GeneralDataRepository Repository
        {
            get { return pRepository; }
        }

        /// <summary>
        /// Gets the defined repository
        /// </summary>
        public override DBLib.IRepository<GeneralData> IRepository
        {
            get { return pRepository; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <returns>The generated instance</returns>
        public override GeneralData Create()
        {
            return new GeneralData();
        }

        #endregion Methods

        #region Singleton

        private static GeneralDataManager pGeneralDataMgr;

        private GeneralDataManager()
        {
            
        }

        /// <summary>
        /// Each call adds one more subscription to both events, so calling it twice makes the
        /// confirmation prompt appear twice per event.
        /// </summary>
        public void SetHandler()
        {
            ADRDbManager.ADRDbMgr.PurgeExecuted += ADRListMgr_PurgeExecuted;
            ADRList.InitAdrRequested += ADRList_InitAdrRequested;
        }

        private void ADRList_InitAdrRequested(object sender, EventArgs e)
        {
            if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Localization.Resource.txt_ResetADRCode) == DialogResult.Yes)
                ResetADRCode();
        }

        /// <summary>
        /// Resets the code with the command handed over by the purge, so the reset runs through the
        /// same command as the purge.
        /// </summary>
        private void ADRListMgr_PurgeExecuted(System.Data.IDbCommand command)
        {
            if (AdvUIControls.Messagebox.YesNoMessage.ShowDialog(Localization.Resource.txt_ResetADRCode) == DialogResult.Yes)
                ResetADRCode(command);
        }

        public static GeneralDataManager GeneralDataMgr
        {
            get
            {
                // Created on first access and reused afterwards; with the constructor private,
                // this property is the only way to get an instance.
                return pGeneralDataMgr ?? (pGeneralDataMgr = new GeneralDataManager());
            }
        }

        #endregion

        /// <summary>
        /// Gets the GeneralData instance from the repository
        /// </summary>
        /// <returns>The retrieved instance</returns>
        public GeneralData GetCurrent()
        {
            // Id = 1 is the one row this manager reads and writes.
            return Repository.Select("WHERE Id = 1");
        }

        public GeneralData GetCurrent(System.Data.IDbCommand command)
        {
            // Without a command no query runs and null is returned, which callers treat as "no
            // row".
            if (command != null)
            {
                return Repository.Select("WHERE Id = 1", command);
            }
            return null;
        }

        public bool IncreaseProgressive(System.Data.IDbCommand command)
        {
            try
            {
                GeneralData generalData = GetCurrent(command);

                // No row, or no command, counts as success and leaves nothing changed.
                if (generalData == null)
                    return true;

                // A null Progressive is left as it is and is not written back.
                if (generalData.Progressive != null)
                {
                    generalData.Progressive = generalData.Progressive + 1;

                    // Example: 999999 becomes 1000000 after the increment, exceeds the limit and
                    // is set to 1.
                    if (generalData.Progressive > MAX_PROGRESSIVE_VAL)
                        generalData.Progressive = 1;

                    Repository.Update(generalData, command);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure of the read or the update is shown through the log and reported as
                // false.
                LogFile.ShowError(ex);
                return false;
            }
        }

        public bool SetProgressive(string progressive, System.Data.IDbCommand command)
        {
            try
            {
                GeneralData generalData = GetCurrent(command);

                if (generalData != null)
                {
                    // A null or empty text restarts the counter at 1.
                    if (String.IsNullOrEmpty(progressive))
                    { 
                        generalData.Progressive = 1;
                    }
                    else
                    {
                        int i = 0;
                        // Stops at the first character Char.IsNumber rejects, so i equals Length
                        // only when every character passed; for "12a" it stops at i = 2.
                        for (; i < progressive.Length; i++)
                        {
                            if (!Char.IsNumber(progressive, i))
                                break;
                        }

                        if (i < progressive.Length)
                        {
                            LogFile.StoreMessage("Progressivo con composizione errata:" + progressive);
                            return false;
                        }

                        // Digits beyond the Int32 range, or numeric characters Convert.ToInt32
                        // cannot parse, throw here and end in the catch with false.
                        generalData.Progressive = Convert.ToInt32(progressive);

                        if (generalData.Progressive != null)
                        {
                            // A parsed value above the limit, such as 1000000, is replaced by 1
                            // instead of being rejected.
                            if (generalData.Progressive > MAX_PROGRESSIVE_VAL)
                                generalData.Progressive = 1;
                        }
                    }

                    // Written with the one-argument Update overload, not through the command
                    // passed in.
                    Repository.Update(generalData);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Reset the adr code resetting the value to zero
        /// </summary>
        /// <returns>True if all is done fine</returns>
        public bool ResetADRCode()
        {
            // Builds its own command from the connection manager and disposes it after the reset,
            // for callers that have no command.
            IDbCommand command = this.ConnectionManager.CreateCommand();

            bool result = ResetADRCode(command);

            command?.Dispose();

            return result;
        }

        public bool ResetADRCode(System.Data.IDbCommand command)
        {
            try
            {
                GeneralData generalData = GetCurrent(command);
                // If no row comes back, this line throws and the catch returns false.
                generalData.ADRInputCode = 0;

                Repository.Update(generalData, command);

                return true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// Searches upward from the stored ADR code for the first number that no ADR record uses as
        /// a recall code, and returns it as text without storing it.
        /// </summary>
        public string GetAutoADRCode(IDbCommand command)
        {
            GeneralData generalData = GetCurrent(command);

            bool findAdrCode = true;
            int? adrCode = generalData.ADRInputCode;
            do
            {
                adrCode = adrCode + 1;
                // Past 99999999 the search restarts once from 1, and a second overflow ends it
                // with null; for example, a stored 99999998 tries 99999999 first, then wraps to 1
                // if that is taken.
                if (adrCode > 99999999) //max code
                {
                    if (findAdrCode)
                    {
                        adrCode = 1;
                        findAdrCode = false;
                    }
                    else
                        return null;
                }

            } while (ADRDbManager.ADRDbMgr.SelectByRecallCode(adrCode.ToString(), command) != null);

            return adrCode.ToString();
        }

        /// <summary>
        /// base.Init runs first, then the repository is created and its table prepared with the
        /// same command.
        /// </summary>
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);

            this.pRepository = new GeneralDataRepository(connectionManager);
            this.pRepository.InitTable(command);
        }
    }
}
