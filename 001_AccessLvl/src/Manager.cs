/*
 * Keeps the application-wide access level in a lazily created singleton and guards changes to it
 * with passwords held in the first record of the configuration repository. The private constructor
 * loads StartLevel and Enabled from that record through refreshSetting and starts at the stored
 * start level. UIFormLevel calls GetPwdLevel to learn which password a requested level needs, then
 * SetCurrentLevel, which may prompt for it, check it with verifyPassword and assign through the
 * CurrentLevel setter. That setter range-checks the value, logs it and raises AccessLevelChanged
 * only on a real change. While access control is disabled, CurrentLevel reports a value above
 * every level.
 */
using System;
using Log;
using System.Windows.Forms;
using DesignPatterns;
using AdvUIControls.Base;
using AccessLvl.Configuration;
using AdvUIControls.Messagebox;

namespace AccessLvl
{
    public class Manager
    {
        #region Class-specific Member Variables
        /// <summary>
        /// Created on the first read of Instance and never reset afterwards.
        /// </summary>
        private static Manager pInstance;
        /// <summary>
        /// Raw stored level; readers go through CurrentLevel, which hides it while access control
        /// is disabled.
        /// </summary>
        private int pLevel;
        #endregion Class-specific Member Variables

        #region Events
        /// <summary>
        /// Backing delegate for AccessLevelChanged, invoked by the CurrentLevel setter with this as
        /// sender and null event args.
        /// </summary>
        private EventHandler pAccessLevelChanged;

        public event EventHandler AccessLevelChanged
        {
            add { pAccessLevelChanged += value; }
            remove { pAccessLevelChanged -= value; }
        }

        /// <summary>
        /// Both cached from the first configuration record by refreshSetting; pEnabled switches the
        /// whole level scheme on or off.
        /// </summary>
        private int pStartAccessLevel;
        private bool pEnabled;

        #endregion Events

        #region Constructors
        /// <summary>
        /// Creates the single instance on first access, and its constructor reads the configuration
        /// at that moment.
        /// </summary>
        public static Manager Instance
        {
            get
            {
                if (pInstance == null)
                {
                    pInstance = new Manager();
                }

                return pInstance;
            }
        }
        #endregion Constructors

        #region Properties

        #region Public Interface
        /// <summary>
        /// Returns the first stored record; an empty list makes the index fail, so callers depend
        /// on the default record that refreshSetting creates when the repository is empty.
        /// </summary>
        public Configuration.AccessLevel getConfiguration()
        {
            Configuration.Repository lRepository = Singleton<Configuration.Database>.Instance.Repository;
            return lRepository.ToList()[0];
        }

        /// <summary>
        /// Bounds of the valid range, matching BASE (1) through READONLY (4) in AccessLevelEnum.
        /// </summary>
        private int pMaxLevel = 4;
        private int pMinLevel = 1;

        private  Manager()
        {
            refreshSetting();
            // Assigns the field directly, so the start level is neither range-checked nor
            // announced through AccessLevelChanged.
            pLevel = pStartAccessLevel;
        }

