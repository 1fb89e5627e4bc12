/*
 * Exposes file-system operations as a remote service, and each method passes its paths straight to
 * System.IO. GetDirectory accepts a folder, or a folder with a wildcard, and returns folders
 * before files. The other methods are single calls whose exceptions go back to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BranoMex.SDK.Server;
using BranoMex.SDK.Server.ClassFactories;
using BranoMex.SDK.Types;

namespace SeltaTro
{
    /// <summary>The remote file service: lists, reads, writes, renames and deletes files and folders of this terminal.</summary>
    [StandardClassFactory]
    [Service(Name = "FileService", InvokerClass = typeof(FileService_Invoker), ActivatorClass = typeof(FileService_Activator))]
    public class FileService : Service, IFileService
    {
        /// <summary>SearchPath is a folder, or a folder and a file pattern such as \FlashDisk\Extern\*.jpg.</summary>
        public TFileInfo[] GetDirectory(string SearchPath)
        {
            // An existing folder lists everything in it. Otherwise the last path part becomes the
            // pattern: \FlashDisk\Extern\*.jpg gives folder \FlashDisk\Extern and pattern *.jpg.
            string folder = SearchPath, pattern = "*";
            if (!Directory.Exists(SearchPath))
            {
                folder = Path.GetDirectoryName(SearchPath);
                pattern = Path.GetFileName(SearchPath);
            }
            List<TFileInfo> result = new List<TFileInfo>();
            // The pattern filters folders as well as files. Folders report size 0 and type Folder,
            // and files report their extension with the dot.
            foreach (string d in Directory.GetDirectories(folder, pattern))
                result.Add(new TFileInfo { Filename = Path.GetFileName(d), FileTypeName = "Folder", FileSize = 0 });
            foreach (string f in Directory.GetFiles(folder, pattern))
                result.Add(new TFileInfo { Filename = Path.GetFileName(f), FileTypeName = Path.GetExtension(f), FileSize = new FileInfo(f).Length });
            return result.ToArray();
        }

        public Binary GetFile(string Filename)
        {
            return new Binary(File.ReadAllBytes(Filename));
        }

        public void PutFile(string Filename, Binary Data)
        {
            // FileMode.Create truncates an existing file, so the upload replaces it completely.
            using (FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write))
                Data.SaveToStream(fs);
        }

        public void DeleteFile(string Filename) { File.Delete(Filename); }
        /// <summary>
        /// File.Move throws when NewFilename already exists.
        /// </summary>
        public void RenameFile(string OriginalFilename, string NewFilename) { File.Move(OriginalFilename, NewFilename); }
        public bool DirectoryExists(string Directory) { return System.IO.Directory.Exists(Directory); }
        public void CreateDirectory(string Directory) { System.IO.Directory.CreateDirectory(Directory); }
        /// <summary>
        /// Deletion is recursive: the folder goes with everything in it.
        /// </summary>
        public void DeleteDirectory(string Directory) { System.IO.Directory.Delete(Directory, true); }
        public bool FileExists(string Filename) { return File.Exists(Filename); }
    }
}
