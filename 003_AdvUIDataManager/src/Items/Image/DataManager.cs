/*
 * Supplies image records to the shared list dialog by scanning a folder on disk instead of
 * querying a database. The constructor builds the file list once. After that, Select and Count
 * read only that cached list, so a new instance is needed to see files added later; ImagePanel
 * creates a fresh one each time its dialog opens. Each Image it returns holds the file name
 * relative to the custom image folder, and ImagePanel and ImageTemplate join that name back onto
 * the same folder to load the picture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

using DBLib;
using DBLib.DataManager;
using Renvaren.Data.SQLite;

namespace AdvUIDataManager.Items.Image
{
    /// <summary>
    /// Implements IDataManager&lt;Image&gt; only as far as the paged list dialog needs it: Create,
    /// Select and Count.
    /// </summary>
    internal class DataManager : IDataManager<Image>
    {
        #region Private Members

        /// <summary>
        /// Path to image files list.
        /// </summary>
        private readonly List<string> pImageNameList;

        #endregion Private Members

        #region Inherited Members

        /// <summary>
        /// Constructor
        /// </summary>
        public DataManager() 
        {
            // Passing null makes LoadImage fall back to the configured custom image folder.
            pImageNameList = LoadImage(null);
        }
        /// <summary>
        /// Builds the list of full paths for image files in one folder, with no recursion into
        /// subfolders.
        /// </summary>
        private List<string> LoadImage(string folder)
        {
            List<string> PImageNameList = new List<string>();
            // No folder - use default
            if (string.IsNullOrEmpty(folder))
            {
                // Select later trims this same folder's length from every path, so the list must
                // come from this folder for the trimmed names to be right.
                folder = Path.EnvironmentInfo.Instance.CustomImageFolder;
            }

            // The extension test lowercases the whole path and checks only its last letters, with
            // no dot required. For example, "Photo.JPG" becomes "photo.jpg" and passes.
            List<string> PFileList = Directory.GetFiles(folder).Where
                (@file => @file.ToLower()
                .EndsWith("png")
                || @file.ToLower().EndsWith("bmp")
                || @file.ToLower().EndsWith("jpg")
                || @file.ToLower().EndsWith("jpeg") 
                || @file.ToLower().EndsWith("gif")).ToList();

            foreach (string PFile in PFileList)
            {
                System.IO.FileInfo PfileInfo = new FileInfo(PFile);
                // Keeps only files of at most 1,000,000 bytes. A 1,000,001-byte file is left out,
                // so it never appears in the dialog and is not included in Count.
                if (PfileInfo.Length <= 1000000)
                {
                    PImageNameList.Add(PFile);
                }
            }

            return PImageNameList;
        }

        public DBLib.DispatcherConnection ConnectionManager
        {
            // No database connection backs this manager, because its data comes from the file
            // system.
            get { return null; }
        }

        public int Insert(Image item)
        {
            throw new NotImplementedException();
        }

        public int Insert(Image item, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public int Update(Image item)
        {
            throw new NotImplementedException();
        }

        public int Update(Image item, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public void SaveEmpty(Image item)
        {
            throw new NotImplementedException();
        }

        public int Delete(Image item, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public int Delete(string filter, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public int Print(string sortBy, bool ascending, string where, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public int Print(Image item, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public void SetCurrent(Image item, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public Image Create()
        {
            // The new record has a null Name.
            return new Image(null);
        }

        public int? GetPosition(Image item, string sortBy, bool ascending, string where, IDbCommand command)
        {
            throw new NotImplementedException();
        }

        public string Filter { get; set; }

        public int LastSize { get; private set; }

        public string TableName { get; private set; }

        public string TableKey { get; private set; }

        public string TextHeader { get; set; }

        public bool HasOwnTable { get; private set; }

        public bool AvailableOnPC { get; private set; }

        public bool ReadOnly { get; private set; }

        public System.Collections.Generic.List<string> FieldList { get; private set; }

        public Dictionary<string, ExtendedCaption> Captions { get; private set; }

        public string GetCaption(string key)
        {
            throw new NotImplementedException();
        }

        public ExtendedCaption GetExtendedCaption(string key)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Pages through the cached list in the order Directory.GetFiles returned it. The sort,
        /// filter and command arguments do not change the result.
        /// </summary>
        public List<Image> Select(long startIndex, int itemNumber, string sortBy, bool ascending, string where, IDbCommand command)
        {
            if (pImageNameList == null)
            {
                return null;
            }

            // Skip and Take clamp to the list's end. For example, with 5 files, startIndex 4 and
            // itemNumber 2 give one name.
            string[] PImageNameArray = pImageNameList.Skip((int)startIndex).Take(itemNumber).ToArray();
            if (PImageNameArray == null)
            {
                return null;
            }

            List<Image> PImageList = new List<Image>(PImageNameArray.Length);
            // Removes the folder path plus one separator character. For folder "Images" (6
            // characters), "Images\cat.png" loses 7 characters and becomes "cat.png".
            PImageList.AddRange(PImageNameArray.Select(item => new Image(item.Remove(0, Path.EnvironmentInfo.Instance.CustomImageFolder.Length + 1))));
            return PImageList;
        }

        public int Count(string where, IDbCommand command)
        {
            if (pImageNameList == null)
            {
                return 0;
            }
            // Gives the total number of cached files that passed the extension and size filters,
            // and the list dialog uses it for paging.
            return pImageNameList.Count();
        }

        public Dictionary<string, DataSourceItem> GetDataSourceItems(string bindingDataMember)
        {
            throw new NotImplementedException();
        }

        public Image Current { get; set; }

        public void StopDataLoading()
        {
            throw new NotImplementedException();
        }

        public event DataLoadingHandler DataLoading;

        public event EndDataLoadingHandler EndDataLoading;

        #endregion Inherited Members
    }
}
