/*
 * Collects all configuration into one string inside <Configuration>. It first adds the inner XML
 * of every config schema from each Plugin.Plugin in the plugin list, then the inner XML of each
 * .xml file in the config folder. The fragments are joined with no separator. senderIP is not
 * used.
 */
#region using

using System.Collections.Generic;
using System.IO;
using System.Linq;
using ManagedFramework.Command;
using ManagedFramework.Plugin;
using ManagedFramework.Utility;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    internal class ReadCommand : IExecuteCommands
    {
        #region IExecuteCommands Members

        public string Execute(string senderIP)
        {
            string completeXML = "<Configuration>";

            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                // Plugins of other IPlugin types contribute nothing.
                if (plugin is ManagedFramework.Plugin.Plugin)
                {
                    var iterator = ((Plugin.Plugin) plugin).ConfigSchemasIterator;
                    while (iterator.MoveNext())
                    {
                        completeXML += readXML(iterator.Current);
                    }
                }
            }

            // GetFiles searches only the top directory, so files under the SystemTables subfolder
            // are not read here.
            string[] configFiles = Directory.GetFiles(Path.EnvironmentInfo.Instance.ConfigFolder, "*.xml");
            completeXML = configFiles.Aggregate(completeXML, (current, file) => current + readXML(file));

            completeXML += "</Configuration>";

            return completeXML;
        }

        #endregion

        private string readXML(string file)
        {
            var xml = new Xml();
            var reader = xml.CreateFileReader(file);
            reader.MoveToContent();
            // ReadInnerXml returns the root element's children without the root tag itself. That
            // is how the <Configuration> wrapper added by WriteCommand is dropped.
            string content = reader.ReadInnerXml();
            xml.Close();
            return content;
        }
    }
}
