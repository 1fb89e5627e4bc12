/*
 * Keeps a registry of print layout files keyed by lowercase file name, shared through one static
 * instance. LoadLayouts copies stock .bpl files into the custom folder without overwriting,
 * schema-checks each custom file not yet recorded by LayoutInfoStore, and registers the valid ones
 * as unloaded Layout objects. LoadNewLayout registers a single file the same way. GetLayout parses
 * a registered layout lazily on its first request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ManagedFramework.Device.Printer.LayoutV2;


namespace ManagedFramework.Device.Printer.LayoutV2
{
    class LayoutMng
    {
        #region public variables

        static LayoutMng instance = new LayoutMng();

        /// <summary>
        /// Define Instance of class using singleton
        /// </summary>
        public static LayoutMng Instance {
            get {
                return instance;
            }
        }
        #endregion

        #region private variables

        private const string FILE_FILTER = "*.bpl";
        /// <summary>
        /// Evaluated once, when the static instance is constructed.
        /// </summary>
        private string XSD_PATH = Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework\\SharedSchema\\PrintLayoutV2.xsd";
        /// <summary>
        /// Keys are lowercased file names, so lookups through IsValid and GetLayout ignore letter
        /// case.
        /// </summary>
        private Dictionary<string, Layout> pLayoutList = new Dictionary<string, Layout>();
        

        #endregion

        #region public functions

        /// <summary>
        /// Load all layout in folder with file type .bpl
        /// </summary>
        public void LoadLayouts()
        {
            // Clearing discards already parsed Layout objects, so each layout is parsed again on
            // its next GetLayout.
            pLayoutList.Clear();
            // The custom folder is scanned only inside this block, so a missing stock folder
            // leaves the registry empty.
            if (Directory.Exists(Path.EnvironmentInfo.Instance.PrintLayoutFolder + "\\"))
            {
                DirectoryInfo di = new DirectoryInfo(Path.EnvironmentInfo.Instance.PrintLayoutFolder);

                FileInfo[] fiAlllayouts = di.GetFiles(FILE_FILTER);

                foreach (FileInfo layout in fiAlllayouts)
                {
                    // Existing custom copies are never overwritten, so edits made there survive a
                    // reload.
                    if (!File.Exists(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + '\\' + layout.Name))
                    {
                        File.Copy(layout.FullName, Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + '\\' + layout.Name);
                    }
                }

                di = new DirectoryInfo(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder);

                fiAlllayouts = di.GetFiles(FILE_FILTER);

                foreach (FileInfo layout in fiAlllayouts)
                {
                    // Files LayoutInfoStore reports as already checked skip schema validation; an
                    // invalid file is logged and never registered.
                    if (!LayoutInfoStore.Instance.CheckedLayout(layout.Name, layout.FullName))
                    {
                        if (!ManagedFramework.Utility.XmlValidator.Instance.ValidateFile(layout.FullName, XSD_PATH))
                        {
                            Log.LogFile.ReportError(new MFIndexException(ExceptionCategory.PluginTester, ExceptionDetail.FileNotValid, layout.Name + ManagedFramework.Utility.XmlValidator.Instance.ErrorMessage));
                            continue;
                        }

                        //store checked file
                        LayoutInfoStore.Instance.AddCheckedLayout(layout.Name, layout.Name, layout.CreationTime.ToString());
                    }

                    if (!pLayoutList.ContainsKey(layout.Name.ToLower()))
                    {
                        Layout NewLayout = new Layout(layout.Name, layout.FullName);
                        pLayoutList.Add(layout.Name.ToLower(), NewLayout);
                    }
                }
                //Write list of correct processed layouts
                LayoutInfoStore.Instance.StoreList();
            }

            // Runs whether or not the layout folder exists.
            loadLayoutManager();
        }

        /// <summary>
        /// Copy layout management plugin to custom sub directory.
        /// </summary>
        private void loadLayoutManager()
        {
            if (Directory.Exists(Path.EnvironmentInfo.Instance.LayoutManagerFolder + "\\"))
            {
                DirectoryInfo di = new DirectoryInfo(Path.EnvironmentInfo.Instance.LayoutManagerFolder);

                // No filter here: every file in the folder is copied when absent from the custom
                // folder.
                FileInfo[] fiAlllayouts = di.GetFiles();

                foreach (FileInfo exe in fiAlllayouts)
                {
                    if (!File.Exists(Path.EnvironmentInfo.Instance.CustomLayoutManagerFolder + '\\' + exe.Name))
                    {
                        File.Copy(exe.FullName, Path.EnvironmentInfo.Instance.CustomLayoutManagerFolder + '\\' + exe.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Load new layout into layout manager
        /// </summary>
        /// <param name="name">Name of layout to load</param>
        /// <returns></returns>
        public bool LoadNewLayout(string name)
        {
            // FILE_FILTER "*.bpl" has length 5, so the suffix tested is ".bpl"; EndsWith is
            // case-sensitive, so "A.BPL" is rejected.
            if (!name.EndsWith(FILE_FILTER.Substring(FILE_FILTER.Length - 4)))
                return false;

            FileInfo fil;
            // A custom copy takes precedence; a file only in the stock folder is registered from
            // the stock path and is not copied.
            if (System.IO.File.Exists(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + '\\' + name))
            {
                fil = new FileInfo(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + '\\' + name);
            }
            else if (System.IO.File.Exists(Path.EnvironmentInfo.Instance.PrintLayoutFolder + '\\' + name))
            {
                fil = new FileInfo(Path.EnvironmentInfo.Instance.PrintLayoutFolder + '\\' + name);
            }
            else return false;

            if (!LayoutInfoStore.Instance.CheckedLayout(fil.Name, fil.FullName))
            {
                if (!ManagedFramework.Utility.XmlValidator.Instance.ValidateFile(fil.FullName, XSD_PATH))
                {
                    Log.LogFile.ReportError(new MFIndexException(ExceptionCategory.PluginTester, ExceptionDetail.FileNotValid, fil.Name + ManagedFramework.Utility.XmlValidator.Instance.ErrorMessage));
                    return false;
                }

                //store checked file
                LayoutInfoStore.Instance.AddCheckedLayout(fil.Name, fil.Name, fil.CreationTime.ToString());
            }

            // An already registered name keeps its existing Layout object, and the method still
            // returns true.
            if (!pLayoutList.ContainsKey(fil.Name.ToLower()))
            {
                Layout NewLayout = new Layout(fil.Name, fil.FullName);
                pLayoutList.Add(fil.Name.ToLower(), NewLayout);
            }

            //Write list of correct processed layouts
            LayoutInfoStore.Instance.StoreList();

            return true;
        }

        /// <summary>
        /// Check if layout exist in repository
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public bool IsValid(string Name)
        {
            // Only checks registration; the layout file is not parsed.
            return (pLayoutList.ContainsKey(Name.ToLower()));

        }

        /// <summary>
        /// Get layout by name
        /// </summary>
        /// <param name="LayoutName">Name of layout</param>
        /// <returns></returns>
        public Layout GetLayout(string LayoutName)
        {
            string lyo = LayoutName.ToLower();
            if (!pLayoutList.ContainsKey(lyo))
            {
                return null;
            }

            Layout laytemp = pLayoutList[lyo];
            // Layout sets IsLoaded only at the end of Load, so if Load throws, the exception
            // reaches the caller and the next call tries again.
            if (!laytemp.IsLoaded)
            {
                laytemp.Load();
            }

            return laytemp;
        }

        #endregion
    }
}
