using ManagedFramework.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
namespace ManagedFramework.Device.Printer
{
	/// <summary>
	/// Singleton holding every known layout, keyed by lower-case file name, parsed lazily on first
	/// indexer access.
	/// </summary>
	public sealed class LayoutManager
	{
		//singletone
		private static LayoutManager _instance;






    //fields name with , fields struct
    private Dictionary<string, Layout> layoutList = new Dictionary<string, Layout>();
    private LayoutParse parse = new LayoutParse();

    /// <summary>
    /// The static constructor creates the single instance before first use.
    /// </summary>
    static LayoutManager()
    {
      _instance = new LayoutManager();
    }

    private LayoutManager()
    {
    }

    /// <summary>
    /// get layout singleton instance
    /// </summary>
    public static LayoutManager Instance
    {
      get { return _instance; }
    }

		//findout the right Layout
		/// <summary>
		/// get print layout
		/// </summary>
		/// <param name="fileName">print layout name</param>
    /// <returns>Print layout</returns>
		public Layout this[string fileName]
		{
			// Unknown names return null. The first access replaces the placeholder with the parsed
			// Layout, so the cost of parsing falls on the first caller. Keys are lower-case, so
			// callers must pass a lower-case name.
			get
			{
				if (!layoutList.ContainsKey(fileName))
          return null;

        Layout layout = layoutList[fileName];
        if (!layout.IsLoaded)
        {
          // Returns null if FilePath is empty; that null is then stored and returned.
          layout = parseLayout(layout.FilePath);
          layoutList[fileName] = layout;
        }
        return layout;
			}
		}

    /// <summary>
    /// Reads the Name attribute of the first Layout element. If none is found, GetAttribute on the
    /// reader returns null.
    /// </summary>
    private string getLayoutName(string fileName)
    {
      using (Xml xml = new Xml())
      {
        using (XmlReader reader = xml.CreateFileReader(fileName))
        {
          reader.MoveToContent();
          if (reader.LocalName != "Layout")
          {
            reader.ReadToFollowing("Layout");
          }
          string packageName = reader.GetAttribute("Name");
          reader.Close();
          return packageName;
        }
      }
    }


    private Layout parseLayout(string fileName)
    {
      if (!string.IsNullOrEmpty(fileName))
      {
        return parse.Parse(fileName);
      }
      return null;
    }

    /// <summary>
    /// Takes only the text after the last backslash or slash (Mono joins the folder and file names
    /// with a slash), e.g. "c:\\a\\b.xml" gives "b.xml".
    /// </summary>
    private string getFileName(string name)
    {
      int index = name.LastIndexOfAny(new[] { '\\', '/' });
      if (index > -1)
      {
        return name.Substring(index + 1, name.Length - index - 1);
      }
      else
      {
        return name;
      }
    }

    /// <summary>
    /// Get print layout file path. this method search custom print layout folder first. if the file exist then return the custom print layout file path. or else return the factory print layout 
    /// </summary>
    /// <param name="name">print layout name</param>
    /// <returns>print layout file name</returns>
    private string getFullPath(string name)
    {
      // The custom folder takes precedence, so an edited copy overrides the factory file of the
      // same name.
      string customPath = Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + "\\" + name;
      string factoryPath = Path.EnvironmentInfo.Instance.PrintLayoutFolder + "\\" + name;
      return File.Exists(customPath) ? customPath : factoryPath;
    }

    /// <summary>
    /// load all print layout object. basically parsing and load all print layout data.
    /// </summary>
    public void LoadPrintLayouts()
    {
      // Nothing is cleared or loaded when the factory folder is missing, so an earlier list stays
      // in place.
      if (Directory.Exists((Path.EnvironmentInfo.Instance.PrintLayoutFolder + "\\")))
      {
        layoutList.Clear();
        // copy all factory print layout file to custom folder;
        string[] factoryLayout = Directory.GetFiles(Path.EnvironmentInfo.Instance.PrintLayoutFolder, "*.xml");
        // Copies only factory files that have no custom copy yet, so existing customisations are
        // never overwritten.
        foreach (string file in factoryLayout)
        {
          string fileName = getFileName(file);
          if (!File.Exists(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + @"\" + fileName))
          {
            //copy all factory print layout file to custom 
            File.Copy(file, Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + @"\" + fileName);
          }
        }

        // summarize custom print layout to use. print layout folder + custom print layout folder
        string[] layouts = Directory.GetFiles(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder, "*.xml");
        for (int i = 0; i < layouts.Length; i++)
        {
          // Lower-cased so that the keys match IsValid, which also lower-cases.
          string layoutFileName = getFileName(layouts[i].ToString().ToLower());
          // The path keeps the file's own case, which a case-sensitive file system needs.
          string path = getFullPath(getFileName(layouts[i]));
          string packageName = getLayoutName(path);
          // A layout is recorded only when the store has not checked this name and path; the list
          // is saved once after the loop.
          if (!LayoutInfoStore.Instance.CheckedLayout(layoutFileName, path))
          {
            LayoutInfoStore.Instance.AddCheckedLayout(packageName, layoutFileName, File.GetCreationTime(path).ToString());
          }
          storeLayout(packageName, layoutFileName, path);
        }
        LayoutInfoStore.Instance.StoreList();
      }
    }


    /// <summary>
    /// add new print layout object after download new print layout 
    /// </summary>
    /// <param name="name">print layout file name</param>
    /// <returns>true : success, else false</returns>
		public bool LoadNewLayout(string name)
		{
      // Case-sensitive: a name ending in ".XML" is rejected even though it is lower-cased later.
      if (!name.EndsWith(".xml"))
        return false;

			if (!File.Exists(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + @"\" + name) && !File.Exists(Path.EnvironmentInfo.Instance.PrintLayoutFolder + @"\" + name))
        return false;

      string layoutFileName = getFileName(name.ToLower());
      string path = getFullPath(getFileName(name));
      string packageName = getLayoutName(path);
      if (!LayoutInfoStore.Instance.CheckedLayout(layoutFileName, path))
      {
        LayoutInfoStore.Instance.AddCheckedLayout(packageName, layoutFileName, File.GetCreationTime(path).ToString());
      }

      // An already registered name is kept unchanged, so a newly downloaded file with the same
      // name is not reparsed in this session.
      storeLayout(packageName, layoutFileName, path);
      LayoutInfoStore.Instance.StoreList();

      return true;
		}


    private void storeLayout(string layoutName, string fileName, string filePath)
    {
      // The first registration wins; duplicates are ignored rather than replacing the entry.
      if (!layoutList.ContainsKey(fileName))
      {
        Layout layout = new Layout();
        layout.Name = layoutName;
        layout.FilePath = filePath;
        layout.IsLoaded = false;
        layoutList.Add(fileName, layout);
      }
    }

		public bool IsValid(string Name)
		{
      // Lower-cases the name to match the stored keys. Throws if Name is null.
      return layoutList.ContainsKey(Name.ToLower());
		}
	}
}