        public void ShowConfigurationAccessLevelForm()
        {
            var dialog = new Configuration.AccessLevelForm();
            dialog.ShowDialog();
            dialog.Dispose();
            // Reloads StartLevel and Enabled so edits made in the dialog take effect; the current
            // level is not moved to the new start level.
            refreshSetting();
        }
        /// <summary>
        /// Modal level picker; any level change happens inside it through GetPwdLevel and
        /// SetCurrentLevel.
        /// </summary>
        public void ShowAccessLevelForm()
        {
            var dialog = new UIFormLevel();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        #endregion Public Interface

        /// <summary>
        /// When disabled it reports pMaxLevel + 1, i.e. 5, which is above every enum value, so a
        /// test such as CurrentLevel &gt;= 4 holds.
        /// </summary>
        public int CurrentLevel
        {
            get
            {
                int result = 0;
                if (pEnabled)
                {
                    result = pLevel;
                }
                else
                {
                    result = pMaxLevel + 1;
                }

                return result;
            }

            // Values outside 1..4 and repeats of the current value are ignored without notice;
            // only a real change is logged and raises AccessLevelChanged.
            private set
            {
                if (value >= pMinLevel && value <= pMaxLevel)
                {
                    if (pLevel != value)
                    {
                        pLevel = value;
                        Log.LogFile.StoreMessage("Changed AccessLevel to level " + pLevel, DebugLVL.Milestones);

                        if (pAccessLevelChanged != null)
                            pAccessLevelChanged(this, null);
                    }
                } 
            }
        }

        public int StartLevel
        {
            get
            {
                return pStartAccessLevel;
            }

        }

        public int MaxLevel
        {
            get
            {
                return pMaxLevel;
            }

        }

        public int MinLevel
        {
            get
            {
                return pMinLevel;
            }

        }

        public bool Enabled
        {
            get
            {
                return pEnabled;
            }

        }
        #endregion

        /// <summary>
        /// A null repository leaves the cached values as they are; an empty one first gets a
        /// default record. A null Enabled converts to false.
        /// </summary>
        private void refreshSetting()
        {
            Configuration.Repository rep = Singleton<Configuration.Database>.Instance.Repository;
            if (rep == null)
                return;
            if (rep.Count()==0)
                rep.CreateDefaultInstance();
            System.Collections.Generic.List<Configuration.AccessLevel> devices = rep.ToList();
            if (devices != null && devices.Count > 0)
            {
                pStartAccessLevel = Convert.ToInt32(devices[0].StartLevel);
                pEnabled = Convert.ToBoolean(devices[0].Enabled);
            }

        }
        /// <summary>
        /// Walks down from newLevel to 2 and returns the first level that hasPassword accepts and
        /// that lies above the current level. Example: at level 1 asking for 3, with hasPassword(3)
        /// false and hasPassword(2) true, the result is 2. Lowering or keeping the level, an empty
        /// repository, or no accepted level gives -1, which SetCurrentLevel treats as no password
        /// needed. Level 1 is never returned.
        /// </summary>
        internal int GetPwdLevel(int newLevel)
        {
            int level =  newLevel;
            Configuration.Repository pRepository = Singleton<Configuration.Database>.Instance.Repository;
            if (pRepository == null || pRepository.Count() == 0)
                return -1;
            Configuration.AccessLevel accessLevel = pRepository.ToList()[0];
            // While access control is disabled CurrentLevel is 5, so this never holds for levels 1
            // to 4 and the result is -1.
            if (CurrentLevel < newLevel)
            {
                level = newLevel;

                for (; level > 1; level--)
                {
                    if (hasPassword(level, accessLevel))
                    {
                        if(CurrentLevel < level)
                            return level;

                    }


                }
            }
            return -1;
        }
        /// <summary>
        /// True when access control is enabled and, for levels 2 to 4, a password is stored or
        /// empty passwords are permitted; BASE needs only Enabled. A null flag counts as false, and
        /// any other level yields false.
        /// </summary>
        public bool hasPassword(int level, Configuration.AccessLevel item)
        {

            bool result = false;
            switch (level)
            {
                case (int)AccessLevelEnum.BASE: result = item.Enabled.HasValue ? item.Enabled.GetValueOrDefault() :  false; break;
                case (int)AccessLevelEnum.ADVANCED: result = (item.Enabled.HasValue ? item.Enabled.GetValueOrDefault():false) && ( string.IsNullOrEmpty(item.Password2) ?  ( item.PermitEmptyPassword.HasValue ?  item.PermitEmptyPassword.GetValueOrDefault():false) : true ); break;
                case (int)AccessLevelEnum.SETUP: result =  (item.Enabled.HasValue &&  item.Enabled.GetValueOrDefault())   &&     (string.IsNullOrEmpty(item.Password3) ?  (item.PermitEmptyPassword.HasValue ?  item.PermitEmptyPassword.GetValueOrDefault():false ) : true ); break;
                case (int)AccessLevelEnum.READONLY: result = ( item.Enabled.HasValue &&  item.Enabled.GetValueOrDefault())  && (string.IsNullOrEmpty(item.Password4) ?  (item.PermitEmptyPassword.HasValue ?  item.PermitEmptyPassword.GetValueOrDefault():false) : true ); break;


            }
            return result;
        }

        /// <summary>
        /// Compares input with the stored password for pwdLevel using ordinal string equality. An
        /// empty stored password, or a level without a case such as BASE, accepts any input,
        /// including an empty one.
        /// </summary>
        private bool verifyPassword(int pwdLevel, string input)
        {
            Configuration.Repository pRepository = Singleton<Configuration.Database>.Instance.Repository;
            if (pRepository == null || pRepository.Count() == 0)
                return false;
            Configuration.AccessLevel item = pRepository.ToList()[0];

            string pwd = null;
            switch (pwdLevel)
            {

                case (int)AccessLevelEnum.ADVANCED: pwd = item.Password2;
                    break;
                case (int)AccessLevelEnum.SETUP: pwd = item.Password3;
                    break;
                case (int)AccessLevelEnum.READONLY: 
                    pwd = item.Password4;
                    break;

            }
            if(string.IsNullOrEmpty(pwd))
            {
                return true;
            }


            return !string.IsNullOrEmpty(input) && pwd.Equals(input);
        }

        /// <summary>
        /// Returns true only when newLevel was handed to the CurrentLevel setter; that setter still
        /// drops values outside 1..4. A cancelled prompt returns false, and a wrong password
        /// returns false after an error message.
        /// </summary>
        internal bool SetCurrentLevel(int pwdLevel, int newLevel, AccessLvl.Configuration.AccessLevel accessLevel)
        {
            // This branch returns before accessLevel is read, so the record is only used when a
            // password level was found.
            if(pwdLevel <= -1)
            {
                CurrentLevel = newLevel;

                return true;
            }
            // With empty passwords permitted and none stored for pwdLevel, the level changes
            // without any prompt.
            if(accessLevel.PermitEmptyPassword.HasValue? accessLevel.PermitEmptyPassword.GetValueOrDefault() : false)
            {
                string pwd = null;
                switch (pwdLevel)
                {

                    case (int)AccessLevelEnum.ADVANCED:
                        pwd = accessLevel.Password2;
                        break;
                    case (int)AccessLevelEnum.SETUP:
                        pwd = accessLevel.Password3;
                        break;
                    case (int)AccessLevelEnum.READONLY:
                        pwd = accessLevel.Password4;
                        break;

                }
                if (string.IsNullOrEmpty(pwd))
                {
                    CurrentLevel = newLevel;
                    return true;
                }
            }

            BaseForm f = new BaseForm();
            // Masked input labelled with the target level; its Value is checked only when the
            // dialog closes with OK.
            UIInputBox input = new UIInputBox(f);
            input.Label = Localization.Resource.AccessLevel + " " + newLevel;
            input.Encrypted = true;
            f.SetMainPanel(input, Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, new Renvaren.UIElements.Thickness(0, 30));


            DialogResult result = f.ShowDialog();
            f.Dispose();
            if (result != DialogResult.OK)
                return false;
            


            if (verifyPassword(pwdLevel, input.Value))
            {
                CurrentLevel = newLevel;
                return true;
            }

            OkMessage.ShowDialog(Localization.Resource.Password, Localization.Resource.errorPassword);
            return false;
        }
    }
}
