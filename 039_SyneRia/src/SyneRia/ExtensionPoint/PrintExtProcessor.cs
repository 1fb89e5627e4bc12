/*
 * Registers one print driver per extension in the PrintManager singleton. It reads the first Print
 * element of the extension's XML content and stores an entry under its DriverName attribute. The
 * entry is an IPrint created by reflection from the plugin assembly, or null when
 * PrintFullClassName is empty.
 */
namespace SyneRia.ExtensionPoint
{
    using ManagedFramework.Plugin;
    using ManagedFramework.Utility;

    using DesignPatterns;

    /// <summary>
    /// Maintains print extensions.
    /// </summary>
    internal class PrintExtProcessor : IExtensionProcessor
    {
        #region IExtensionProcessor Members
        /// <summary>
        /// Invoked when processing is required on an extension.
        /// </summary>
        /// <param name="extension">The extension to process.</param>
        public void ProcessExtension(IExtension extension)
        {
            Xml xml = new Xml();
            System.Xml.XmlReader reader = xml.CreateStringReader(extension.Content);
            reader.ReadToFollowing("Print");

            string fullClassName = reader.GetAttribute("PrintFullClassName");
            if (string.IsNullOrEmpty(fullClassName) == false)
            {
                // Dictionary.Add throws when this DriverName is already registered or when the
                // attribute is missing and the key is null.
                Singleton<PrintManager>.Instance.PrintList.Add(
                    reader.GetAttribute("DriverName"),
                    (IPrint)Reflection.Instance.CreateObject(extension.Plugin.Assembly, fullClassName));
            }
            else
            {
                Singleton<PrintManager>.Instance.PrintList.Add(reader.GetAttribute("DriverName"), null);
            }

            reader.Close();         
            xml.Close();
        }
        #endregion
    }
}
