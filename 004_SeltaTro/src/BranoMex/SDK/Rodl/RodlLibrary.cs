/*
 * Holds a whole RODL library: eight entity collections, a namespace and a file name, loaded from
 * and saved to XML. Loading reads the root's section nodes in a fixed order. Each Use entry finds
 * its file and loads it back through this library into the same collections, passing itself along.
 * A set of full paths being loaded keeps recursion from re-entering a file. Saving writes the same
 * sections with Uses last, and can drop Use entries when flattening. Type checks and validation
 * compare names without regard to case.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using BranoMex.SDK.Rodl.Base;

namespace BranoMex.SDK.Rodl {

  public class RodlLibrary : RodlEntity {
    /// <summary>
    /// Written as the root's "Version" attribute on every save.
    /// </summary>
    const string CONST_RODL_VERSION = "3.2";
    string fFilename;
    string fNamespace;
    EntityCollection fStructs;
    EntityCollection fArrays;
    EntityCollection fEnums;
    EntityCollection fExceptions;
    EntityCollection fGroups;
    EntityCollection fUses;
    EntityCollection fServices;
    EntityCollection fEventSinks;
    /// <summary>
    /// Holds full paths of used files whose load is in progress, compared ordinally. Each path is
    /// removed when its load ends. So the set blocks only a file reached again inside its own load;
    /// a file used from two separate places is loaded once per use.
    /// </summary>
    HashSet<string> fLoadingFiles = new HashSet<string>(StringComparer.Ordinal);

    public RodlLibrary() 
      : base() {

      this.Init();
    }

    public RodlLibrary(string aFilename)
      : base() {

      this.Init();
      this.LoadFromFile(aFilename);
    }

    public RodlLibrary(Stream aStream)
      : base() {

      this.Init();
      this.LoadFromStream(aStream);
    }

    /// <summary>
    /// Each collection gets this library as owner, the XML node name of its items and the type it
    /// creates. Every constructor calls this before loading.
    /// </summary>
    private void Init() {

      fStructs = new EntityCollection(this, "Struct", typeof(RodlStruct));
      fArrays = new EntityCollection(this, "Array", typeof(RodlArray));
      fEnums = new EntityCollection(this, "Enum", typeof(RodlEnum));
      fExceptions = new EntityCollection(this, "Exception", typeof(RodlException));
      fGroups = new EntityCollection(this, "Group", typeof(RodlGroup));
      fUses = new EntityCollection(this, "Use", typeof(RodlUse));
      fServices = new EntityCollection(this, "Service", typeof(RodlService));
      fEventSinks = new EntityCollection(this, "EventSink", typeof(RodlEventSink));
    }

    public void LoadFromFile(string aFilename) {

      // Set before parsing, so that Use entries can combine relative names with this file's
      // directory while loading.
      fFilename = aFilename;

      XmlDocument doc = new XmlDocument();
      // With no resolver, external DTDs and entities referenced by the XML are not fetched.
      doc.XmlResolver = null;
      doc.Load(aFilename);
      this.LoadFromNode(doc.DocumentElement);
    }

    public void LoadFromStream(Stream aXmlStream) {

      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.Load(aXmlStream);
      this.LoadFromNode(doc.DocumentElement);
    }

    public void LoadFromString(string aXml) {

      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.LoadXml(aXml);
      this.LoadFromNode(doc.DocumentElement);
    }

    protected internal override void LoadFromNode(XmlNode aNode) {
      LoadFromNode(aNode, null);
    }

    /// <summary>
    /// A null aUse marks the root document, whose name and namespace belong to this library. For a
    /// used file, only its namespace is copied onto the Use entry, and every section below is
    /// loaded with that Use passed along.
    /// </summary>
    protected internal void LoadFromNode(XmlNode aNode, RodlUse aUse) {

      if (aUse == null) {
        // This code should be executed only for the master node
        base.LoadFromNode(aNode);
        if (aNode.Attributes["Namespace"] != null)
          this.fNamespace = aNode.Attributes["Namespace"].Value;
      }
      else {
        // Retrieve the rodlUse.Namespace, if any. 
        if (aNode.Attributes["Namespace"] != null)
          aUse.Namespace = aNode.Attributes["Namespace"].Value;
      }

      // A missing section node makes the indexer return null, which is handed to the collection as
      // is.
      fStructs.LoadFromNode(aNode["Structs"], aUse);
      fArrays.LoadFromNode(aNode["Arrays"], aUse);
      fEnums.LoadFromNode(aNode["Enums"], aUse);
      fExceptions.LoadFromNode(aNode["Exceptions"], aUse);
      fGroups.LoadFromNode(aNode["Groups"], aUse);
      // Includes are loaded after the type sections, and each one loads its file recursively into
      // the same collections. A file that includes itself, directly or in a cycle, is stopped where
      // each included file is loaded.
      fUses.LoadFromNode(aNode["Uses"], aUse);
      fServices.LoadFromNode(aNode["Services"], aUse);
      fEventSinks.LoadFromNode(aNode["EventSinks"], aUse);
    }
        
        
        
        
    /// <summary>
    /// The full path is the key, so different relative spellings of one file match. When Add
    /// returns false the file is already loading further up this chain, and nothing is loaded. The
    /// finally block frees the path even when parsing throws.
    /// </summary>
    protected internal void LoadUsedFibraryFromFile(string aFilename, RodlUse aUse)
    {
        string fullName = Path.GetFullPath(aFilename);
        if (!fLoadingFiles.Add(fullName))
            return;
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(aFilename);
            this.LoadFromNode(doc.DocumentElement, aUse);
        }
        finally
        {
            fLoadingFiles.Remove(fullName);
        }
    }

    public void SaveToFile(string aFilename, bool aFlattenUsedRODLs) {

      XmlDocument doc = new XmlDocument();
      this.SaveToXml(doc, aFlattenUsedRODLs);
      doc.Save(aFilename);
    }

    public void SaveToStream(Stream aXmlStream, bool aFlattenUsedRODLs) {

      XmlDocument doc = new XmlDocument();
      this.SaveToXml(doc, aFlattenUsedRODLs);
      doc.Save(aXmlStream);
    }

    /// <summary>
    /// Accepts an empty document or one that already has a root. A missing root becomes a new
    /// "Library" element. An XML 1.0 declaration is added before the root unless the first node
    /// already is one.
    /// </summary>
    public void SaveToXml(XmlDocument aDocument, bool aFlattenUsedRODLs) {

      XmlElement root = aDocument.DocumentElement;

      if (root == null) {
        root = aDocument.CreateElement("Library");
        aDocument.AppendChild(root);
      }
      if (!(aDocument.ChildNodes[0] is XmlDeclaration)) {
        XmlDeclaration dec = aDocument.CreateXmlDeclaration("1.0", null, null);
        aDocument.InsertBefore(dec, root);
      }

      this.SaveToNode(aDocument.DocumentElement, aFlattenUsedRODLs);
    }

    /// <summary>
    /// Sections are written in a fixed order with Uses last, and each section element is reused if
    /// present or created. When flattening, each Use removes the element it was given.
    /// </summary>
    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {

      base.SaveToNode(aNode, aFlattenUsedRODLs);
      (aNode as XmlElement).SetAttribute("Version", CONST_RODL_VERSION);
      if (fNamespace != null && fNamespace.Length > 0) {
        (aNode as XmlElement).SetAttribute("Namespace", fNamespace);
      }
      fStructs.SaveToNode(GetOrAddElement(aNode, "Structs"), aFlattenUsedRODLs);
      fArrays.SaveToNode(GetOrAddElement(aNode, "Arrays"), aFlattenUsedRODLs);
      fEnums.SaveToNode(GetOrAddElement(aNode, "Enums"), aFlattenUsedRODLs);
      fExceptions.SaveToNode(GetOrAddElement(aNode, "Exceptions"), aFlattenUsedRODLs);
      fGroups.SaveToNode(GetOrAddElement(aNode, "Groups"), aFlattenUsedRODLs);
      fServices.SaveToNode(GetOrAddElement(aNode, "Services"), aFlattenUsedRODLs);
      fEventSinks.SaveToNode(GetOrAddElement(aNode, "EventSinks"), aFlattenUsedRODLs);
      XmlElement uses = GetOrAddElement(aNode, "Uses");
      fUses.SaveToNode(uses, aFlattenUsedRODLs);
    }

    public string Filename {
      get { return fFilename; }
      set { fFilename = value; }
    }

    public string Namespace {
      get { return fNamespace; }
      set { fNamespace = value; }
    }

    public EntityCollection Structs {
      get { return fStructs; }
    }

    public EntityCollection Arrays {
      get { return fArrays; }
    }

    public EntityCollection Enums {
      get { return fEnums; }
    }

    public EntityCollection Exceptions {
      get { return fExceptions; }
    }

    public EntityCollection Groups {
      get { return fGroups; }
    }

    public EntityCollection Uses {
      get { return fUses; }
    }

    public EntityCollection Services {
      get { return fServices; }
    }

    public EntityCollection EventSinks {
      get { return fEventSinks; }
    }

    /// <summary>
    /// The collections are searched in a fixed order and the first hit wins. So a struct and a
    /// service sharing a name resolve to the struct.
    /// </summary>
    public RodlEntity FindEntity(string aName) {

      RodlEntity entity = fStructs.FindEntity(aName);
      if (entity == null) entity = fArrays.FindEntity(aName);
      if (entity == null) entity = fEnums.FindEntity(aName);
      if (entity == null) entity = fExceptions.FindEntity(aName);
      if (entity == null) entity = fGroups.FindEntity(aName);
      if (entity == null) entity = fUses.FindEntity(aName);
      if (entity == null) entity = fServices.FindEntity(aName);
      if (entity == null) entity = fEventSinks.FindEntity(aName);
      return entity;
    }

    /// <summary>
    /// Only arrays, structs and enums count as custom types, matched ignoring case. A type named
    /// after an exception, group or service fails IsValidType.
    /// </summary>
    public bool IsValidCustomType(string aTypeName) {

      int cnt = Arrays.Count;
      for (int i = 0; i < cnt; i++) if (string.Compare(aTypeName, (Arrays[i] as RodlEntity).Name, StringComparison.OrdinalIgnoreCase) == 0) return true;

      cnt = Structs.Count;
      for (int i = 0; i < cnt; i++) if (string.Compare(aTypeName, (Structs[i] as RodlEntity).Name, StringComparison.OrdinalIgnoreCase) == 0) return true;

      cnt = Enums.Count;
      for (int i = 0; i < cnt; i++) if (string.Compare(aTypeName, (Enums[i] as RodlEntity).Name, StringComparison.OrdinalIgnoreCase) == 0) return true;

      return false;
    }

    public static bool IsValidSimpleType(string aTypeName) {

      foreach (string s in TypeManager.StandardTypes)
        if (string.Compare(aTypeName, s, StringComparison.OrdinalIgnoreCase) == 0)
          return true;
      return false;
    }

    public bool IsValidType(string aTypeName) {
      return IsValidSimpleType(aTypeName) || IsValidCustomType(aTypeName);
    }

    #region Validation

    /// <summary>
    /// Names are collected in lower case across all eight collections in this order, so a clash is
    /// reported on the later entity. A struct "Order" and an enum "ORDER" give NameNotUnique on the
    /// enum.
    /// </summary>
    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);

      IList<string> nameList = new List<string>(128);
      ValidateCollection(this.fStructs, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fArrays, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fEnums, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fExceptions, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fGroups, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fUses, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fServices, nameList, aErrorList, aSkipWarnings);
      ValidateCollection(this.fEventSinks, nameList, aErrorList, aSkipWarnings);
    }

    private static void ValidateCollection(EntityCollection aCollection, IList<string> aNameList, IList<ValidationError> aErrorList, bool aSkipWarnings) {

      // Each entity validates itself before its name is checked. A duplicate name is not added
      // again, so three entities sharing one name give two errors.
      foreach (object obj in aCollection) {
        RodlEntity re = obj as RodlEntity;
        re.Validate(aErrorList, aSkipWarnings);
        if (aNameList.Contains(re.Name.ToLower())) 
          aErrorList.Add(new ValidationError(ValidationErrorType.NameNotUnique, re));
        else 
          aNameList.Add(re.Name.ToLower());
      }
    }

    #endregion
  }

  public class RodlGroup : RodlEntity {
  }

  /// <summary>
  /// Entry naming another RODL file, whose entities are loaded into the owning library as this
  /// entry loads.
  /// </summary>
  public class RodlUse : RodlEntity {

    private string fFileName = null;
    private string fAbsoluteRodl = null;
    private bool fGenerateCode = false;
    private string fNamespace = null;
    /// <summary>
    /// Becomes true only when a file was found and loaded through the owning library.
    /// </summary>
    private bool fLoaded = false;

    public string FileName {
      get {
        return fFileName;
      }
      set {
        if (fFileName != value) {
          fFileName = value;
          OnPropertyChanged("FileName");
        }
        }
            }

    public string AbsoluteRodl
    {
        get
        {
            return fAbsoluteRodl;
        }
        set
        {
            if (fAbsoluteRodl != value)
            {
                fAbsoluteRodl = value;
                OnPropertyChanged("AbsoluteRodl");
            }
        }
    }

    public bool GenerateCode
    {
        get
        {
            return fGenerateCode;
        }
        set
        {
            if (fGenerateCode != value)
            {
                fGenerateCode = value;
                OnPropertyChanged("GenerateCode");
            }
        }
    }

    public string Namespace {
      get { return fNamespace; }
      set {
        if (fNamespace != value) {
          fNamespace = value;
          OnPropertyChanged("Namespace");
        }
      }
    }

    public bool Loaded {
      get { return fLoaded; }
    }

    /// <summary>
    /// A relative name that is missing, or a file that is found, dereferences OwnerLibrary without
    /// a check, so the entry must belong to a library first.
    /// </summary>
    protected internal override void LoadFromNode(XmlNode aNode) {
      base.LoadFromNode(aNode);
      if (aNode.Attributes["Rodl"] != null)
        fFileName = aNode.Attributes["Rodl"].Value;
      if (aNode.Attributes["AbsoluteRodl"] != null)
        fAbsoluteRodl = aNode.Attributes["AbsoluteRodl"].Value;
      // Only "1" gives true; any other value gives false.
      if (aNode.Attributes["GenerateCode"] != null)
        fGenerateCode = (aNode.Attributes["GenerateCode"].Value == "1");
      // Example: FileName "types.rodl" with the library at "dir/main.rodl" is tried as
      // "types.rodl" against the current directory, then as "dir/types.rodl". File.Exists returns
      // false for null, so an absent name falls through.
      string fn = this.FileName;
      if (!File.Exists(fn)) {
        // Rodl references are relative to their parent!
        if (!Path.IsPathRooted(this.FileName))
        {
            // Filename is set only by LoadFromFile, so a library loaded from a stream or string
            // leaves the name as given. Nested used files also combine with the top file's
            // directory.
            if (OwnerLibrary.Filename != null)
                fn = Path.Combine(Path.GetDirectoryName(OwnerLibrary.Filename), this.FileName);
        }
      } 
      if(!File.Exists(fn))
        fn = this.AbsoluteRodl; //if the rodl could not be loaded from the (relative) filename, we attempt to load it from its absolute filename

      // When no candidate exists, nothing is loaded, no error is raised here and Loaded stays
      // false.
      if (File.Exists(fn)) {
              OwnerLibrary.LoadUsedFibraryFromFile(fn, this);
              fLoaded = true;
          }
    }

    /// <summary>
    /// Without flattening, the entry is written with its UID, "Rodl" and "AbsoluteRodl" attributes.
    /// With flattening, its element is removed, so the saved library keeps no reference to the used
    /// file.
    /// </summary>
    protected internal override void SaveToNode(XmlNode aNode, bool aFlattenUsedRODLs) {

      if (!aFlattenUsedRODLs) {
        base.SaveToNode(aNode, aFlattenUsedRODLs);
        (aNode as XmlElement).SetAttribute("UID", EntityID.ToString("B"));
        (aNode as XmlElement).SetAttribute("Rodl", FileName);
		(aNode as XmlElement).SetAttribute("AbsoluteRodl", AbsoluteRodl);
      }
      else {
        aNode.ParentNode.RemoveChild(aNode);
      }
    }

    /// <summary>
    /// Checks FileName as given, against the current directory, and AbsoluteRodl. Any exception
    /// during the check is reported as a missing file.
    /// </summary>
    public override void Validate(IList<ValidationError> aErrorList, bool aSkipWarnings) {

      base.Validate(aErrorList, aSkipWarnings);
      try
      {
          if (!File.Exists(FileName) && !File.Exists(AbsoluteRodl))
              aErrorList.Add(new ValidationError(ValidationErrorType.RodlUsedFileDoesNotExist, this));
      }
      catch
      {
        aErrorList.Add(new ValidationError(ValidationErrorType.RodlUsedFileDoesNotExist, this));
      }
    }
  }
}
