/*
 * Represents one configuration component as a DataTable whose rows are its instances. Save checks
 * IsModified, lets ComposeCommand (which subclasses override) turn added and modified rows into a
 * write command, and sends it through ConfigurationManager. It then accepts the changes and
 * removes the files of deleted instances that a subclass queued in pDelAliasList. Caption resolves
 * display text through resources and the translator. Licensed consults the key manager only when
 * LicenseNeeded is set.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using ManagedFramework.ConfigurationSystem.Graphics;
using ManagedFramework.KeyManager;
using ManagedFramework.Localization;
using ManagedFramework.Plugin;
using ManagedFramework.Protocol;
using ManagedFramework.Sys;
using ManagedFramework.Sys.DataTypes;
using ManagedFramework.Utility;
using Log;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    public abstract class ConfigComponent : ConfigTable
    {
        #region Delegate

        /// <summary>
        /// EnabledChanged is raised only when EnabledEditInstances actually changes value.
        /// </summary>
        public delegate void ComponentEnabledChanged(bool enabled);

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only by the two-argument constructor, so a component built with the
        /// parameterless constructor has a null Name.
        /// </summary>
        private readonly string pName;
        private string pCaption;
        private bool pEnabledEditInstances;
        /// <summary>
        /// Used as the prefix of translation keys in Caption, as in "ManagedFramework." plus the
        /// name.
        /// </summary>
        private string pResource = "ManagedFramework";
        private bool pVisible = true;
        private string pServiceName;
        private bool pReadOnly;
        private bool pLicenseNeeded;
        /// <summary>
        /// Holds the original Instance names of deleted rows. ConfigComponentMultiInstance fills it
        /// while composing the command, and deleteXmlFile uses it and then clears it during Save.
        /// </summary>
        protected readonly List<string> pDelAliasList = new List<string>(3);
        
        #region Props

        public event ComponentEnabledChanged EnabledChanged;
        private string pDriver;
        private string pPanelClass;        

        public string PanelClass
        {
            get { return pPanelClass; }
            set { pPanelClass = value; }
        }

        //get or set the visibility of the panel
        public bool Visible
        {
            get { return pVisible; }
            set { pVisible = value; }
        }

        public string Caption
        {
            get { return pCaption; }
            set
            {
                // A text containing "RESOURCE::" is looked up as a resource. A text containing a
                // dot is translated directly. Otherwise the resource prefix is tried. For example,
                // "Ok" on an unset caption becomes the translation of "ManagedFramework.Ok", or
                // "Ok" itself if that translation is empty.
                if (!string.IsNullOrEmpty(value))
                {
                    //if having the resource::
                    if (value.IndexOf("RESOURCE::") >= 0)
                    {
                        pCaption = (string)RetrieveResource.Instance.TryRetrieveObject(value);
                    }
                    //else if having the dotnet string with selected file (ex. "TIME_PARAM_PANEL_CAPTION" - verify ex. src "UMF.MBI5.TIME_PARAM_PANEL_CAPTION:=Time Param:
                    //otherwise use a simple string
                    else if (value.IndexOf(".") >= 0)
                    {
                        pCaption = Translator.Instance.GetText(value);
                    }
                    //check if the value is not assigned: use the pResource for translation
                    if ((string.IsNullOrEmpty(pCaption)) && (pResource != null))
                    {
                        pCaption = Translator.Instance.GetText(pResource + "." + value);
                    }
                    if (string.IsNullOrEmpty(pCaption))
                    {
                        pCaption = value;
                    }
                }
                else
                {
                    // An empty or null value falls back to translating the component name, and
                    // then to the name itself.
                    if ((string.IsNullOrEmpty(pCaption)) && (pResource != null))
                    {
                        pCaption = Translator.Instance.GetText(pResource + "." + pName);
                    }

                    //if not already assigned (string.IsNullOrEmpty(pCatpion)), assign the original value (ex. attribute SERVICE_SETTING_PANEL_MODIFY)
                    if (string.IsNullOrEmpty(pCaption))
                    {
                        pCaption = pName;
                    }
                }
            }
        }

        public string Resource
        {
            get { return pResource; }
            set
            {
                // Null assignments are ignored, so the translation prefix in Caption keeps its
                // last non-null value.
                if (value != null)
                {
                    pResource = value;
                }
            }
        }

        public bool EnabledEditInstances
        {
            get { return pEnabledEditInstances; }
            set
            {
                // The old value is saved so the event fires only on a real change, and it fires
                // after the field is updated.
                bool saveValue = pEnabledEditInstances;
                pEnabledEditInstances = value;
                if (saveValue != pEnabledEditInstances && EnabledChanged != null)
                {
                    EnabledChanged(pEnabledEditInstances);
                }

            }
        }

        public bool IsReadOnly
        {
            get { return pReadOnly; }
            set { pReadOnly = value; }
        }

        // solo get
        public string Name
        {
            get { return pName; }
        }

        public string Driver
        {
            get { return pDriver; }
            set { pDriver = value; }
        }

        public string ServiceName
        {
            get { return pServiceName; }
            set { pServiceName = value; }
        }

        public bool LicenseNeeded
        {
            get { return pLicenseNeeded; }
            set { pLicenseNeeded = value; }
        }

        public bool Licensed
        {
            // The || short-circuits, so the key manager is queried, by component name, only for
            // components that need a license.
            get { return !pLicenseNeeded || KeyManager.KeyManager.Instance.CheckStoredKey(pName); }
        }

        #endregion

        #endregion

        #region Constructors

        public ConfigComponent()
        {
        }

        public ConfigComponent(string subsystem, string name)
            : base(name, subsystem)
        {
            pName = name;
            pResource = "ManagedFramework";
            // Every component gets a "Component" column, defaulting to its name. AddInstance fills
            // it with TableName.
            AddUserType("Component", name,
                        new StringType(50),
                        AccessLevelEnum.SETUP, DisplayLevelEnum.RESERVED);
        }

        public ConfigComponent(string subsystem, string name, bool enableEditInstances)
            : this(subsystem, name)
        {
            // The field is assigned directly, so EnabledChanged is not raised during construction.
            pEnabledEditInstances = enableEditInstances;
        }

        #endregion

        #region Instance

        /// <summary>
        /// Display an Input Box to user to type the name of the instance to Add
        /// </summary>
        /// <returns></returns>
        public virtual System.Data.DataRow AddInstance()
        {
            // The input box is prefilled with the next generated name. An empty answer adds
            // nothing and returns null.
            string instanceName = AdvUIControls.Messagebox.UIInputBox.ShowInputBox(pCaption, GetNextInstanceName());

            if (!string.IsNullOrEmpty(instanceName))
            {
                return AddInstance(instanceName);
            }

            return null;
        }

        /// <summary>
        /// Add an instance without catching UI
        /// </summary>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        public virtual System.Data.DataRow AddInstance(string instanceName)
        {
            // Rows.Add needs the "Instance" column, which only the subclass constructors add.
            if (string.IsNullOrEmpty(instanceName))
            {
                // For example, a caption of "Scale Panel" on a table with 2 rows gives
                // "ScalePanel3".
                instanceName = GetNextInstanceName();
            }

            System.Data.DataRow row = NewRow();
            row["Instance"] = instanceName;
            row["Component"] = TableName;

            Rows.Add(row);

            return row;
        }

        /// <summary>
        /// Does nothing here. Subclasses that keep instances override it to mark rows deleted.
        /// </summary>
        public virtual void DeleteInstance(string instanceName)
        {

        }

        #endregion

        #region Public Methods

        public InstanceConfigDetailViewNew CreatePanelNew()
        {
            return new InstanceConfigDetailViewNew(this, pResource);
        }
        

        /// <summary>
        /// Save the configuration component
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // IsModified also ends pending row edits, so edits still open in the UI count as
            // changes.
            if (!IsModified)
            {
                return false;
            }

            string command = ComposeCommand();
            // The command can be null when only deleted or unchanged rows exist in the base
            // ComposeCommand. Nothing is sent then, but the changes are still accepted below.
            if (!string.IsNullOrEmpty(command))
            {
                ConfigurationManager.Instance.SendWriteConf(Subsystem, "localhost", command);
            }

            // Changes are accepted only once the command has been sent.
            AcceptChanges();

            // This runs after ComposeCommand because the subclass override fills pDelAliasList
            // during that call.
            deleteXmlFile();

            return true;
        }

        protected virtual string ComposeCommand()
        {
            string command = null;

            foreach (System.Data.DataRow row in Rows)
            {
                switch (row.RowState)
                {
                    case DataRowState.Unchanged:
                        break;
                    case DataRowState.Deleted:
                        break;
                    case DataRowState.Detached:
                        break;
                    // Added and Modified rows land here. Each contributes one
                    // WriteInstanceComponent fragment, and string concatenation treats the initial
                    // null as empty.
                    default:
                        command += ConfigurationManager.Instance.WriteInstanceComponent(this, row);
                        break;
                }
            }

            // Changes are accepted by Save after the command is sent, so a failed send keeps the
            // rows marked as modified.
            return command;
        }

        #endregion

        #region Private Methods

        private string GetNextInstanceName()
        {
            return Caption.Replace(" ", "") + (Rows.Count+1);
        }
        #endregion
        
        #region Handler

        public bool IsModified
        {
            get
            {
                // Any exception while ending edits, such as a constraint violation, is passed on
                // to the caller.
                try
                {
                    foreach (System.Data.DataRow row in Rows)
                    {
                        // EndEdit commits any open edit, so GetChanges sees it. GetChanges returns
                        // null when no row is added, modified or deleted.
                        row.EndEdit();
                    }
                    System.Data.DataTable changes = GetChanges();
                    return changes != null;
                }
                catch
                {
                    throw;
                }
            }
        }

        #endregion

        private void deleteXmlFile()
        {
            // For the "MF" subsystem the files are deleted locally. For "UMF" each deletion is
            // requested through a "Core.DeleteInstanceFile" command. For example, Name "Printer"
            // and alias "P1" give "Printer.P1.xml" in the config folder.
            if (pDelAliasList.Count == 0) 
                return;
            string filename;
            if (Subsystem == "MF")
            {
                foreach (string alias in pDelAliasList) 
                {
                    filename = Path.EnvironmentInfo.Instance.ConfigFolder + Name + "." + alias + ".xml";
            
                    if (System.IO.File.Exists(filename))
                    {
                        System.IO.File.Delete(filename);
                    }
                }
            }
            if (Subsystem == "UMF")
                {
                foreach (string alias in pDelAliasList)
                {
                    string message = string.Format("<Component Value=\"{0}\" /><Instance Value=\"{1}\" />", Name, alias);
                    string response = Sys.Application.Instance.Command("localhost", Subsystem, "Core.DeleteInstanceFile",message);
                    switch (ReplyParser.Instance.Error(response))
                    {
                        case ReplyParser.ErrorType.None:
                            break;
                        case ReplyParser.ErrorType.Network:
                        case ReplyParser.ErrorType.Execution:
                            // Network and execution failures are only logged as warnings, so Save
                            // still returns true.
                            LogFile.StoreMessage(string.Format("Delete config file error\nFile: {0}.{1}.xml", Name, alias), DebugLVL.Warning);
                            break;
                    }
                }
            }
            // Cleared for every subsystem, so a queued alias is handled at most once.
            pDelAliasList.Clear();
        }

    }
}
