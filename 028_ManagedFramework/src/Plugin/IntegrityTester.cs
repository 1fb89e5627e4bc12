/*
 * Checks a plugin folder in three stages. It validates the manifest against the framework's
 * Manifest.xsd, validates the Content of each Extension against the schema files of the extension
 * point it targets, and runs each loaded extension through its point's tester. Failures are raised
 * as MFIndexException rather than logged, so callers decide what to do. The content checks need
 * the base plugins and their extension points to be registered in List.Instance already.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ManagedFramework.Plugin
{
    #region IntegritTester

    internal class IntegrityTester
    {
        #region Statics

        //=================================================
        //                     Statics
        //=================================================
        private static IntegrityTester instance;
        /// <summary>
        /// The single instance is created on first access and reused afterwards.
        /// </summary>
        public static IntegrityTester Instance
        {
            get
            {
                if (instance == null)
                    instance = new IntegrityTester();
                return instance;
            }

        }

        #endregion

        #region Making Test

        //=================================================
        //         Making Test        
        //=================================================

        /// <summary>
        /// Make a test about manifest file of plugin
        /// </summary>
        /// <param name="folder">Plugin folder</param>
        /// <exception cref = "MFIndexException"/>
        public void MakeManifestTest(string folder)
        {
            // The manifest is checked against a fixed schema under the application folder's Plugin
            // subfolder; the validator's error message is appended to the exception.
            if (!Utility.XmlValidator.Instance.ValidateFile(folder + "\\Manifest.xml",
                Path.EnvironmentInfo.Instance.ApplicationFolder + "\\Plugin\\Manifest.xsd"))
                throw new MFIndexException(ExceptionCategory.PluginTester, ExceptionDetail.FileNotValid,
                                          folder + "\\Manifest.xml " + Utility.XmlValidator.Instance.ErrorMessage);
        }

        /// <summary>
        /// Test if all Extension coming with the plugin respect the basePlugin extension schema
        /// </summary>
        public void MakeContentExtensionTest(string folder)
        {
            Utility.Xml xmlUtil = null;
            XmlReader mReader = null;
            try
            {
                xmlUtil = new Utility.Xml();
                mReader = xmlUtil.CreateFileReader(folder + "\\" + Path.EnvironmentInfo.Instance.ManifestFileName);
                // Visits each Extension element in document order, including ones nested deeper in
                // the manifest.
                while (mReader.ReadToFollowing("Extension"))
                {
                    //found the base plugin
                    string basePlugin = mReader.GetAttribute("Base");
                    // An unregistered base plugin stops the whole check with ObjectNotFound.
                    IPlugin plugin = List.Instance[basePlugin];
                    if (plugin == null)
                        throw new MFIndexException(ExceptionCategory.ExtensionTester, ExceptionDetail.ObjectNotFound, "plugin " + basePlugin + " " + folder + "\\" + Path.EnvironmentInfo.Instance.ManifestFileName);

                    //found the extension point
                    string extpName = mReader.GetAttribute("Point");
                    bool pointFound = false;
                    for (int e = 0; plugin[e] != null; e++)
                    {
                        if (plugin[e].Name == extpName)
                        {
                            pointFound = true;
                            // The reader moves to the next Content element, and Read steps past
                            // its start tag, so ReadOuterXml returns the first node inside
                            // Content. That node is validated against every schema path of the
                            // point.
                            mReader.ReadToFollowing("Content");
                            mReader.Read();

                            if (Utility.XmlValidator.Instance.ValidateWithFile(mReader.ReadOuterXml(), plugin[e].SchemaList.ToArray()))
                                break;
                            else
                                throw new MFIndexException(ExceptionCategory.ExtensionTester, ExceptionDetail.FileNotValid, folder + "\\" + Path.EnvironmentInfo.Instance.ManifestFileName + " " + Utility.XmlValidator.Instance.ErrorMessage);
                        }
                    }
                    // A point name that the base plugin does not declare is reported as
                    // ExtensionPointNotValid.
                    if (pointFound == false)
                        throw new MFIndexException(ExceptionCategory.ExtensionTester, ExceptionDetail.ExtensionPointNotValid, basePlugin + '.' + extpName + " " + folder + "\\" + Path.EnvironmentInfo.Instance.ManifestFileName);
                }
            }
            finally
            {
                // Both the helper and the reader are closed even when a check throws.
                if (xmlUtil != null)
                    xmlUtil.Close();
                if (mReader != null)
                    mReader.Close();
            }
        }

        /// <summary>
        /// The order matters: the manifest is validated before it is read for content, and the
        /// testers run last. Any exception stops the remaining steps.
        /// </summary>
        public void MakeTest(Plugin plugin)
        {
            MakeManifestTest(plugin.Folder);
            MakeContentExtensionTest(plugin.Folder);

            for (int e0 = 0; plugin[e0] != null; e0++) //Extension Point
            {
                for (int e1 = 0; plugin[e0][e1] != null; e1++)
                {
                    // Runs the tester of each point this plugin declares on each extension stored
                    // in that point.
                    plugin[e0].ExtensionTester.MakeTest(plugin[e0][e1]);
                }
            }
        }

        #endregion
    }

    #endregion
}
