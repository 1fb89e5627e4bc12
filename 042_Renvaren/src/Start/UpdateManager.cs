/*
 * Creates and restores the device's backup and image archives, installs update packages, replaces
 * Start.exe, and exports log, CSV and EVDELIX data as zip files. Backups and images have two
 * layers: an inner zip of the chosen folders with a checksum.txt beside it, wrapped together with
 * exported logs (and CSVs) in an outer zip. Restore unpacks the outer zip, tests the inner one
 * against checksum.txt and, when the seal state is true, against the bkplist files, then unpacks
 * it and copies the folders back. Every archive name comes from GetFileHeader, and restore
 * rebuilds the inner folder name by stripping the extension. Init must run first: it sets the seal
 * state and the program and version written into checksum files, and it clears leftover working
 * folders.
 */
namespace Start
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Diagnostics;
    using System.Xml;
    using Ionic.Zip;
    using System.Reflection;
    using System.Globalization;

    /// <summary>
    /// Definisce le operazioni da eseguire in caso di update, restore, import e export
    /// </summary>
    internal static class UpdateManager
    {
        #region "CONSTS"
        /// <summary>
        /// Suffixes added to the GetFileHeader name. Restore code strips GHOST_EXTENSION or
        /// BKP_EXTENSION from the file name to get back the inner folder name, so the outer and
        /// inner archives must share that name.
        /// </summary>
        public const String GHOST_EXTENSION = "_img.zip";
        public const String BKP_EXTENSION   = "_bkp.zip";
        public const String EVDELIX_EXTENSION   = "_evdelix.zip";
        public const String LOG_EXTENSION   = "_log.zip";
        public const String CSV_EXTENSION   = "_csv.zip";
        /// <summary>
        /// These three are relative to PUBLIC_FOLDER; DeleteConfigurationFolders puts PUBLIC_FOLDER
        /// in front of each before deleting.
        /// </summary>
        public const String NATIVE_CONFIG_FOLDER  = "\\NativeFramework\\Config";
        public const String MANAGED_CONFIG_FOLDER = "\\ManagedFramework\\Config";
        public const String MANAGED_DB_FOLDER     = "\\ManagedFramework\\DBStore";
        public const String EXTERN_FOLDER         = "\\FlashDisk\\extern\\";
        public const String CUSTOMIZED_FOLDER     = "\\FlashDisk\\extern\\customized";
        public const String PUBLIC_FOLDER         = "\\FlashDisk\\Public";
        public const String PRIVATE_FOLDER        = "\\FlashDisk\\Private";
        public const String KEYSFOLDER            = "\\FlashDisk\\Private\\Keys";
        public const String METRO_SYSTEM_FOLDER   = "\\FlashDisk\\Metro\\System\\Scales";
        public const String METRO_EVDELIX_FOLDER      = "\\FlashDisk\\Metro\\EVDELIX";
        
        /// <summary>
        /// Working folders for restore and Start.exe replacement. Init deletes all three, so files
        /// left by an earlier run, including those UpdateStart leaves for the updater, are gone at
        /// the next start.
        /// </summary>
        public const String BKP_FOLDER      = "\\FlashDisk\\bkp\\";
        public const String BKP_FOLDER_TMP  = "\\FlashDisk\\bkp\\tmp\\";
        public const String BKP_FOLDER_COPY = "\\FlashDisk\\bkp\\copy\\";

        public const String CHECKSUM_FILENAME = "checksum.txt";
        public const String START_FILENAME = "Start.exe";
        
        /// <summary>
        /// Private scratch folders. TMP_ZIP_DIR is the zip library's temp folder and is recreated
        /// before each archive job and deleted after it. TMP_UPDATE_DIR holds an unpacked update
        /// package until its Public part is copied.
        /// </summary>
        private const String MOVE_FOLDER    = "\\FlashDisk\\Move\\";
        private const String TMP_ZIP_DIR    = "\\FlashDisk\\TmpZip\\";
        private const String TMP_UPDATE_DIR = "\\FlashDisk\\TmpUpdate\\";

        private const String FlashDisk = "\\FlashDisk\\";
        private const String START_EXE = "Start.exe";

        /// <summary>
        /// Checksum lists with one entry per line. WriteBkpList appends to the first, and
        /// VerifyChecksum accepts a checksum found in either list.
        /// </summary>
        private const String BKPLIST_FILE = "\\FlashDisk\\Private\\bkplist.txt";
        private const String BKPLIST_FILE_BACKUP_LOG = "\\FlashDisk\\Extern\\tmp\\Logs\\bkplist.txt";
        
        /// <summary>
        /// Entry name of build.xml inside an update zip, relative to the archive root. The other
        /// two paths are the live file and the mirror that InitVersion keeps.
        /// </summary>
        private const String BUILD_XML           = "Public\\build.xml";
        private const String BUILD_FILE          = "\\FlashDisk\\Public\\build.xml";
        private const String BUILD_FILE_EXTERN   = "\\FlashDisk\\extern\\build.xml";

        /// <summary>
        /// Built from EnvInfo.HIDDEN at run time, so it can't be a const. BackupCreation and
        /// BackupRestore compare folder names to it by string value.
        /// </summary>
        public static readonly String SYSTEM_FOLDER = EnvInfo.HIDDEN + "system\\";
        public const String BWLOGOS_FOLDER = "\\FlashDisk\\Extern\\customized\\BWLogos";
        public const String COLORSET_FOLDER = "\\FlashDisk\\Extern\\customized\\ColorSet";
        public const String IMAGES_FOLDER = "\\FlashDisk\\Extern\\customized\\Images";
        public const String LOGOS_FOLDER = "\\FlashDisk\\Extern\\customized\\Logos";
        public const String PRINTDRIVER_FOLDER = "\\FlashDisk\\Extern\\customized\\PrintDriver";
        public const String PRINTLAYOUTS_FOLDER = "\\FlashDisk\\Extern\\customized\\PrintLayouts";
        public const String RESOURCE_FOLDER = "\\FlashDisk\\Extern\\customized\\Resource";
        public const String SHORTCUTS_FOLDER = "\\FlashDisk\\Extern\\customized\\Shortcuts";

        /// <summary>
        /// Upper limit, in bytes as given by FileInfo.Length, for files uploaded to LOGOS_FOLDER.
        /// </summary>
        private const int MAX_LOGO_SIZE = 100000;

        #endregion
        
        #region "Attributes"

        /// <summary>
        /// When true, BackupCreation also puts exported CSV files into the outer archive;
        /// GhostCreation always does.
        /// </summary>
        public static bool backupCSV = false;

        /// <summary>
        /// Name and Version attributes of PlatformVersion in the live build.xml. InitVersion reads
        /// them, and they become lines two and three of every checksum file. They stay null if
        /// build.xml is missing.
        /// </summary>
        private static string pProgram;
        private static string pVersion;

        /// <summary>
        /// Runs InitSeal on the first read. Null means Law was "Invalid", false means
        /// "NotApproved", and true means any other value.
        /// </summary>
        public static bool? IsSealed 
        {
            get 
            {
                if (!pIsInit)
                    InitSeal();
                return pIsSealed;
            }
        }
        /// <summary>
        /// VerifyChecksum and WriteChecksum read this field directly, not through the getter. Both
        /// therefore treat the device as unsealed until InitSeal has run, either through Init or
        /// through IsSealed.
        /// </summary>
        private static bool? pIsSealed = null;
        private static bool pIsInit = false;

        /// <summary>
        /// Recomputed on every access. Every archive, update and restore job uses it as part of its
        /// free-space estimate.
        /// </summary>
        private static long PublicDim
        {
            get
            {
                return FileSystemManager.GetDirSize(PUBLIC_FOLDER);
            }
        }

        /// <summary>
        /// Archive kept open by the ZipUpdateArchivePath setter and shared by
        /// GetUpdateArchiveInformation and Update. The path decides whether the archive is
        /// reopened.
        /// </summary>
        private static ZipFile pZipUpdateArchive;
        private static string pZipUpdateArchivePath = string.Empty;
        #endregion

        /// <summary>
        /// Restituisce l'intestazione del file (MAC address + data creazione in formato YYYYMMDD_HHMMSS)
        /// </summary>
        /// <returns>Stringa dell'intestazione</returns>
        private static String GetFileHeader(DateTime datetime)
        {
            // Gives the NetworkInfo.GetMACString value, an underscore, and datetime as
            // yyyyMMdd_HHmmss. This one string names the outer archive, the inner archive and the
            // folder inside them, so restore code can rebuild every path from the file name alone.
            return NetworkInfo.GetMACString() + "_" + datetime.ToString("yyyyMMdd_HHmmss");
        }
        /// <summary>
        /// Estrae un file ZIP
        /// </summary>
        /// <param name="zipfilename">Nome del file ZIP</param>
        /// <param name="destdir">Cartella di estrazione</param>
        /// <param name="progHandler">Funzione da richiamare per gestire lo status</param>
        /// <returns>Stato dell'estrazione del file</returns>
        public static bool ExtractZip(String zipfilename, String destdir, EventHandler<ExtractProgressEventArgs> progHandler)
        {
            // Returns false after logging instead of throwing, so callers must check the result.
            // The temp folder is removed in both cases.
            try
            {
                // Delete and create temporary directory
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
                // Recreated empty so that files left by another job can't mix with this job's temp
                // files.
                FileSystemManager.CreateDirectory(TMP_ZIP_DIR);

                using (ZipFile Compressor = new ZipFile(zipfilename))
                {
                    Compressor.TempFileFolder = TMP_ZIP_DIR;
                    // The caller's handler gets one progress event per extracted entry from the
                    // zip library.
                    Compressor.ExtractProgress += progHandler;
                    // Runs before any file is written. A single entry that would land outside
                    // destdir stops the whole extraction, and this method returns false.
                    CheckEntryPaths(Compressor, destdir);
                    Compressor.ExtractAll(destdir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (Exception ex)
            {
                String log = String.Format("[Error] ZIP EXTRACT\nArchive: {0}\nDest: {1}\nException: {2}", zipfilename, destdir, ex.Message);
                ApplicationLogger.WriteLog(log);
                return false;
            }
            finally
            {
                // Delete temporary directory
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            }
            
            return true;
        }

        /// <summary>
        /// Verifica che ogni voce dell'archivio venga estratta all'interno della cartella di destinazione
        /// </summary>
        /// <param name="archive">Archivio da controllare</param>
        /// <param name="destdir">Cartella di estrazione</param>
        private static void CheckEntryPaths(ZipFile archive, String destdir)
        {
            // An empty destdir means the current directory. The root gets a trailing separator so
            // that the prefix test compares whole folder names: root \FlashDisk\TmpUpdate\ rejects
            // \FlashDisk\TmpUpdate2\x, which a bare \FlashDisk\TmpUpdate would accept.
            string root = Path.GetFullPath(String.IsNullOrEmpty(destdir) ? "." : destdir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            foreach (ZipEntry e in archive.Entries)
            {
                // Entry names use '/', which is converted before combining. GetFullPath resolves
                // "..": "Public/build.xml" gives \FlashDisk\TmpUpdate\Public\build.xml and passes,
                // while "../x" gives \FlashDisk\x and throws.
                string target = Path.GetFullPath(Path.Combine(root, e.FileName.Replace('/', '\\')));
                if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    throw new Exception("Invalid archive entry: " + e.FileName);
            }
        }

        /// <summary>
        /// Extract files Start.exe and checksum.txt from zip archive and extract.
        /// </summary>
        /// <param name="zipfilename"></param>
        /// <param name="destdir"></param>
        /// <param name="progHandler"></param>
        /// <returns></returns>
        private static bool VerifyAndExtractOnlyStart(String zipfilename, String destdir, EventHandler<ExtractProgressEventArgs> progHandler)
        {
            // Returns true or throws after logging; it never returns false. All checks run over
            // the entry list before anything is extracted.
            try
            {
                // Delete and create temporary directory
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
                FileSystemManager.CreateDirectory(TMP_ZIP_DIR);

                using (ZipFile Compressor = ZipFile.Read(zipfilename))
                {
                    bool containsStart = false;
                    bool containsChecksum = false;
                    bool containsStartUpdater = false;
                    bool containsChecksumUp = false;
                    bool containsBuildFile = false;

                    foreach (ZipEntry e in Compressor.Entries)
                    {
                        // Only build.xml is matched with '/' turned into '\', because it sits in
                        // the Public subfolder. The other names match only when the entry is at
                        // the archive root.
                        if (e.FileName.Replace("/", "\\").Equals(BUILD_XML, StringComparison.InvariantCultureIgnoreCase))
                        {
                            containsBuildFile = true;
                        }
                        else if (e.FileName.Equals(START_FILENAME, StringComparison.InvariantCultureIgnoreCase))
                        {
                            containsStart = true;
                        }
                        else if (e.FileName.Equals(CHECKSUM_FILENAME, StringComparison.InvariantCultureIgnoreCase))
                        {
                            containsChecksum = true;
                        }
                        else if (e.FileName.Equals("StartUpdater.exe", StringComparison.InvariantCultureIgnoreCase))
                        {
                            containsStartUpdater = true;
                        }
                        else if (e.FileName.Equals("checksumup.txt", StringComparison.InvariantCultureIgnoreCase))
                        {
                            containsChecksumUp = true;
                        }
                    }
                    // Start.exe and checksum.txt are always required. A package without
                    // Public\build.xml must also carry StartUpdater.exe and checksumup.txt.
                    if (!containsStart)
                        throw new Exception("VerifyAndExtractOnlyStart: Start.exe not found!");
                    if (!containsChecksum)
                        throw new Exception("VerifyAndExtractOnlyStart: checksum.txt not found!");
                    // se il pacchetto non contiene la configurazione, l'update deve contenere lo StartUpdater
                    if (!containsBuildFile)
                        if (!containsStartUpdater || !containsChecksumUp)
                            throw new Exception("VerifyAndExtractOnlyStart: Package not valid");

                    Compressor.TempFileFolder = TMP_ZIP_DIR;
                    Compressor.ExtractProgress += progHandler;
                    {
                        // Only these two entries are written to destdir, looked up by the same
                        // root-level names tested above.
                        ZipEntry e = Compressor[START_FILENAME];
                        e.Extract(destdir, ExtractExistingFileAction.OverwriteSilently);
                        e = Compressor[CHECKSUM_FILENAME];
                        e.Extract(destdir, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("[Error] ZIP EXTRACT\nArchive: {0}\nDest: {1}\nException: {2}", zipfilename, destdir, ex.Message));
                throw;
            }
            finally
            {
                // Delete temporary directory
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            }

            return true;
        }

        /// <summary>
       /// Verifica il checksum del file passato come parametro
       /// </summary>
       /// <param name="filename">Nome del file</param>
       /// <returns>Restituisce vero se il checksum é verificato, falso altrimenti</returns>
        private static bool VerifyChecksum(String filename, String dir)
        {
            // If the seal state is not true, every archive is accepted without reading
            // checksum.txt or the bkplist files. The state is false, or null because the law is
            // invalid or InitSeal has not run.
            if ( !(pIsSealed.HasValue && pIsSealed.Value == true) )
                return true;

            // dir is the folder that holds both the inner archive and its checksum.txt.
            if (!File.Exists(dir + "\\" + CHECKSUM_FILENAME))
                throw new Exception("Missing checksum file!");

            try
            {
                string checksum;
                // Only the first line is the checksum. The program, version and time lines that
                // WriteChecksum adds are read only by GetFileInfo.
                using (StreamReader b = new StreamReader(dir + "\\" + CHECKSUM_FILENAME))
                    checksum = b.ReadLine();

                if (string.IsNullOrEmpty(checksum))
                    return false;

                // Two conditions must hold. The checksum recomputed here must equal the stored
                // one, and it must appear in bkplist.txt or in its copy under the extern logs
                // folder. GetChecksum mixes in the bytes from NetworkInfo.GetMACByte, so the first
                // test fails whenever those bytes differ from the ones used when the backup was
                // written.
                return checksum == GetChecksum(dir + "\\" + filename) && (BkpListContains(checksum) || BkpListContainsOLD(checksum));
            }
            catch (System.Exception e)
            {
                // Any error in the block, I/O included, becomes a new exception carrying the
                // localised message and the full text of the original exception.
                throw new Exception(StartResourceManager.Instance.GetString("Checksum_err") + "\n" + e);
            }
        }

        /// <summary>
        /// Used for Start.exe replacement. Unlike VerifyChecksum, it ignores the seal state, hashes
        /// the file alone without device bytes, and compares against the whole checksum file. That
        /// file must therefore hold exactly the checksum, with no trailing newline.
        /// </summary>
        public static bool VerifyStartChecksum(String filename, String checksumfilename)
        {
            if (!File.Exists(checksumfilename))
                throw new Exception("Missing checksum file!");

            try
            {
                using (StreamReader b = new StreamReader(checksumfilename))
                {
                    string checksum = b.ReadToEnd();

                    if (string.IsNullOrEmpty(checksum))
                        throw new Exception("Empty checksum file!");

                    return checksum == GetStartChecksum(filename);
                }
            }
            catch (System.Exception e)
            {
                // The empty-file exception above is also caught here and rewrapped with the
                // localised message. Only the missing-file check before the try escapes unwrapped.
                throw new Exception(StartResourceManager.Instance.GetString("Checksum_err") + "\n" + e.Message);
            }
        }

        /// <summary>
        /// Reads the whole file into memory and returns the string Cryptography.Encrypt gives for
        /// those bytes. An empty result counts as failure.
        /// </summary>
        private static string GetStartChecksum(String filename)
        {
            if (!File.Exists(filename))
                throw new Exception("Missing checksum file!");

            byte[] buff;
            using (Stream fileReader = File.Open(filename, FileMode.Open))
            {
                buff = new byte[fileReader.Length];
                fileReader.Read(buff, 0, Convert.ToInt32(fileReader.Length));
            }

            string checksum = Cryptography.Encrypt(buff);
            if (string.IsNullOrEmpty(checksum))
                throw new Exception(StartResourceManager.Instance.GetString("Checksum_err"));

            return checksum;
        }


        /// <summary>
        /// Scrive il checksum del file passato come parametro
        /// </summary>
        /// <param name="zipFileName">Nome del file di archivio</param>
        /// <param name="checkFileName">File nel quale scrivere il checksum</param>
        private static void WriteChecksum(String zipFileName, String checkFileName, DateTime datetime)
        {
            // Writes four lines that other methods read back: the checksum (VerifyChecksum), then
            // program and version (GetFileInfo), then datetime in the invariant "yyyy MM dd HH:mm"
            // form.
            try
            {
                string checksum;
                using (StreamWriter w = new StreamWriter(checkFileName))
                {
                    checksum = GetChecksum(zipFileName);
                    w.WriteLine(checksum);
                    w.WriteLine(pProgram);
                    w.WriteLine(pVersion);
                    w.WriteLine(datetime.ToString("yyyy MM dd HH:mm", CultureInfo.InvariantCulture));
                }

                // Only when the seal state is true is the checksum also appended to bkplist.txt.
                // That entry is what later lets VerifyChecksum accept this backup on a sealed
                // device.
                if (pIsSealed.HasValue && pIsSealed.Value == true)
                    WriteBkpList(checksum);
            }
            catch (System.Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("WriteChecksum error: {0} {1}", ex.Message, ex.StackTrace));
                // Rethrown so that a missing checksum stops backup or image creation before the
                // outer archive is built.
                throw;
            }
        }

        private static string GetChecksum(String zipFileName)
        {
            try
            {
                // The hashed buffer is the file's bytes followed by the bytes from
                // NetworkInfo.GetMACByte. For example, a 1000-byte archive and a k-byte suffix
                // give a buffer of 1000+k bytes, with the suffix starting at offset 1000.
                byte[] mac = NetworkInfo.GetMACByte();
                byte[] buff;
                using (Stream fileReader = File.Open(zipFileName, FileMode.Open))
                {
                    buff = new byte[fileReader.Length + mac.Length];
                    fileReader.Read(buff, 0, Convert.ToInt32(fileReader.Length));
                    mac.CopyTo(buff, Convert.ToInt32(fileReader.Length));
                }

                string checksum = Cryptography.Encrypt(buff);
                if (string.IsNullOrEmpty(checksum))
                    throw new Exception(StartResourceManager.Instance.GetString("Checksum_err"));

                return checksum;
            }
            catch (System.Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("GetChecksum error: {0} {1}", ex.Message, ex.StackTrace));
                throw;
            }
        }

        private static void WriteBkpList(String checksum)
        {
            try
            {
                // Opened in append mode, so entries build up across backups and duplicates are
                // kept; a lookup needs only one match.
                using (StreamWriter w = new StreamWriter(BKPLIST_FILE, true))
                    w.WriteLine(checksum);
            }
            catch (System.Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("WriteBkpList error: {0} {1}", ex.Message, ex.StackTrace));
                throw;
            }
        }

        private static bool BkpListContains(String checksum)
        {
            // A missing file means no approved checksums. Each line is compared exactly and
            // case-sensitively. A read error is logged and treated as not found.
            if (!File.Exists(BKPLIST_FILE))
                return false;

            try
            {
                using (StreamReader s = new StreamReader(BKPLIST_FILE))
                {
                    string line = s.ReadLine();
                    while (line != null)
                    {
                        if (line == checksum)
                            return true;

                        line = s.ReadLine();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("BkpListContains error: {0} {1}", ex.Message, ex.StackTrace));
            }

            return false;
        }

        private static bool BkpListContainsOLD(String checksum)
        {
            // Same search over the copy of bkplist.txt under \FlashDisk\Extern\tmp\Logs, so a
            // checksum found only there still passes VerifyChecksum.
            if (!File.Exists(BKPLIST_FILE_BACKUP_LOG))
                return false;

            try
            {
                using (StreamReader s = new StreamReader(BKPLIST_FILE_BACKUP_LOG))
                {
                    string line = s.ReadLine();

                    while (line != null)
                    {
                        if (line == checksum)
                            return true;

                        line = s.ReadLine();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("BkpListContainsOLD error: {0} {1}", ex.Message, ex.StackTrace));
            }

            return false;
        }

        private static void InitSeal()
        {
            // Runs only once. Afterwards, IsSealed and the checksum code use the cached result
            // even if VersionManager.Law changes.
            if (pIsInit)
                return;

            VersionManager.LoadInfo();
            // A switch on a null string falls to default, so any Law value other than the two
            // named ones, null included, counts as sealed.
            switch (VersionManager.Law)
                {
                    case "Invalid":
                        pIsSealed = null;
                        break;
                    case "NotApproved":
                        pIsSealed = false;
                        break;
                    default:
                        pIsSealed = true;
                        break;
                }

            pIsInit = true;
        }

        private static void InitVersion()
        {
            // Keeps \FlashDisk\extern\build.xml in step with the live Public copy, then reads the
            // program name and version for checksum files. Errors are only logged, and pProgram
            // and pVersion keep their previous values.
            try
            {
                // before update, file doesn't exist -> can't belong to the user
                if (!File.Exists(BUILD_FILE))
                    return;

                // extern folder doesn't exist, the file can only be the original one
                if (!Directory.Exists(EXTERN_FOLDER))
                {
                    // There is no extern folder yet, so it is created and build.xml is copied. The
                    // copy without overwrite can't collide because the folder is new.
                    FileSystemManager.CreateDirectory(EXTERN_FOLDER);
                    System.IO.File.Copy(BUILD_FILE, BUILD_FILE_EXTERN);
                }
                else 
                {

                    // extern folsers exists but there's no build.xml. It's the first time this code executes after an original update
                    // -> copy the file and its creation time
                    if (File.Exists(BUILD_FILE_EXTERN))
                    {
                        // build.xml file exists, check if it's edited
                        // maybe we should compare also the xml content.. and not only the creation time.
                        if (File.GetCreationTime(BUILD_FILE) != File.GetCreationTime(BUILD_FILE_EXTERN))
                        {
                            // the file has been edited
                            System.IO.File.Copy(BUILD_FILE, BUILD_FILE_EXTERN, true);
                        }
                    }
                    else 
                    {
                        System.IO.File.Copy(BUILD_FILE, BUILD_FILE_EXTERN);
                    }
                }

                // Reads the live Public copy, not the mirror. FileShare.Read lets other readers
                // keep the file open at the same time.
                using (FileStream fStream = new FileStream(BUILD_FILE, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (XmlReader reader = XmlReader.Create(fStream))
                {
                    // Only the first PlatformVersion element in document order is used.
                    reader.ReadToFollowing("PlatformVersion");
                    pProgram = reader.GetAttribute("Name");
                    pVersion = reader.GetAttribute("Version");
                }
            }
            catch (System.Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("InitVersion error: {0} {1}", ex.Message, ex.StackTrace));
            }
        }

        public static void Init()
        {
            // Order matters: the seal state and version must be set before any backup writes a
            // checksum. The deletions that follow clear working folders left by a previous run.
            InitSeal();
            InitVersion();

            FileSystemManager.DeleteDirectory(BKP_FOLDER);
            FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            FileSystemManager.DeleteDirectory(MOVE_FOLDER);
            FileSystemManager.DeleteDirectory(BKP_FOLDER_TMP);
            FileSystemManager.DeleteDirectory(BKP_FOLDER_COPY); // delete folder used for copy during backup/restore
        }

        public static void ExportEVDELIX(String dest, 
                                     EventHandler<AddProgressEventArgs> addHandler, EventHandler<SaveProgressEventArgs> saveHandler)
        {
            // Throws before any work if the source folder is missing. Other failures are logged
            // and rethrown, and the temp folder is removed either way.
            if (!Directory.Exists(EnvInfo.EvdelixPath))
                throw new System.Exception(String.Format(StartResourceManager.Instance.GetString("DirNotExist"), EnvInfo.EvdelixPath));
            
            try
            {
                // The result is dest\<header>_evdelix.zip, with the folder's contents at the
                // archive root.
                String zipfilename = dest + "\\" + GetFileHeader(ApplicationLogger.GetTime()) + EVDELIX_EXTENSION;

                // Delete and create temporary directory
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
                FileSystemManager.CreateDirectory(TMP_ZIP_DIR);
                 
                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = TMP_ZIP_DIR;
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;
                    Compressor.AddDirectory(EnvInfo.EvdelixPath);
                    Compressor.Save(zipfilename);
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("ExportEVDELIX error: {0} {1}", ex.Message, ex.StackTrace));
                throw;
            }
            finally
            {
                // Delete temporary directory
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            }
        }

        public static void ExportCsv(String dest,
                                     EventHandler<AddProgressEventArgs> addHandler, EventHandler<SaveProgressEventArgs> saveHandler)
        {
            // Stages the extern folder's *.csv files in dest\<header>_csv\, zips that folder's
            // contents as dest\<header>_csv.zip, and deletes the staging folder. Failures are
            // logged but not rethrown, so callers such as GhostCreation carry on and add whatever
            // dest holds.
            string time = GetFileHeader(ApplicationLogger.GetTime());
            string tmpPath = dest + "\\" + time + "_csv" + "\\";

            FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            FileSystemManager.CreateDirectory(TMP_ZIP_DIR);

            try
            {
                FileSystemManager.CreateDirectory(tmpPath);
                FileSystemManager.CopyPatternToDirectory("*.csv", EXTERN_FOLDER, tmpPath);
                
                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = TMP_ZIP_DIR;
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;
                    Compressor.AddDirectory(tmpPath);
                    Compressor.Save(dest + "\\" + time + CSV_EXTENSION);
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("ExportCsv error: {0} {1}", ex.Message, ex.StackTrace));
            }
            finally
            {
                FileSystemManager.DeleteDirectory(tmpPath);
            }
        }

        public static void ExportLog(String dest,
                                     EventHandler<AddProgressEventArgs> addHandler, EventHandler<SaveProgressEventArgs> saveHandler)
        {
            // Same staging pattern as ExportCsv, producing dest\<header>_log.zip, and its failures
            // are also only logged. BackupRestore later finds this archive with the *_log.zip
            // pattern.
            string time = GetFileHeader(ApplicationLogger.GetTime());
            string tmpPath = dest + "\\" + time + "_log" + "\\";

            FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            FileSystemManager.CreateDirectory(TMP_ZIP_DIR);

            try
            {
                FileSystemManager.CreateDirectory(tmpPath);
                
                // The optional utility runs to completion first, so any output it leaves in the
                // folders copied below is picked up.
                if (File.Exists(@"\FlashDisk\Public\Utility\DbgMsgBufExtractor.exe"))
                {
                    Process dbgBufExtract = new Process();
                    dbgBufExtract.StartInfo.FileName = @"\FlashDisk\Public\Utility\DbgMsgBufExtractor.exe";
                    dbgBufExtract.Start();
                    dbgBufExtract.WaitForExit();
                }
                
                using (Process ipconfig = new Process())
                {
                    ipconfig.StartInfo.FileName = "ipconfig";
                    ipconfig.StartInfo.Arguments = "-all";
                    ipconfig.StartInfo.UseShellExecute = false;
                    ipconfig.StartInfo.RedirectStandardOutput = true;
                    ipconfig.Start();
                    // Standard output is read to the end before WaitForExit; waiting first could
                    // block forever once the redirected output buffer fills.
                    File.WriteAllText(tmpPath + "ipconfig.txt", ipconfig.StandardOutput.ReadToEnd());
                    ipconfig.WaitForExit();
                }

                // Text and log files from the extern folder and from METRO_SYSTEM_FOLDER join
                // ipconfig.txt in the staging folder.
                FileSystemManager.CopyPatternToDirectory("*.txt", EXTERN_FOLDER, tmpPath);
                FileSystemManager.CopyPatternToDirectory("*.log", EXTERN_FOLDER, tmpPath);
                FileSystemManager.CopyPatternToDirectory("*.txt", METRO_SYSTEM_FOLDER, tmpPath);
                FileSystemManager.CopyPatternToDirectory("*.log", METRO_SYSTEM_FOLDER, tmpPath);

                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = TMP_ZIP_DIR;
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;
                    Compressor.AddDirectory(tmpPath);
                    Compressor.Save(dest + "\\" + time + LOG_EXTENSION);
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("ExportLog error: {0} {1}", ex.Message, ex.StackTrace));
            }
            finally
            {
                FileSystemManager.DeleteDirectory(tmpPath);
            }
        }

        public static void DeleteConfigurationFolders()
        {
            // Each relative constant starts with a backslash, so the concatenation gives
            // \FlashDisk\Public\NativeFramework\Config and the two paths like it.
            FileSystemManager.DeleteDirectory(PUBLIC_FOLDER + NATIVE_CONFIG_FOLDER);
            FileSystemManager.DeleteDirectory(PUBLIC_FOLDER + MANAGED_CONFIG_FOLDER);
            FileSystemManager.DeleteDirectory(PUBLIC_FOLDER + MANAGED_DB_FOLDER);
        }

        public static void GhostCreation(String destdir,
                                         EventHandler<AddProgressEventArgs> addHandler, EventHandler<SaveProgressEventArgs> saveHandler)
                                         
        {
            // The space estimate is the size of the three imaged folders, checked against destdir
            // before anything is written.
            long dimension = UpdateManager.PublicDim +
                             FileSystemManager.GetDirSize(SYSTEM_FOLDER) +
                             FileSystemManager.GetDirSize(CUSTOMIZED_FOLDER);

            if (!FileSystemManager.HasEnoughDiskSpace(destdir, dimension))
            {
                throw new Exception(StartResourceManager.Instance.GetString("No_DiskSpace") + destdir);
            }
            
            DateTime datetime = ApplicationLogger.GetTime();
            String backupheader = GetFileHeader(datetime);
            // The leading backslash lets the name be appended straight to a folder path. The same
            // name is used for the inner archive in bkp\ and for the outer one in destdir, and
            // GhostRestore relies on that.
            String filename = "\\"+ backupheader + GHOST_EXTENSION;
            String backupdirname = destdir + "\\bkp\\";
            String tmpdir = destdir + "\\tmp\\";
            String logdir = destdir + "\\log\\";
            String csvdir = destdir + "\\csv\\";

            try
            {
                // Four working folders under destdir are reset here. All four are deleted in
                // finally, so only the outer archive remains.
                FileSystemManager.DeleteDirectory(backupdirname);
                FileSystemManager.CreateDirectory(backupdirname);
                FileSystemManager.DeleteDirectory(tmpdir);
                FileSystemManager.CreateDirectory(tmpdir);
                FileSystemManager.DeleteDirectory(logdir);
                FileSystemManager.CreateDirectory(logdir);
                FileSystemManager.DeleteDirectory(csvdir);
                FileSystemManager.CreateDirectory(csvdir);

                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = tmpdir;
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;

                    // The device's folders only: a link (on this machine, a folder's other spelling) is not walked.
                    Compressor.AddDirectoryWillTraverseReparsePoints = false;
                    if (Directory.Exists(PUBLIC_FOLDER))
                    {
                        // Public's content goes under a folder named after the header, and System
                        // and Customized go into subfolders of it. GhostRestore copies that
                        // folder's files and subfolders back and sends the Customized one to
                        // CUSTOMIZED_FOLDER.
                        Compressor.AddDirectory(PUBLIC_FOLDER, backupheader);
                    }
                    // su Metro viene backupato anche system in /hidden/
                    if (Directory.Exists(SYSTEM_FOLDER))
                    {
                        Compressor.AddDirectory(SYSTEM_FOLDER, backupheader + "\\\\System");
                    }
                    if (Directory.Exists(CUSTOMIZED_FOLDER))
                    {
                        Compressor.AddDirectory(CUSTOMIZED_FOLDER, backupheader + "\\\\Customized");
                    }
                    Compressor.Save(backupdirname + filename);
                }

                // checksum.txt is written next to the inner archive. When the seal state is true,
                // the checksum is also added to bkplist.txt.
                WriteChecksum(backupdirname + filename, backupdirname + CHECKSUM_FILENAME, datetime);

                // Reset between the two archive jobs so that the second job starts with an empty
                // temp folder.
                FileSystemManager.DeleteDirectory(tmpdir);
                FileSystemManager.CreateDirectory(tmpdir);

                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = tmpdir;
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;

                    if (Directory.Exists(backupdirname))
                    {
                        // Outer layout: <header>/ holds the inner archive and checksum.txt, Logs/
                        // holds the exported log zip, and Csv/ holds the exported CSV zip.
                        Compressor.AddDirectory(backupdirname, backupheader);
                    }
                    // ExportLog and ExportCsv swallow their own errors, so the outer archive is
                    // still saved when an export fails, with that folder empty or partial.
                    ExportLog(logdir, addHandler, saveHandler);
                    Compressor.AddDirectory(logdir, "Logs");
                    ExportCsv(csvdir, addHandler, saveHandler);
                    Compressor.AddDirectory(csvdir, "Csv");
                    Compressor.Save(destdir + filename);

                }
            }
            catch (Exception ex)
            {
                String log = String.Format("[Error] GhostCreation \nArchive: {0}\nException: {1}", filename, ex.Message);
                ApplicationLogger.WriteLog(log);
                throw;
            }
            finally
            {
                FileSystemManager.DeleteDirectory(backupdirname);
                FileSystemManager.DeleteDirectory(tmpdir);
                FileSystemManager.DeleteDirectory(logdir);
                FileSystemManager.DeleteDirectory(csvdir);
            }
        }
             /// <summary>
        /// Crea l'archivio zip contenente il backup
        /// </summary>
        /// <param name="dirList">listo delle cartelle da salvare nel backup</param>
        /// <param name="addHandler">Funzione da richiamare per gestire lo stato dell'aggiunta dei file all'archivio</param>
        /// <param name="saveHandler">Funzione da richiamare per gestire lo stato del salvataggio dell'archivio</param>
        public static int BackupCreation(List<String> dirList, String bkpDir,
                                         EventHandler<AddProgressEventArgs> addHandler, EventHandler<SaveProgressEventArgs> saveHandler,
                                         out string fileName)
        {
            // Appends to the caller's own list, so the caller sees SYSTEM_FOLDER added, and a
            // second call with the same list adds it again.
            dirList.Add(SYSTEM_FOLDER); // always include system folder (empty for mobile machines)

            // The estimate is Public's size plus the size of every listed folder, checked against
            // bkpDir.
            long dimension = UpdateManager.PublicDim + dirList.Sum(dir => FileSystemManager.GetDirSize(dir));
            if (!FileSystemManager.HasEnoughDiskSpace(bkpDir, dimension))
            {
                throw new Exception(StartResourceManager.Instance.GetString("No_DiskSpace") + bkpDir);
            }

            // Counts the folders that existed and were added, SYSTEM_FOLDER included when present;
            // this count is the return value.
            int count = 0;
            DateTime datetime = ApplicationLogger.GetTime();
            String backupHeader = GetFileHeader(datetime);
            String filename = "\\" + backupHeader + BKP_EXTENSION;

            try
            {
                // Fixed working folders on the flash disk: a temp folder for the zip library, a
                // staging folder for the inner archive, and folders for the log and CSV exports.
                // All are removed in finally.
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpDir\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmpDir\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpBkp\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmpBkp\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpLog\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmpLog\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpCsv\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmpCsv\");

                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = @"\FlashDisk\tmpDir\";
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;
                    
                    foreach (string dir in dirList)
                    {
                        if (Directory.Exists(dir))
                        {
                            // Archive path: the folder path is lowercased and \flashdisk\ is
                            // dropped, then, except for Customized and System, the first segment
                            // is dropped too. \FlashDisk\Public\NativeFramework\Config gives
                            // public\nativeframework\config, then \nativeframework\config, while
                            // CUSTOMIZED_FOLDER keeps extern\customized. BackupRestore looks for
                            // these lowercase paths.
                            string dirHeader = dir.ToLower().Replace(FlashDisk.ToLower(), "");
                            // The comparisons are exact, case-sensitive string matches, so only a
                            // path spelled exactly like the constant skips the segment removal.
                            if(dir != CUSTOMIZED_FOLDER && dir != SYSTEM_FOLDER)
                                dirHeader = dirHeader.Substring(dirHeader.IndexOf('\\')); // extern or hidden must be removed
                            // aggiungi la cartella all'archivio
                            Compressor.AddDirectory(dir, backupHeader + "\\" + dirHeader);
                            count++;
                        }
                    }
                    // The inner archive and its checksum.txt share the tmpBkp folder, which the
                    // outer archive then takes whole.
                    Compressor.Save(@"\FlashDisk\tmpBkp\" + filename);
                }
                WriteChecksum(@"\FlashDisk\tmpBkp\" + filename, @"\FlashDisk\tmpBkp\" + CHECKSUM_FILENAME, datetime);

                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpDir\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmpDir\");

                using (ZipFile Compressor = new ZipFile())
                {
                    Compressor.TempFileFolder = @"\FlashDisk\tmpDir\";
                    Compressor.AddProgress += addHandler;
                    Compressor.SaveProgress += saveHandler;

                    if (Directory.Exists(@"\FlashDisk\tmpBkp\"))
                    {
                        Compressor.AddDirectory(@"\FlashDisk\tmpBkp\", backupHeader);
                    }
                    // Logs are always added, CSVs only when backupCSV is true.
                    ExportLog(@"\FlashDisk\tmpLog\", addHandler, saveHandler);
                    Compressor.AddDirectory(@"\FlashDisk\tmpLog\", "Logs");
                    if (backupCSV == true)
                    {
                        ExportCsv(@"\FlashDisk\tmpCsv\", addHandler, saveHandler);
                        Compressor.AddDirectory(@"\FlashDisk\tmpCsv\", "Csv");
                    }
                    Compressor.Save(bkpDir + filename);
                    // Set only after the outer archive is saved. On failure the method throws, so
                    // the caller never uses an unset value.
                    fileName = bkpDir + filename; // was out -> has to be taken in caller because it's a button click
                }
            }
            catch (Exception ex)
            {
                String log = String.Format("[Error] ZIP CREATE CHK \nArchive: {0}\nException: {1}", filename, ex.Message);
                ApplicationLogger.WriteLog(log);
                throw;
            }
            finally
            {
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpDir\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpBkp\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpLog\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmpCsv\");
            }

            return count;
        }

        private static String ZipUpdateArchivePath 
        {
            set
            {
                // For the same path, the open archive is kept as it is. This is how Update reuses
                // an archive that GetUpdateArchiveInformation opened.
                if (pZipUpdateArchivePath == value)
                    return;

                if (pZipUpdateArchive != null)
                {
                    // Disposed before TMP_ZIP_DIR is cleared, so the old archive's handle is
                    // released first.
                    pZipUpdateArchive.Dispose();
                    pZipUpdateArchive = null;
                }

                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
                FileSystemManager.CreateDirectory(TMP_ZIP_DIR);

                pZipUpdateArchivePath = value;
                // Null or empty only closes the archive; Update relies on this in its finally
                // block.
                if (string.IsNullOrEmpty(pZipUpdateArchivePath))
                    return;

                pZipUpdateArchive = ZipFile.Read(pZipUpdateArchivePath);
                pZipUpdateArchive.TempFileFolder = TMP_ZIP_DIR;
            }
        }

        /// <summary>
        /// Ottiene la versione presente su un determinato archivio di update
        /// </summary>
        /// <param name="archiveFilePath">Archivio di update</param>
        /// <returns>Informazioni sulla versione contenuta nell'archivio</returns>
        public static UpdateInformation GetUpdateArchiveInformation(string archiveFilePath)
        {
            // Returns an empty UpdateInformation when the package has no Public\build.xml, which
            // VerifyAndExtractOnlyStart allows for Start-only packages. The archive stays open
            // afterwards.
            UpdateInformation info = new UpdateInformation();

            // Apertura dell'archivio
            ZipUpdateArchivePath = archiveFilePath;

            if (pZipUpdateArchive[BUILD_XML] == null) // the update package may not contain the configuration file
                return info;

            // Estrazione del file build.xml dell'archivio
            pZipUpdateArchive[BUILD_XML].Extract(TMP_ZIP_DIR);

            #region Lettura della versione
            // Accesso al file build.xml e lettura della versione
            XmlReaderSettings rs = new XmlReaderSettings();
            rs.IgnoreComments = true;
            rs.IgnoreWhitespace = true;
            using (XmlReader reader = XmlReader.Create(TMP_ZIP_DIR + BUILD_XML, rs))
            {
                reader.MoveToContent();
                // Only the first PlatformVersion element counts. Without one, Name and Version
                // keep their defaults.
                if (reader.ReadToFollowing("PlatformVersion"))
                {
                    info.Name = reader.GetAttribute("Name");
                    info.Version = reader.GetAttribute("Version");
                }
                reader.Close();
            }
            #endregion

            // Cancellazione temporanei
            FileSystemManager.DeleteFile(TMP_ZIP_DIR + BUILD_XML);

            return info;
        }

        /// <summary>
        /// Effettua l'update tramite un file zip e restituisce la versione delle applicazioni
        /// </summary>
        /// <param name="archiveFilePath">Nome del file di update</param>
        /// <param name="dirPath">Directory di destinazione (flashdisk)</param>
        /// <param name="progHandler">Funzione da richiamare per gestire lo status</param>
        /// <param name="startVersion">Versione dell'applicativo</param>
        public static void Update(String archiveFilePath, String dirPath,
                                  EventHandler<ExtractProgressEventArgs> progHandler, out Version startVersion)
        {
            // Needs room for a second copy of Public, because the package is unpacked into
            // TMP_UPDATE_DIR before the old Public is deleted.
            if (!FileSystemManager.HasEnoughDiskSpace(dirPath, UpdateManager.PublicDim))
            {
                throw new Exception(StartResourceManager.Instance.GetString("No_DiskSpace") + dirPath);
            }

            try
            {
                // Progress messages go through the same handler with a null sender, between the
                // library's own extraction events.
                progHandler(null, ZipProgress.Event(StartResourceManager.Instance.GetString("UpdateOpen")));
                ZipUpdateArchivePath = archiveFilePath;

                // A package is accepted only if some entry lies under Public, matched
                // case-insensitively with either separator.
                if (!pZipUpdateArchive.Entries.Any(e => e.FileName.ToLower().StartsWith("public/") || e.FileName.ToLower().StartsWith("public\\")))
                {
                    throw new Exception(archiveFilePath + StartResourceManager.Instance.GetString("Update_zipError"));
                }

                progHandler(null, ZipProgress.Event(StartResourceManager.Instance.GetString("UpdateCleanTemp")));
                FileSystemManager.DeleteDirectory(TMP_UPDATE_DIR);
                FileSystemManager.CreateDirectory(TMP_UPDATE_DIR);
                pZipUpdateArchive.ExtractProgress += progHandler;
                // Every entry is checked to stay inside the staging folder before anything is
                // extracted.
                CheckEntryPaths(pZipUpdateArchive, TMP_UPDATE_DIR);
                pZipUpdateArchive.ExtractAll(TMP_UPDATE_DIR);
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("Update extraction error: {0} {1}", ex.Message, ex.StackTrace));
                throw;
            }
            finally
            {
                progHandler(null, ZipProgress.Event(StartResourceManager.Instance.GetString("UpdateCleanTemp")));
                // Closes the archive whether extraction succeeded or not, so the next open starts
                // fresh.
                ZipUpdateArchivePath = String.Empty;
            }

            try
            {
                progHandler(null, ZipProgress.Event(StartResourceManager.Instance.GetString("UpdateInstall")));

                // The version is read before Public is deleted, so a failure here leaves the old
                // Public in place.
                startVersion = VersionManager.GetFileVersionCe(@"\FlashDisk\TmpUpdate\Start.exe");
                FileSystemManager.DeleteDirectory(PUBLIC_FOLDER);

                // The package's root checksum.txt is removed from staging; only the Public
                // subfolder is copied below.
                FileSystemManager.DeleteFile(TMP_UPDATE_DIR + "checksum.txt");

                FileSystemManager.CopyFolder(TMP_UPDATE_DIR + "Public\\", PUBLIC_FOLDER);
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("Update install error: {0} {1}", ex.Message, ex.StackTrace));
                throw;
            }
            finally
            {
                // Staging and temp folders are removed whether the install succeeded or not.
                FileSystemManager.DeleteDirectory(TMP_UPDATE_DIR);
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
            }
        }
        
        /// <summary>
        /// Ripristina la configurazione meccanografica da un file di backup
        /// </summary>
        /// <param name="dirList">List of directory names to restore</param>
        /// <param name="bkpfile">Nome del file zip contenente il backup</param>
        /// <param name="bkpDir">Directory temporanea dove effettuare l'estrazione dei file</param>
        /// <param name="progHandler">Funzione da richiamare per gestire lo stato dell'estrazione</param>
        public static void BackupRestore(List<string> dirList, String bkpfile, string bkpDir, 
                                         EventHandler<ExtractProgressEventArgs> progHandler)
        {
            // Unpacks into a tmp subfolder of bkpDir, which is deleted in finally.
            string tmpdir = bkpDir + "\\tmp";
            
            try
            {
                // controllo spazio su disco
                long dimension = UpdateManager.PublicDim + dirList.Sum(dir => FileSystemManager.GetDirSize(dir));
                // Same estimate as BackupCreation, checked against bkpDir, where the archive is
                // unpacked.
                if (!FileSystemManager.HasEnoughDiskSpace(bkpDir, dimension))
                {
                    throw new Exception(StartResourceManager.Instance.GetString("No_DiskSpace") + bkpDir);
                }

                // The outer layer gives <header>\ (inner archive and checksum.txt), Logs\ and
                // possibly Csv\ under tmpdir.
                ExtractZip(bkpfile, tmpdir, progHandler);
                int lastslash = bkpfile.LastIndexOf("\\", StringComparison.InvariantCultureIgnoreCase);
                string filename = bkpfile.Substring(lastslash + 1);
                // Trace: bkpfile \USB\HDR_bkp.zip gives filename HDR_bkp.zip and dirname \HDR.
                string dirname = "\\" + filename.Replace(BKP_EXTENSION, String.Empty);
                
                // extract log file
                List<string> logfilelist = Directory.GetFiles(tmpdir + "\\Logs" , "*_log.zip").ToList();
                // The log zip is unpacked only when exactly one is found; with none or several,
                // Logs is left as it is. When bkpDir is \FlashDisk\Extern, tmpdir\Logs is the
                // folder that BkpListContainsOLD reads.
                if (logfilelist.Count == 1)
                {
                    ExtractZip(logfilelist[0], tmpdir + "\\Logs\\", progHandler);
                }

                // verifico il checksum del file zip estratto
                if (!VerifyChecksum(filename, tmpdir + dirname))
                {
                    throw new Exception(StartResourceManager.Instance.GetString("Checksum_err"));
                }

                // Estraggo dal file zip ogni singolo sottoinsieme contenuto
                if (!ExtractZip(tmpdir + dirname + "\\" + filename, tmpdir + dirname, progHandler))
                {
                    throw new Exception("BackupRestore: backup archive extraction failed!");
                }
                
                // Copio i contenuti di ogni singola parte di backup
                foreach (string dir in dirList)
                {
                    // il backup è preso dalla conf estratta 
                    // e va copiato nella corrispondente directory della configurazione corrente
                    // (/FlashDisk/Public oppure /FlashDisk/Extern/Customized/)
                    string sorgente = tmpdir + dirname + dirname;
                    string destinazione;
                    if (dir == CUSTOMIZED_FOLDER)
                    {
                        sorgente += "\\extern\\customized";
                        destinazione = CUSTOMIZED_FOLDER;
                    }
                    else if (dir == SYSTEM_FOLDER)
                    {
                        sorgente += "\\metro\\system";
                        destinazione = SYSTEM_FOLDER;
                    }
                    else // others are in public
                    {
                        sorgente += dir.ToLower();
                        destinazione = PUBLIC_FOLDER + dir;
                    }
                    // metro/home non esiste in restore da light
                    if (Directory.Exists(sorgente))
                    {
                        // A part missing from the backup is skipped, and its current folder is
                        // kept. A part that is present replaces the target completely: the target
                        // is deleted first so no old files remain.
                        FileSystemManager.DeleteDirectory(destinazione);
                        FileSystemManager.CopyFolder(sorgente, destinazione);
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("BackupRestore: {0} {1}", ex.Message, ex.StackTrace));
                throw;
            }
            finally
            {
                FileSystemManager.DeleteDirectory(tmpdir);
            }
        }
          


        /// <summary>
        /// Ripristina l'immagine da un file di backup
        /// </summary>
        /// <param name="bkpfile">File zip contenente il backup</param>
        /// <param name="progHandler">Funzione da richiamare per gestire lo stato dell'estrazione</param>
        public static void GhostRestore(string dirname, string bkpfile, EventHandler<ExtractProgressEventArgs> progHandler)
        {
            // dirname is used only for the disk-space check; the files are unpacked under fixed
            // \FlashDisk folders.
            try
            {
                // Controllo spazio su hard disk
                long dimension = UpdateManager.PublicDim + 
                                 FileSystemManager.GetDirSize(SYSTEM_FOLDER) +
                                 FileSystemManager.GetDirSize(CUSTOMIZED_FOLDER);
                if (!FileSystemManager.HasEnoughDiskSpace(dirname, dimension))
                {
                    throw new Exception(StartResourceManager.Instance.GetString("No_DiskSpace") + dirname);
                }

                // Cancella directory temporanee
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmp\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmp\");
                FileSystemManager.DeleteDirectory(BKP_FOLDER);
                FileSystemManager.CreateDirectory(BKP_FOLDER);

                // Estrai il file zip outer
                using (ZipFile Compressor = new ZipFile(bkpfile))
                {
                    Compressor.TempFileFolder = @"\FlashDisk\tmp\";
                    Compressor.ExtractProgress += progHandler;
                    CheckEntryPaths(Compressor, BKP_FOLDER);
                    // Unpacking the outer layer into BKP_FOLDER gives \FlashDisk\bkp\<header>\,
                    // holding the inner archive and checksum.txt.
                    Compressor.ExtractAll(BKP_FOLDER);
                }
                int lastslash = bkpfile.LastIndexOf("\\", StringComparison.InvariantCultureIgnoreCase);
                string filename = bkpfile.Substring(lastslash + 1);
                // Trace: \USB\HDR_img.zip gives filename HDR_img.zip and dirname2 HDR, the folder
                // GhostCreation put inside the outer archive.
                string dirname2 = filename.Replace(GHOST_EXTENSION, String.Empty);

                // verifico il checksum del file zip estratto
                if (!VerifyChecksum(filename, BKP_FOLDER + dirname2 + "\\"))
                {
                    throw new Exception(StartResourceManager.Instance.GetString("Checksum_err"));
                }
                    
                // Cancella directory temporaneee
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmp\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\tmp\");
                FileSystemManager.DeleteDirectory(@"\FlashDisk\bkp2\");
                FileSystemManager.CreateDirectory(@"\FlashDisk\bkp2\");

                // Estrai il file zip inner
                using (ZipFile Compressor = new ZipFile(BKP_FOLDER + dirname2 + "\\" + filename))
                {
                    Compressor.TempFileFolder = @"\FlashDisk\tmp\";
                    Compressor.ExtractProgress += progHandler;
                    CheckEntryPaths(Compressor, @"\FlashDisk\bkp2\");
                    // The inner content lands in \FlashDisk\bkp2\HDR, the folder scanned below.
                    Compressor.ExtractAll(@"\FlashDisk\bkp2\");
                }

                // Cancella directory Public
                progHandler(null, ZipProgress.Event(StartResourceManager.Instance.GetString("Del_Public")));
                // Public is deleted only after both layers have passed the path checks, the
                // checksum test and extraction, so a rejected image leaves the device unchanged.
                FileSystemManager.DeleteDirectory(PUBLIC_FOLDER);

                // Copia i file
                progHandler(null, ZipProgress.Event(StartResourceManager.Instance.GetString("Copy")));
                
                // Copia in Public i file di primo livello
                foreach (String file in Directory.GetFiles(@"\FlashDisk\bkp2\" + dirname2).Select(p => p.Replace('/', '\\')))
                {
                    // Top-level files of the image go into Public under their own names.
                    FileSystemManager.CopyFile(file, @"\FlashDisk\Public\" + file.Substring(file.LastIndexOf("\\", StringComparison.InvariantCultureIgnoreCase) + 1));
                }
                // Copia in Public e Cusomization
                foreach (string directory in Directory.GetDirectories(@"\FlashDisk\bkp2\" + dirname2).Select(p => p.Replace('/', '\\')))
                {
                    // A case-sensitive substring test on the full path decides where each folder
                    // goes. A path containing \Customized replaces CUSTOMIZED_FOLDER, and one
                    // containing \System is neither restored nor copied. Every other folder goes
                    // into Public under its last name segment.
                    if (directory.Contains("\\Customized"))
                    {
                        FileSystemManager.DeleteDirectory(CUSTOMIZED_FOLDER);
                        FileSystemManager.CopyFolder(directory, CUSTOMIZED_FOLDER);
                        FileSystemManager.DeleteDirectory(directory); // non va in Public -> cancello per non subire la copia successiva
                    }
                    else if (!directory.Contains("\\System")) // Il backup regionale non contiene il system -> NON cancello e NON metterlo in Public
                        FileSystemManager.CopyFolder(directory, @"\FlashDisk\Public\" + directory.Substring(directory.LastIndexOf("\\", StringComparison.InvariantCultureIgnoreCase) + 1));
                }
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteLog(String.Format("Restore Ghost Error: {0}", ex.Message));

                throw;
            }
            finally
            {
                FileSystemManager.DeleteDirectory(@"\FlashDisk\tmp\");
                FileSystemManager.DeleteDirectory(BKP_FOLDER);
                FileSystemManager.DeleteDirectory(@"\FlashDisk\bkp2\");
            }
        }
        /// <summary>
        /// Aggiorna la versione di start.exe estraendo l'eseguibile e quindi riavviando la macchina
        /// </summary>
        /// <param name="filename">path del file di update</param>
        /// <param name="progHandler"></param>
        public static void UpdateStart(String filename, EventHandler<ExtractProgressEventArgs> progHandler)
        {
            // Leaves Start.exe and checksum.txt in BKP_FOLDER, or throws if the package breaks the
            // content rules.
            if (!VerifyAndExtractOnlyStart(filename, BKP_FOLDER, progHandler))
            {
                throw new Exception(StartResourceManager.Instance.GetString("VerifyAndExtractOnlyStart error!"));
            }
            // The updater comes from this assembly's embedded resource, not from the package.
            ResourceExtractor.ExtractResourceToFile("Start.StartUpdater.exe", BKP_FOLDER + "StartUpdater.exe");

            //verifica il checksum del file
            if (!VerifyStartChecksum(BKP_FOLDER + START_FILENAME, BKP_FOLDER + CHECKSUM_FILENAME))
            {
                // On failure the extracted files are removed before throwing.
                FileSystemManager.DeleteDirectory(BKP_FOLDER);
                throw new Exception(StartResourceManager.Instance.GetString("Checksum_err"));
            }
            // check non DOWNGRADE in standard level
            if (EnvInfo.CurrentLevel != EnvInfo.PwdLevel.CB && 
                VersionManager.GetFileVersionCe(BKP_FOLDER + START_FILENAME) < Assembly.GetExecutingAssembly().GetName().Version)
            {
                // Unless the current level is CB, a package whose Start.exe version is lower than
                // the running assembly's version is rejected; an equal version passes.
                FileSystemManager.DeleteDirectory(BKP_FOLDER);
                throw new Exception(StartResourceManager.Instance.GetString("StartDowngradeBlocked"));
            }

            //effettua l'aggiornamento tramite StartUpdater e riavvia Start
            ProcessManager.StartUpdater(BKP_FOLDER + @"\StartUpdater.exe", BKP_FOLDER + @"\Start.exe");

            // Gestisco chiusura applicazioni
            Application.Exit();
            return;
        }

        /// <summary>
        /// Ottiene le informazioni di un file di backup
        /// </summary>
        /// <param name="zipfilename">il nome file di backup</param>
        /// <param name="program">l'identificativo della versione utilizzata</param>
        /// <param name="version">la versione del file</param>
        /// <param name="time">il timestamp del backup</param>
        /// <returns>una collection di directory processate</returns>
        public static IEnumerable<String> GetFileInfo(String zipfilename,
                                                        out String program, out String version, out String time)
        {
            // The outputs and the list start empty. They are also the result when the name is
            // empty, or when it lacks a backslash after position 0 or a _bkp.zip suffix.
            program = String.Empty;
            version = String.Empty;
            time = String.Empty;
            List<string> checkedDir = new List<string>();

            if (String.IsNullOrEmpty(zipfilename)) return checkedDir;

            // Estrazione file
            string subdirname = String.Empty;
            string tmpdir = @"\FlashDisk\tmp\";
            try
            {
                #region outer zip temporary path handling
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
                FileSystemManager.CreateDirectory(TMP_ZIP_DIR);
                FileSystemManager.DeleteDirectory(tmpdir);
                FileSystemManager.CreateDirectory(tmpdir);
                #endregion

                using (ZipFile Compressor = new ZipFile(zipfilename))
                {
                    Compressor.TempFileFolder = TMP_ZIP_DIR;

                    int slashindx = zipfilename.LastIndexOf('\\');
                    // Trace: in \USB\HDR_bkp.zip the last backslash is at 4 and _bkp.zip starts at
                    // 8. The substring from 5 with length 3 is HDR, so subdirname is \HDR.
                    int extindx = zipfilename.IndexOf(BKP_EXTENSION, StringComparison.InvariantCultureIgnoreCase);
                    if (slashindx > 0 && extindx > 0)
                    {
                        // ottengo il nome della cartella contenuta nell'archivio
                        subdirname = @"\" + zipfilename.Substring(slashindx + 1, extindx - slashindx - 1);
                        // ottengo il percorso del file di checksum
                        string chk = subdirname + @"\" + CHECKSUM_FILENAME;
                        
                        // The outer layer unpacks into tmpdir, giving tmpdir\HDR with the inner
                        // archive and checksum.txt.
                        CheckEntryPaths(Compressor, tmpdir);
                        Compressor.ExtractAll(tmpdir);

                        // estraggo le informazioni utili
                        using (StreamReader s = new StreamReader(tmpdir + chk))
                        {
                            // Skips the checksum line and reads program, version and time in the
                            // order WriteChecksum wrote them; a missing line gives null.
                            s.ReadLine();
                            program = s.ReadLine();
                            version = s.ReadLine();
                            time = s.ReadLine();
                        }

                        // ottengo la cartella temporanea dove è stato decompresso l'archivio interno
                        slashindx = zipfilename.LastIndexOf('\\');
                        // zipfn keeps the leading backslash, here \HDR_bkp.zip, so the inner
                        // archive is read from the HDR folder under tmpdir.
                        string zipfn = zipfilename.Substring(slashindx, zipfilename.Length - slashindx);
                        using (ZipFile interno = new ZipFile(tmpdir + subdirname + zipfn))
                        {
                            // ottengo il nome della cartella da cercare in Public e Customized (Es.: /FlashDisk/Public/build.xml)
                            string folderName = subdirname.Remove(0, 2);
                            // cerco tra i nomi dei file contenuti nell'archivio quelli che sono cartelle (finiscono con il /)
                            foreach (string filename in interno.EntryFileNames.Where(e => e.EndsWith(@"/")))
                            {
                                // Trace: subdirname \HDR gives folderName DR. In the entry
                                // HDR//nativeframework/config/, DR is at 1, so the first 3
                                // characters are removed, leaving //nativeframework/config/. After
                                // the slash fixes and trimming, this becomes
                                // nativeframework\config.
                                int posiz = filename.IndexOf(folderName, StringComparison.InvariantCultureIgnoreCase);
                                // aggiungo alla lista la cartella trovata
                                checkedDir.Add(filename.Remove(0, posiz + folderName.Length).Replace(@"//", @"/").Replace("/", "\\").Trim(new char[] { '\\' }));
                            }
                        }

                        // Returning inside using and try still disposes the archive and runs
                        // finally, so the temp folders are removed.
                        return checkedDir;
                    }
                }
            }
            catch (Exception ex)
            {
                String log = String.Format("[Error] ZIP EXTRACT\nArchive: {0}\nDest: {1}\nException: {2}", zipfilename, subdirname, ex.Message);
                ApplicationLogger.WriteLog(log);
                throw;
            }
            finally
            {
                // Cancella directory temporanee
                FileSystemManager.DeleteDirectory(TMP_ZIP_DIR);
                FileSystemManager.DeleteDirectory(tmpdir);
            }
            return checkedDir;
        }

        public static void UploadLogo(String filename, String destFolder, 
                                      EventHandler<ExtractProgressEventArgs> progHandler)
        {
            // Unpacks into BKP_FOLDER_TMP. Only files directly in that folder are looked at; files
            // in subfolders of the zip are ignored.
            ExtractZip(filename, BKP_FOLDER_TMP, progHandler);

            DirectoryInfo directory = new DirectoryInfo(BKP_FOLDER_TMP);
            FileInfo[] fileArr = directory.GetFiles();

            bool err = false;
            foreach (FileInfo file in fileArr)
            {
                string ext = Path.GetExtension(file.FullName);
                // For LOGOS_FOLDER (an exact string match), size is tested before extension: a
                // 150000-byte file is skipped and flagged. Any other file is copied, overwriting,
                // only if its extension in any case is bmp, jpg, jpeg or png.
                if (destFolder.Equals(LOGOS_FOLDER) && file.Length > MAX_LOGO_SIZE)
                {   // il file è troppo grande ed è il logo eticheta -> non lo carico e segnalo l'errore
                    err = true;
                }
                else if (ext.ToLower().Equals(".bmp") || ext.ToLower().Equals(".jpg") || ext.ToLower().Equals(".jpeg") || ext.ToLower().Equals(".png"))
                {
                    // estensione giusta e dimensione consentita -> copio il file
                    file.CopyTo(destFolder + "\\" + file.Name, true);
                }
            }

            // The staging folder is removed, and the other files are already copied, before the
            // size error is thrown, so a partly successful upload is kept.
            directory.Delete(true);
            if (err)
                throw new Exception(StartResourceManager.Instance.GetString("LogoExceedSize"));
        }

        /// <summary>
        /// Creates, if needed, directories that contain images and return the list
        /// </summary>
        /// <returns></returns>
        public static List<string> GetImgFolderList()
        {
            // Creates each image folder if missing and returns them in the order LOGOS_FOLDER,
            // BWLOGOS_FOLDER, IMAGES_FOLDER.
            List<string> listOut = new List<string>();
            
            FileSystemManager.CreateDirectory(LOGOS_FOLDER);
            listOut.Add(LOGOS_FOLDER);
            FileSystemManager.CreateDirectory(BWLOGOS_FOLDER);
            listOut.Add(BWLOGOS_FOLDER);
            FileSystemManager.CreateDirectory(IMAGES_FOLDER);
            listOut.Add(IMAGES_FOLDER);

            return listOut;
        }
    }
    
}
