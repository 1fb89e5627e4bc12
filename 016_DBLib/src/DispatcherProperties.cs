/*
 * Holds state shared with the request processor: the AppInformations dictionary returned for
 * "AppInformation", the CurrentScale name reported in scale replies, and the registration point
 * for external commands. LinkCurrentToDispatcher keeps one entry, keyed by the manager's
 * TextHeader, equal to that manager's Current.
 */
#region Usings

using System;
using System.Collections.Generic;
using DBLib.DataManager;
using DesignPatterns;

#endregion

namespace DBLib
{
    public static class DispatcherProperties
    {
        #region Static Fields

        private static readonly Dictionary<string, object> _AppInformations = new Dictionary<string, object>();

        #endregion

        #region Static Properties

        public static Dictionary<string, object> AppInformations => _AppInformations;

        public static string CurrentScale { get; set; }

        #endregion

        #region Methods

        public static void LinkCurrentToDispatcher<T>(AManager<T> manager) where T : EditableObject
        {
            if (manager == null)
            {
                return;
            }
            // The handler is attached before the first write. Linking the same manager twice adds
            // a second handler that writes to the same key.
            manager.CurrentChanged += delegate { _AppInformations[manager.TextHeader] = manager.Current; };
            _AppInformations[manager.TextHeader] = manager.Current;
        }

        /// <summary>
        /// Assignment through the indexer means that registering a name again replaces both its
        /// description and its handler.
        /// </summary>
        public static void AddExternalCommand(string command, string description, Func<Request, string, Response> function)
        {
            DispatcherProcessing.ExternalCommands[command] = description;
            DispatcherProcessing.ExternalCommandsLinkage[command] = function;
        }

        #endregion
    }
}
