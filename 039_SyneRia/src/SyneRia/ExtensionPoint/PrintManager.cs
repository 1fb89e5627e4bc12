namespace SyneRia.ExtensionPoint
{
    using System;
    using System.Collections.Generic;

    using ManagedFramework.Plugin;

    /// <summary>
    /// Contains all print extensions.
    /// </summary>
    internal class PrintManager
    {
        #region Members
        /// <summary>
        /// Maps each driver name to its implementation. A value can be null.
        /// </summary>
        private Dictionary<string, IPrint> pPrintList = new Dictionary<string, IPrint>();
        #endregion

        #region Accessors
        /// <summary>
        /// Returns list of all available print
        /// </summary>
        public Dictionary<string, IPrint> PrintList
        {
            get {  return pPrintList; }
        }

        /// <summary>
        /// Returns list of all driver by Name.
        /// </summary>
        public List<string> DriversName
        {
            get
            {
                // Returns null, not an empty list, when no drivers are registered. Callers must
                // check for null.
                if (pPrintList == null || pPrintList.Count == 0)
                {
                    return null;
                }

                List<string> list = new List<string>(pPrintList.Count);

                foreach (string key in pPrintList.Keys)
                {
                    list.Add(key);
                }
                return list;
            }
        }
        #endregion
    }
}
