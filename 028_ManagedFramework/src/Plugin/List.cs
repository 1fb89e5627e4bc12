/*
 * Registry of plugins by name, kept as two parallel lists where index i in the name list always
 * belongs to index i in the plugin list. Add puts ManagedFramework first, then plugins with
 * priority zero or above in ascending order ahead of the rest, and appends everything else. The
 * single instance is created by the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

namespace ManagedFramework.Plugin
{
    #region PluginList

    public class List
    {
        #region Variables

        private List<string> pNameList = new List<string>();
        private List<IPlugin> pPluginList = new List<IPlugin>();

        #endregion

        #region Properties

        public IList<IPlugin> Plugins
        {
            // AsReadOnly wraps the live list, so later changes show through and callers cannot
            // modify it.
            get { return pPluginList.AsReadOnly(); }
        }

        public IList<string> Keys
        {
            get { return pNameList.AsReadOnly(); }
        }

        public IPlugin this[string key]
        {
            get
            {
                if (key != null)
                {
                    // Returns the first match and is case-sensitive; Add does not reject duplicate
                    // names, so a later duplicate cannot be reached by name.
                    int i = pNameList.IndexOf(key);
                    if (i > -1)
                        return pPluginList[i];
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        public IPlugin this[Assembly key]
        {
            get
            {
                foreach (IPlugin item in pPluginList)
                {
                    // Returns the first plugin whose Assembly equals key, or null.
                    if (item.Assembly == key)
                        return item;
                }
                return null;
            }
        }

        #endregion

        #region Methods

        public bool ContainsPlugin(string Name)
        {
            if (pNameList.IndexOf(Name) > -1)
                return true;
            else
                return false;
        }

        public void Add(IPlugin Plugin)
        {
            if (Plugin.Name == "ManagedFramework") //ManagedFramework is the first
            {
                pNameList.Insert(0, Plugin.Name); 
                pPluginList.Insert(0, Plugin); 
            }
            else if(Plugin.Priority > -1)
            {
                int i = 0;
                // The scan stops at the first plugin with priority -1 or the first with a higher
                // priority, so equal priorities keep insertion order. For example, adding D(3) to
                // [ManagedFramework(0), A(1), B(5), C(-1)] skips index 0, passes A, and breaks at
                // B, giving [ManagedFramework, A, D, B, C]. A priority below -1 takes the final
                // branch and is appended.
                for (; pPluginList.Count > i && pPluginList[i].Priority != -1; i++)
                { 
                    //1. priority plugins are sorted by priority. the lowest you are, the first you are
                    //2. listi(0) is the managedFramework
                    if (pPluginList[i].Name == "ManagedFramework") continue;
                    if (pPluginList[i].Priority > Plugin.Priority) break;
                }

                pNameList.Insert(i, Plugin.Name);
                pPluginList.Insert(i, Plugin);
            }
            else
            {
                pNameList.Add(Plugin.Name);
                pPluginList.Add(Plugin);
            }
        }

        public void Clear()
        {
            pNameList.Clear();
            pPluginList.Clear();
        }

        public void Remove(string Name)
        {
            // Removing by index keeps both lists aligned; unknown names are ignored.
            int index = pNameList.IndexOf(Name);
            if (index > -1)
            {
                pNameList.RemoveAt(index);
                pPluginList.RemoveAt(index);
            }
        }

        #endregion

        #region Static

        private static readonly List instance;

        static List()
        {
            instance = new List();
        }

        public static List Instance
        {
            get { return instance; }
        }

        #endregion
    }
    #endregion
}
