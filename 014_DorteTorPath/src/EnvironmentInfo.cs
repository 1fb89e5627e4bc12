/*
 * Builds the storage layout's folder and file paths as strings, all rooted at a flash disk folder
 * held in a static field. One shared instance is created by the static constructor, and its
 * constructor sets that root. Each path property joins folder names onto the root or onto another
 * property, so paths are rebuilt on every read.
 */
using System.IO;

namespace DorteTor.Path
{
    public sealed class EnvironmentInfo
    {
        const string EXTERN_FOLDERNAME = "Extern";
        const string PUBLIC_FOLDERNAME = "Public";
        const string PRIVATE_FOLDERNAME = "Private";
        const string SYSTEM_FOLDERNAME = "System";

        const string MF_FOLDERNAME = "ManagedFramework";
        const string UMF_FOLDERNAME = "NativeFramework";
        const string COLORSSET_FOLDERNAME = "ColorSet";
        const string CONFIG_FOLDERNAME = "Config";
        const string CUSTOM_FOLDERNAME = "Customized";
        const string IMAGES_FOLDERNAME = "Images";

        const string BUILD_FILENAME = "build.xml";
        const string UMF_FILENAME = "Framework.exe";
        const string METRO_FILENAME = "Metro.crx";
        const string METRO_VERSION_FILENAME = "MetroVersion.xml";

        /// <summary>
        /// Assigned in the static constructor, whose body runs after every static field
        /// initializer. ROOTFOLDER therefore becomes null first and then the flash disk root. If
        /// the instance were created in this field's own initializer, the later null initializer
        /// would overwrite the root.
        /// </summary>
        static readonly EnvironmentInfo instance;

        static string ROOTFOLDER = null;

        static EnvironmentInfo()
        {
            instance = new EnvironmentInfo();
        }

        public static EnvironmentInfo Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Called from the HIDDENFOLDER field initializer, so it runs once when the singleton is
        /// built, before the constructor body. Cryptography.Decrypt hex-decodes and 3DES-decrypts
        /// the stored constant.
        /// </summary>
        static string GetHidden()
        {
            return Cryptography.Decrypt("");
        }

        string HIDDENFOLDER = GetHidden();

        EnvironmentInfo()
        {
            // Every public path builds on this value; for example, PublicFolder reads back as
            // \FlashDisk\Public\ and ExternFolder as \FlashDisk\Extern\.
            ROOTFOLDER = @"\FlashDisk\";
        }

        internal string HiddenFolder
        {
            get { return HIDDENFOLDER; }
        }

        internal string HiddenSystemFolder
        {
            // The System subfolder under the hidden folder, unlike OldSystemFolder, which puts the
            // same name directly under the root.
            get { return HiddenFolder + SYSTEM_FOLDERNAME + "\\"; }
        }

        internal string MetroFileName
        {
            get { return METRO_FILENAME; }
        }

        internal string MetroFullPath
        {
            // Path.Combine adds no separator because PublicFolder already ends with a backslash,
            // giving \FlashDisk\Public\Metro.crx.
            get { return System.IO.Path.Combine(PublicFolder, METRO_FILENAME); }
        }

        internal string MetroVersionFullPath
        {
            get { return System.IO.Path.Combine(HiddenSystemFolder, METRO_VERSION_FILENAME); }
        }

        public string ExternFolder
        {
            get { return RootFolder + EXTERN_FOLDERNAME + "\\"; }
        }

        public string PublicFolder
        {
            get { return RootFolder + PUBLIC_FOLDERNAME + "\\"; }
        }

        public string PrivateFolder
        {
            get { return RootFolder + PRIVATE_FOLDERNAME + "\\"; }
        }

        public string OldSystemFolder
        {
            get { return RootFolder + SYSTEM_FOLDERNAME + "\\"; }
        }

        public string MFFolder
        {
            get { return PublicFolder + "\\" + MF_FOLDERNAME + "\\"; }
        }

        public string UMFFolder
        {
            get { return PublicFolder + "\\" + UMF_FOLDERNAME + "\\"; }
        }

        public string MFConfigFolder
        {
            get { return MFFolder + "\\" + CONFIG_FOLDERNAME + "\\"; }
        }

        public string UMFConfigFolder
        {
            get { return UMFFolder + "\\" + CONFIG_FOLDERNAME + "\\"; }
        }

        public string CustomFolder
        {
            get { return ExternFolder + "\\" + CUSTOM_FOLDERNAME + "\\"; }
        }

        public string CustomImageFolder
        {
            get { return CustomFolder + "\\" + IMAGES_FOLDERNAME   + "\\"; }
        }

        public string ColorSetFolder
        {
            get { return MFFolder + "\\" + COLORSSET_FOLDERNAME + "\\"; }
        }

        public string CustomColorsSetFolder
        {
            get { return CustomFolder + "\\" + COLORSSET_FOLDERNAME + "\\"; }
        }

        public string BuildFullPath
        {
            get { return System.IO.Path.Combine(PublicFolder, BUILD_FILENAME); }
        }

        public string NativeFrameworkFileName
        {
            get { return UMF_FILENAME; }
        }

        public string NativeFrameworkFullPath
        {
            get { return System.IO.Path.Combine(UMFFolder, UMF_FILENAME); }
        }

        public string RootFolder
        {
			  get { return ROOTFOLDER; }
        }
        
        public string KeyboardXmlPath
        {
            // Unlike the folder properties, this path has no trailing backslash. It spells out the
            // Public and ManagedFramework names instead of building on PublicFolder or MFFolder.
            get { return ROOTFOLDER + @"Public\ManagedFramework\Layouts"; }
        }
    }
}
