using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using ManagedFramework.Utility;


namespace ManagedFramework.Device.Printer
{
  /// <summary>
  /// Classe utilizzata per salvare le informazioni delle stampe 
  /// </summary>
  class LayoutInfoStore
  {
    #region Inner Structurs

    /// <summary>
    /// Informazioni del layout
    /// </summary>
    private struct LayoutInfo {
      /// <summary>
      /// Nome del file
      /// </summary>
      public String FileName;
      /// <summary>
      /// Modello della stampante
      /// </summary>
      public String PrinterModel;
      /// <summary>
      /// Nome del layout
      /// </summary>
      public String LayoutName;
      /// <summary>
      /// Data di modifica del file
      /// </summary>
      public String Creation;
    }
     
    #endregion

    #region Static attributes

    /// <summary>
    /// Instanza statica
    /// </summary>
    private static readonly LayoutInfoStore instance = new LayoutInfoStore();

    #endregion

    #region Attributes

    /// <summary>
    /// Ogetto dove vengono memorizzati i layout.
    /// </summary>
    private Dictionary<String, LayoutInfo> pTestedLayout;

    /// <summary>
    /// Flag che verifica la modifica della lista
    /// </summary>
    private Boolean pChangedList;
    #endregion

    #region Properties

    #region Static properties

    /// <summary>
    /// Restituisce l'istanza dell'oggetto
    /// </summary>
    public static LayoutInfoStore Instance
    {
      get { return instance; }
    } 

    #endregion

    #endregion

    #region Constant

    /// <summary>
    /// Percorso del file xml
    /// </summary>
    private readonly string XML_PATH = Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder + @"\StoreXmlLayouts.xml";
    #endregion

    #region Constructors

    /// <summary>
    /// Carica i layout già controllati dal file xml
    /// </summary>
    private LayoutInfoStore()
    {
      //Setta il flag a false
      pChangedList = false;
      // A missing file just starts an empty list; the file is only read here, once, when the
      // instance is created.
      pTestedLayout = new Dictionary<string, LayoutInfo>();
      if (!File.Exists(XML_PATH))
        return;

      Xml xml = new Xml();
      XmlReader xmlFile = xml.CreateFileReader(XML_PATH);
      xmlFile.MoveToContent();

      while (!xmlFile.EOF)
      {
        if (xmlFile.Name == "Layout" && xmlFile.NodeType != XmlNodeType.EndElement)
        {
          //Prendo i dati dal file 
          String filename = xmlFile.GetAttribute("FileName");
          // When the file holds duplicate file names, the first entry is kept.
          if (!pTestedLayout.ContainsKey(filename))
          {
            LayoutInfo info = new LayoutInfo();
            info.FileName = filename;
            info.PrinterModel = xmlFile.GetAttribute("PrinterModel");
            info.LayoutName = xmlFile.GetAttribute("LayoutName");
            info.Creation = xmlFile.GetAttribute("Creation");
            pTestedLayout.Add(filename, info);
          }
        }
        xmlFile.Read();
      }
      xmlFile.Close();
      xml.Close();
    }
    #endregion

    #region Methods

    #region Public methods
    /// <summary>
    /// Scrivo nel file i layout controllati
    /// </summary>
    public void StoreList()
    {
      // Writes only after AddCheckedLayout has changed the list. The old file is deleted first, so
      // a failure while writing loses the stored list.
      if (!pChangedList)
        return;

      if (File.Exists(XML_PATH))
        File.Delete(XML_PATH);
      
      using (XmlTextWriter w = new XmlTextWriter(XML_PATH, Encoding.UTF8))
      {
        w.Formatting = Formatting.Indented;
        w.WriteStartDocument();
        w.WriteStartElement("PrinterLayoutsInfo");
        foreach (LayoutInfo layout in pTestedLayout.Values)
        {
          w.WriteStartElement("Layout");
          w.WriteAttributeString("FileName", layout.FileName);
          w.WriteAttributeString("PrinterModel", layout.PrinterModel);
          w.WriteAttributeString("LayoutName", layout.LayoutName);
          w.WriteAttributeString("Creation", layout.Creation);
          w.WriteEndElement();
        }
        w.WriteEndDocument();
        w.Close();
      }
    }

    /// <summary>
    /// Controlla che il file sia già stato controllato 
    /// </summary>
    /// <param name="fileName">Nome del file</param>
    /// <param name="filePath">Percorso del file</param>
    /// <returns>True se il layout è già stato controllato</returns>
    public Boolean CheckedLayout(String fileName, String filePath)
    {
      // A layout counts as checked only if its file's creation time, as a local-culture string,
      // equals the stored value. A culture change or a recreated file makes it unchecked.
      if (!pTestedLayout.ContainsKey(fileName))
        return false;
      String creation = File.GetCreationTime(filePath).ToString();
      LayoutInfo info =  pTestedLayout[fileName];
      return creation == info.Creation ? true : false;
    }

    /// <summary>
    /// Aggiunge un layout alla lista di quelli controllati
    /// </summary>
    /// <param name="LayoutName">Nome del layout</param>
    /// <param name="FileName">Nome del file</param>
    /// <param name="Creation">data di modifica</param>
    public void AddCheckedLayout(String LayoutName, String FileName, String Creation) {
      // The printer model is always stored empty; an existing entry for the same file name is
      // overwritten.
      LayoutInfo layoutInfo;
      layoutInfo.LayoutName = LayoutName;
      layoutInfo.PrinterModel = String.Empty;
      layoutInfo.FileName = FileName;
      layoutInfo.Creation = Creation;
      if (!pTestedLayout.ContainsKey(FileName))
        pTestedLayout.Add(FileName, layoutInfo);
      else  
        pTestedLayout[FileName] = layoutInfo;
      
      pChangedList = true;
    }
     
    #endregion

    #endregion
  }
}
