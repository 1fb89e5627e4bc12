/*
 * Data manager for configuration records keyed by Instance. Its constructor registers captions for
 * the header and the two editable fields. The Configuration property loads the stored record
 * through the repository. When none exists, it creates one named SingleInstance, enabled and with
 * an empty header text, inserts it, and returns it.
 */
using System;
using System.Data;
using DBLib;
using DBLib.DataManager;
using Catalogue.Localization;

namespace Catalogue.CodeDesc.Configuration
{
    /// <summary>
    /// CodeDescCfgDbManager
    /// </summary>
    public abstract partial class CodeDescCfgDbManager<T> : ADataManager<T>
        where T : CodeDescCfg
    {
        public override string TableKey
        {
            get
            {
                return "Instance";     
            }
        }

        public CodeDescCfgDbManager()
        {
            AddCaption("Header", "CodeDesc");

            AddCaption("Enabled", Resource.txt_Enable);

            AddCaption("CustomTextHeader", Resource.txt_CustomTextHeader);
        }

        /// <summary>
        /// Configuration
        /// </summary>
        /// <returns></returns>
        public T Configuration
        {
            get
            {
                // Without a repository there is nothing to read or write, so the result is
                // default(T), which is null under the class constraint.
                if (IRepository == null)
                {
                    return default(T);
                }

                T cfg = IRepository.Select(string.Empty);   // all items

                // Only failures after the Select are caught here. An exception thrown by Select
                // itself reaches the caller.
                try
                {
                    if (cfg == null)
                    {
                        cfg = Create();
                        cfg.Instance = "SingleInstance";
                        cfg.Enabled = true;
                        cfg.CustomTextHeader = string.Empty;
                        IRepository.Create(cfg);
                    }
                    cfg.ResetState();
                    return cfg;
                }
                catch(Exception ex)
                {
                    // A failure while building, inserting or resetting the record is shown through
                    // the log and turned into a null result, so callers must expect null.
                    Log.LogFile.ShowError(ex);
                    return default(T);
                }
            }
        }
    }
}
