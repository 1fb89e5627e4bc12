/*
 * Stores configuration sent as XML into files. For each element under the root's first child, it
 * builds the name "Component.Instance.xml" in the config folder, or in its SystemTables subfolder
 * for listed components. It refuses any name that leaves that folder, then writes the element
 * wrapped in <Configuration>. It always returns null.
 */
#region using

using System;
using System.Collections.Generic;
using System.Xml;
using ManagedFramework.Command;

#endregion

namespace ManagedFramework.ConfigurationSystem
{
    internal class WriteCommand : AParameterCommandExecute<string>
    {
        /// <summary>
        /// Components listed here are written under "SystemTables\". Only "COM" is listed.
        /// </summary>
        private readonly List<string> systemTables = new List<string>();

        public WriteCommand()
        {
            // use for tables with one instance in the same xml
            // example: niv 1, localization
            systemTables.Add("COM");
        }
        /// <summary>
        /// Write parameters sent on the request, into the xml files.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected override string Exe(string parameters)
        {
            var doc = new XmlDocument();
            // With no resolver, external resources referenced by the document are not fetched
            // while it loads.
            doc.XmlResolver = null;
            doc.LoadXml(parameters);

            var root = doc.DocumentElement;
            string folderName = Path.EnvironmentInfo.Instance.ConfigFolder;

            // Only the children of the root's first child are written. Each needs a "Component"
            // attribute, and child nodes carrying "Name" and "Value" attributes.
            foreach (XmlNode child in root.ChildNodes[0].ChildNodes)
            {
                string fileName = folderName;

                string name;
                if (systemTables.Contains(((XmlAttribute) child.Attributes.GetNamedItem("Component")).Value))
                {
                    fileName += "SystemTables\\";
                }
                string targetFolder = fileName;

                // Reset for each component. If no "Instance" entry exists, the null name
                // concatenates as empty, giving a name such as "COM..xml".
                name = null;
                foreach (XmlNode node in child.ChildNodes)
                {
                    if (((XmlAttribute) node.Attributes.GetNamedItem("Name")).Value == "Instance")
                    {
                        name = ((XmlAttribute) node.Attributes.GetNamedItem("Value")).Value;
                        break;
                    }
                }
                fileName += child.Attributes["Component"].Value + "." + name + ".xml";

                // The check uses the folder chosen above, so a SystemTables file must stay inside
                // SystemTables.
                if (!IsInsideFolder(targetFolder, fileName))
                {
                    throw new ArgumentException("Configuration file name is not valid: " + fileName);
                }

                // UTF-8 is used, and any existing file of that name is overwritten.
                var writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                writer.WriteStartElement("Configuration");

                child.WriteTo(writer);

                writer.WriteEndElement();
                writer.Close();
            }

            return null;
        }

        /// <summary>
        /// The trailing separator matters: without it, "C:\cfg" would also match
        /// "C:\cfgX\file.xml". Backslashes are read as separators where they are not (Mono).
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            // A null or empty folder resolves to the current directory.
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            string separator = System.IO.Path.DirectorySeparatorChar.ToString();
            if (!basePath.EndsWith(separator))
            {
                basePath += separator;
            }
            string fullPath = System.IO.Path.GetFullPath(file.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            // The comparison ignores case. For example, "C:\cfg\..\x.xml" resolves to "C:\x.xml",
            // which does not start with "C:\cfg\", so Exe throws.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
