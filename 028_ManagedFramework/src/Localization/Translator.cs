/*
 * Looks up localized texts, images and other objects for plugins from .NET resources, using one
 * shared instance. Public methods take an id, split it through Utility.Naming into a plugin name
 * and a key, find the plugin in List.Instance, and then call a private loader. The loaders differ
 * only in where they read: file-based resources under the plugin's Folder, file-based resources
 * under CustomResourcesFolder\<plugin Name>, or resources embedded in the plugin assembly. Every
 * loader uses the culture captured at construction, and each one resets and then sets the shared
 * ErrorMessage.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.IO;
using ManagedFramework.Sys;
using ManagedFramework.Plugin;

namespace ManagedFramework.Localization {
    /// <summary>
    /// Risorse condivise dai plugin
    /// </summary>
    public class Translator {
        /// <summary>
        /// Appended to a plugin's Folder to get the directory that holds its private resource
        /// files.
        /// </summary>
        private const string commonFolder = "\\LanguageResources";
        /// <summary>
        /// Base name of private resources: the file-based set, and also the embedded set named
        /// "&lt;pluginName&gt;.Resource".
        /// </summary>
        private const string baseFileName = "Resource";
        /// <summary>
        /// Base name of public resources: the file-based set in the custom resources folder, and
        /// also the embedded set named "&lt;pluginName&gt;.PublicResource".
        /// </summary>
        private const string basePublicFileName = "PublicResource";
        private const string basePublicImgFileName = "PublicImage";

        /// <summary>
        /// Captured once in the constructor, and nothing here changes it afterwards. Each lookup
        /// builds a CultureInfo from it, so ResourceManager tries the specific culture first and
        /// then falls back to the neutral and invariant resources.
        /// </summary>
        string pCurrentCulture;
        /// <summary>
        /// Describes only the most recent lookup. Each loader clears it and then stores either the
        /// exception text or a not-found message. Every caller of one instance shares it.
        /// </summary>
        string errorMessage;

        private static readonly Translator instance;
        private static object pSyncObject;

        static Translator() {
            instance = new Translator();
            pSyncObject = new object();
        }

        public static Translator Instance {
            get {
                Translator lInstance;
                // The lock only guards the read of a readonly field set once in the static
                // constructor, so every call returns the same object.
                lock (pSyncObject) {
                    lInstance = instance;
                }
                return lInstance;
            }
        }

        /// <summary>
        /// Because the constructor is public, callers can also build separate translators, each
        /// with its own culture snapshot and error message.
        /// </summary>
        public Translator() {
            pCurrentCulture = System.Globalization.CultureInfo.CurrentCulture.Name;
        }

        /// <summary>
        /// Messaggio di Errore
        /// </summary>
        public string ErrorMessage {
            get {
                return errorMessage;
            }
        }

        /// <summary>
        /// Culture corrente
        /// </summary>
        public string CurrentCulture {
            get {
                return pCurrentCulture;
            }
        }

        #region Manage Resource File

        private object getPrivateObject(string resourceFolder, string resourceName) {
            errorMessage = string.Empty;
            try {
                // Reads Resource*.resources files from <folder>\LanguageResources. A missing
                // folder or missing files show up as an exception, which is caught below.
                ResourceManager lRm = ResourceManager.CreateFileBasedResourceManager(baseFileName, resourceFolder + commonFolder, null);
                object lObj = lRm.GetObject(resourceName, new CultureInfo(pCurrentCulture));

                if (lObj != null) {
                    return lObj;
                }
            } catch (Exception ex) {
                errorMessage = ex.Message;
                return null;
            }

            // Reached only when no exception occurred and GetObject returned null, that is, the
            // key is absent from every matching resource set.
            errorMessage = "Resource " + resourceName + " not found!";
            return null;
        }
        private object getPublicObject(string resourceName) {
            errorMessage = string.Empty;
            try {
                // carico il plugin richiesto e ricavo la sua cartella
                string lResourceName = Utility.Naming.Instance.GetLocalName(resourceName);
                // Removes the local name and the one character before it from the end of the id.
                // For example, if the local name of "DbUtilityLocal.Library.DataList.RecordCount"
                // is "RecordCount", then 43 - 11 - 1 = 31, and removing 12 characters there leaves
                // "DbUtilityLocal.Library.DataList".
                string lPluginName = resourceName.Remove(resourceName.Length - lResourceName.Length - 1, lResourceName.Length + 1);

                // Reads embedded resources named "<pluginName>.PublicResource" from an assembly
                // loaded out of the application folder. The assembly's file name is taken from
                // GetName(resourceName, 0).
                ResourceManager lRm = new ResourceManager(string.Format("{0}.{1}", lPluginName, basePublicFileName),
                    System.Reflection.Assembly.LoadFrom(string.Format(@"{0}\{1}.dll", Path.EnvironmentInfo.Instance.ApplicationFolder, Utility.Naming.Instance.GetName(resourceName, 0)))
                    );
                object lObj = lRm.GetObject(lResourceName, new CultureInfo(pCurrentCulture));

                if (lObj != null) {
                    return lObj;
                }
            } catch (Exception ex) {
                errorMessage = ex.Message;
                return null;
            }

            errorMessage = "Resource " + resourceName + " not found!";
            return null;
        }
        private object getPrivateObject(string resourceName) {
            errorMessage = string.Empty;
            try {
                // carico il plugin richiesto e ricavo la sua cartella
                string lResourceName = Utility.Naming.Instance.GetLocalName(resourceName);
                string lPluginName = resourceName.Remove(resourceName.Length - lResourceName.Length - 1, lResourceName.Length + 1);

                // Same split and assembly loading as the public overload. Only the base name
                // differs: "Resource" instead of "PublicResource".
                ResourceManager lRm = new ResourceManager(string.Format("{0}.{1}", lPluginName, baseFileName),
                    System.Reflection.Assembly.LoadFrom(string.Format(@"{0}\{1}.dll", Path.EnvironmentInfo.Instance.ApplicationFolder, Utility.Naming.Instance.GetName(resourceName, 0)))
                    );

                object lObj = lRm.GetObject(lResourceName, new CultureInfo(pCurrentCulture));

                if (lObj != null) {
                    return lObj;
                }
            } catch (Exception ex) {
                errorMessage = ex.Message;
                return null;
            }

            errorMessage = "Resource " + resourceName + " not found!";
            return null;
        }
        private object getPublicObject(string pluginName, string resourceName) {
            errorMessage = string.Empty;
            try {
                // A missing plugin directory returns null with an empty ErrorMessage, because the
                // message was cleared just above.
                if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomResourcesFolder + '\\' + pluginName))
                    return null;

                // Public files are addressed by the plugin's Name under CustomResourcesFolder, not
                // by its Folder.
                ResourceManager lRm = ResourceManager.CreateFileBasedResourceManager(basePublicFileName, Path.EnvironmentInfo.Instance.CustomResourcesFolder + '\\' + pluginName, null);
                object lObj = lRm.GetObject(resourceName, new CultureInfo(pCurrentCulture));

                if (lObj != null) {
                    return lObj;
                }
            } catch (Exception ex) {
                errorMessage = ex.Message;
                return null;
            }

            errorMessage = "Resource " + resourceName + " not found!";
            return null;
        }
        private Image getPublicImageObj(string pluginName, string resourceName) {
            errorMessage = string.Empty;
            try {
                if (!Directory.Exists(Path.EnvironmentInfo.Instance.CustomResourcesFolder + '\\' + pluginName))
                    return null;

                ResourceManager lRm = ResourceManager.CreateFileBasedResourceManager(basePublicImgFileName, Path.EnvironmentInfo.Instance.CustomResourcesFolder + '\\' + pluginName, null);
                // A stored value that is not an Image throws InvalidCastException. The catch below
                // reports it through ErrorMessage and returns null.
                Image lObj = (Image)lRm.GetObject(resourceName, new CultureInfo(pCurrentCulture));

                if (lObj != null) {
                    return lObj;
                }
            } catch (Exception ex) {
                errorMessage = ex.Message;
                return null;
            }

            errorMessage = "Resource " + resourceName + " not found!";
            return null;
        }

        #endregion Manage Resource File
        #region Public Methods

        /// <summary>
        /// An empty id returns null without touching ErrorMessage. Otherwise ErrorMessage records
        /// whether the plugin name resolved to a registered plugin.
        /// </summary>
        private IPlugin getPlugin(string resourceId) {
            if (string.IsNullOrEmpty(resourceId))
                return null;

            string lPluginName = Utility.Naming.Instance.GetPluginName(resourceId);
            IPlugin lPlugin = List.Instance[lPluginName];

            errorMessage = lPlugin == null ? "Plugin not found [" + lPluginName + "]" : string.Empty;
            return lPlugin;
        }

        /// <summary>
        /// If the key still contains a dot after the plugin name is removed, it is looked up in
        /// quoted form. For example, "Library.DataList.RecordCount" becomes
        /// "'Library.DataList.RecordCount'", while "RecordCount" stays unchanged.
        /// </summary>
        private string getCompatibleKey(string resourceId) {
            string lKey = Utility.Naming.Instance.RemovePluginName(resourceId);
            if (lKey.LastIndexOf(".", StringComparison.OrdinalIgnoreCase) < 0)
                return lKey;
            else
                return "'" + lKey + "'";
        }

        #region Text

        /// <summary>
        /// Restituisce il testo per la chiave richiesta
        /// </summary>
        /// <param name="resourceId">chiave complessita di uuid, ad esempio DbUtilityLocal.Library.DataList.RecordCount</param>
        public string GetText(string resourceId) {
            if (string.IsNullOrEmpty(resourceId))
                return null;

            string lKey = getCompatibleKey(resourceId);
            IPlugin lPlugin = getPlugin(resourceId);

            string lText = null;
            // The first attempt reads the plugin folder's file-based resources with the compatible
            // key.
            if (lPlugin != null)
                lText = (string)getPrivateObject(lPlugin.Folder, lKey);
            // The fallback runs when the plugin is unknown or the key is missing. It reads the
            // embedded Resource set using the full id, and its ErrorMessage replaces the first
            // one. Both casts require the stored value to be a string.
            if (lText == null)
                lText = (string)getPrivateObject(resourceId);

            return lText;
        }

        /// <summary>
        /// Restituisce il testo pubblico richiesto (da non usare direttamente nei plugin)
        /// </summary>
        /// <param name="resourceId">chiave complessita di uuid, ad esempio DbUtilityLocal.Library.DataList.RecordCount</param>
        public string GetPublicText(string resourceId) {
            if (string.IsNullOrEmpty(resourceId))
                return null;

            string lKey = getCompatibleKey(resourceId);
            IPlugin lPlugin = getPlugin(resourceId);
            // Public texts have no fallback. They require a registered plugin and come only from
            // its custom resources folder.
            if (lPlugin == null)
                return null;

            return (string)getPublicObject(lPlugin.Name, lKey);
        }

        #endregion Text
        #region Images

        /// <summary>
        /// Restituisce l'immagine associata al plugin richiesto
        /// </summary>
        /// <param name="resourceId">chiave complessita di uuid, ad esempio DbUtilityLocal.Library.DataList.RecordCount</param>
        public Image GetImage(string resourceId) {
            if (string.IsNullOrEmpty(resourceId))
                return null;

            IPlugin lPlugin = getPlugin(resourceId);
            if (lPlugin == null)
                return null;

            // Images use the unquoted local name and the private folder files, with no embedded
            // fallback.
            return (Image)getPrivateObject(lPlugin.Folder, Utility.Naming.Instance.GetLocalName(resourceId));
        }

        /// <summary>
        /// Restituisce l'immagine pubblica richiesta (da non usare direttamente nei plugin)
        /// </summary>
        /// <param name="resourceId">chiave complessita di uuid, ad esempio DbUtilityLocal.Library.DataList.RecordCount</param>
        public Image GetPublicImage(string resourceId) {
            if (string.IsNullOrEmpty(resourceId))
                return null;

            IPlugin lPlugin = getPlugin(resourceId);
            string lKey = Utility.Naming.Instance.GetLocalName(resourceId);
            if (lPlugin == null)
                return null;

            // Tries the PublicImage files first, then the PublicResource files in the same folder.
            // When the image set misses, ErrorMessage reflects the second attempt.
            return getPublicImageObj(lPlugin.Name, lKey) ?? (Image)getPublicObject(lPlugin.Name, lKey);
        }

        #endregion Images
        #region General Resources

        /// <summary>
        /// Restituisce la risorsa pubblica richiesta
        /// </summary>
        /// <param name="resourceId">chiave complessita di uuid, ad esempio DbUtilityLocal.Library.DataList.RecordCount</param>
        public object GetPublicResource(string resourceId) {
            if (string.IsNullOrEmpty(resourceId))
                return null;

            IPlugin lPlugin = getPlugin(resourceId);
            // If the plugin is not registered, the lookup uses the embedded PublicResource set of
            // the assembly named from the id.
            if (lPlugin == null)
                return getPublicObject(resourceId);

            return getPublicObject(lPlugin.Name, Utility.Naming.Instance.GetLocalName(resourceId));
        }

        #endregion General Resources

        #endregion Public Methods
    }
}
