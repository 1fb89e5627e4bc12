/*
 * Turns an XML UI description into live objects, extending XmlTextReader so element classes can
 * pull their own data through it. The static Load overloads wrap a file or stream in a reader and
 * call DecodeContent. DecodeContent finds the root element, computes DPI scale factors from its
 * DPI attribute, reads an ImageData block into a UIResources set, and builds every other child
 * with CreateObject and ReadXml. While objects read themselves they call back into ReadProperties,
 * SetPropertyValue, SetProperty and ReadCollection, which map attributes and child elements to
 * properties through TypeDescriptor and reflection. Named objects are shared through the stack
 * dictionary, and image properties registered with RegisterImageLoad are filled when an image with
 * that name is read from ImageData after the registration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace Renvaren.UIElements
{
  /// <summary>
  /// Represents the decoder for Xml data.
  /// </summary>
  /// <seealso cref="IUISerializable"/>
  /// <seealso cref="UIResources"/>
  public class UIReader : XmlTextReader
  {
    #region ImageProperties
    /// <summary>
    /// One pending image assignment. ReadImageData compares imageName with each Image element's
    /// Name attribute and, on a match, sets propertyName on parent.
    /// </summary>
    private class ImageProperties
    {
      public object parent;
      public string propertyName;
      public string imageName;

      public ImageProperties(object p, string pName, string iName)
      {
        parent = p;
        propertyName = pName;
        imageName = iName;
      }
    }
    #endregion


    /// <summary>
    /// Supplies the back convertors and string-to-object conversion. DecodeContent recreates it on
    /// every decode, so readers built without it still get one before any property is read.
    /// </summary>
    internal UIReaderHelper m_helper;
    /// <summary>
    /// Named objects shared between elements. It is created lazily and its contents are disposed
    /// together with the reader.
    /// </summary>
    private XmlObjects m_stack;
    /// <summary>
    /// Set by DecodeContent when the design DPI is not 96. CreateObject then scales each new
    /// UIElement by scaleFactor.
    /// </summary>
    private bool bNeedScale = false;
    /// <summary>
    /// Design DPI divided by 96 on each axis; for example, a DPI attribute of 120 gives 1.25.
    /// </summary>
    SizeF scaleFactor = SizeF.Empty;
    internal string m_folder;
    /// <summary>
    /// When true, DecodeContent resets the current theme's scale flags before rescaling a control
    /// that was designed at another DPI.
    /// </summary>
    internal bool m_bScaleBorders = true;

    #region public properties

    /// <summary>
    /// Only this constructor creates the helper up front; the other constructors rely on
    /// DecodeContent to create it.
    /// </summary>
    public UIReader(Stream input)
      : base(input)
    {

      m_helper = new UIReaderHelper(this);
    }
    public UIReader(string url)
      : base(url)
    {
    }
    public UIReader(TextReader input)
      : base(input)
    {

    }
    protected UIReader(XmlNameTable nt)
      : base(nt)
    {
    }
    public UIReader(Stream input, XmlNameTable nt)
      : base(input, nt)
    {
    }
    public UIReader(string url, Stream input)
      : base(url, input)
    {

    }
    public UIReader(string url, TextReader input)
      : base(url, input)
    {

    }
    public UIReader(string url, XmlNameTable nt)
      : base(url, nt)
    {
    }
    public UIReader(TextReader input, XmlNameTable nt)
      : base(input, nt)
    {
    }
    public UIReader(Stream xmlFragment, XmlNodeType fragType, XmlParserContext context)
      : base(xmlFragment, fragType, context)
    {
    }
    public UIReader(string url, Stream input, XmlNameTable nt)
      : base(url, input, nt)
    {
    }
    public UIReader(string url, TextReader input, XmlNameTable nt)
      : base(url, input, nt)
    {
    }
    public UIReader(string xmlFragment, XmlNodeType fragType, XmlParserContext context)
      : base(xmlFragment, fragType, context)
    {
    }

    #endregion public properties
    /// <summary>
    /// The base reader is released first. ClearAndDispose then disposes the stacked objects, and
    /// nulling the field makes any later access start a new empty stack.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      if (m_stack != null)
      {
        m_stack.ClearAndDispose();
        m_stack = null;
      }
    }
    #region helper functions
    /// <summary>
    /// Creates a self sustained <see cref="Control"/> instance from an <see cref="System.IO.Stream"/> for Xml data.
    /// </summary>
    /// <param name="form">The parent <see cref="Form"/> instance.</param>
    /// <param name="xmlStream">The <see cref="System.IO.Stream"/> for Xml data.</param>
    /// <param name="images">
    /// When this method returns, contains a <see cref="UIResources"/> instance that was in the data from the load.
    /// If we do not contain any images, the old value is preserved.
    /// </param>
    public static Renvaren.UIElements.Controls.UIElementControl Load(Form form, Stream xmlStream, out UIResources images)
    {
      // The form's layout is suspended and AutoScroll is turned off before decoding. If the root
      // object is not a UIElementControl, null is returned while images still comes from the
      // decode, and is null when there is no ImageData element.
      Renvaren.UIElements.Controls.UIElementControl c = null;
      form.SuspendLayout();
      form.AutoScroll = false;

      object o = Load(xmlStream, out images);
      if (o is Renvaren.UIElements.Controls.UIElementControl)
      {
        c = (Renvaren.UIElements.Controls.UIElementControl)o;
        c.SuspendElementLayout();
        form.Controls.Add(c);
        // Layout is resumed without performing it; the form's own ResumeLayout below finishes the
        // work once the control is in place.
        c.ResumeElementLayout(false);
      }

      form.ResumeLayout(false);
      return c;
    }
    
    static public object Load(String path, out UIResources images)
    {
      images = null;
      using( FileStream fsSource = File.OpenRead(path) )
      {
        // A zero length returns null before any decoding, with images already set to null.
        int nOut = (int)fsSource.Length;

        if( nOut <= 0 )
          return null;

        using( MemoryStream destination = new MemoryStream() )
        {
          // SetLength makes GetBuffer expose exactly nOut bytes for the read. The position stays
          // at 0, so decoding starts at the beginning of the copied data.
          destination.SetLength( nOut );
          fsSource.Read( destination.GetBuffer(), 0, (int)destination.Length );
          fsSource.Close();
          return Load( destination, out images );
        }
      }
    }
    #endregion


    static public object Load(Stream stream, out UIResources images)
    {
      using (UIReader ur = new UIReader(stream))
      {
        // Clearing XmlResolver stops the reader from fetching external resources that the document
        // refers to.
        ur.XmlResolver = null;
        return ur.DecodeContent(out images);
      }
    }

    /// <summary>
    /// Decodes the file/stream.
    /// </summary>
    /// <param name="images">
    /// When this method returns, contains a <see cref="UIResources"/> instance that was in the data from the load.
    /// If we do not contain any images, the method returns <see langword="null"/>.
    /// </param>
    /// <returns>An object from the Xml data.</returns>
    public object DecodeContent(out UIResources images)
    {
      object o = null;
      Size currentDPI = Renvaren.Drawing.GraphicsEx.CurrentDpi;
      // Used as the design DPI when the root element has no DPI attribute, which leaves every
      // scale factor at 1.
      Size designDPI = new Size(96, 96);

      bNeedScale = false;
      // A fresh helper per decode keeps conversions from a previous decode out of this one.
      m_helper = new UIReaderHelper(this);

      System.Drawing.SizeF scaleToFactor = System.Drawing.SizeF.Empty;
      images = null;
      // Moves to the first element with this name. If there is none, nothing is built, null is
      // returned and the reader is still closed below.
      if (this.ReadToDescendant("Renvaren.UIElements"))
      {
        string sDPI = this["DPI"];
        bool asuerDPI = false;
        if (!string.IsNullOrEmpty(sDPI))
          designDPI = (Size)TypeConverterEx.ToSize(sDPI);

        // A DPI attribute that converts to 0,0 skips all scale setup. For example, with a design
        // DPI of 120 and a screen at 144, scaleFactor becomes 1.25, scaleToFactor becomes 1.2, and
        // both flags are true.
        if (designDPI != System.Drawing.Size.Empty)
        {
          scaleFactor.Width = designDPI.Width / 96f;
          scaleFactor.Height = designDPI.Height / 96f;
          // Factor from the design DPI to the screen DPI, applied once to each top-level control
          // after it has read itself.
          scaleToFactor.Width = (float)currentDPI.Width / (float)designDPI.Width;
          scaleToFactor.Height = (float)currentDPI.Height / (float)designDPI.Height;
          bNeedScale = scaleFactor.Width != 1 || scaleFactor.Height != 1;
          asuerDPI = designDPI != currentDPI;
        }

        // Walks the root's direct children up to the root's end tag; each child handler is
        // expected to consume its own subtree.
        if (!this.IsEmptyElement)
          while (this.Read() && this.NodeType != XmlNodeType.EndElement)
            switch (this.NodeType)
            {
              case XmlNodeType.Element:
                switch (this.Name)
                {
                  case "ImageData":
                    ReadImageData(out images);
                    break;
                  default:
                    // The Type attribute names the class. o is replaced by each non-ImageData
                    // child, so the object returned is the last one built.
                    o = CreateObject(this["Type"]);

                    Renvaren.UIElements.Controls.UIElementControl uec = o as Controls.UIElementControl;
                    if (uec != null)
                    {
                      // Layout stays suspended while the control reads and rescales itself, and is
                      // resumed with a layout pass only after both are done.
                      uec.SuspendElementLayout();
                      uec.ReadXml(this);
                      if (asuerDPI)
                      {
                        if(m_bScaleBorders) Renvaren.UIElements.Themes.UIThemeManager.CurrentTheme.ResetScaleFlags();
                        uec.Scale(scaleToFactor);
                      }
                      else if(currentDPI.Width != 96 || currentDPI.Height != 96)
                        uec.IsScaled = true;

                      uec.ResumeElementLayout(true);
                    }
                    else
                    {
                      // Objects that are not controls read themselves if they are IUISerializable;
                      // any other object is returned without reading.
                      IUISerializable iu = o as IUISerializable;
                      if (iu != null)
                        iu.ReadXml(this);
                    }
                    break;
                }
                break;
            }
      }
      
      // When called through Load(Stream), the using block there disposes the reader after this
      // close.
      this.Close();

      return o;
    }

    #region public functions

    /// <summary>
    /// Creates the stack on first access, so callers never get null.
    /// </summary>
    internal XmlObjects StockObjects
    {
      get
      {
        if (m_stack == null)
          m_stack = new XmlObjects();
        return m_stack;
      }
    }

    internal void AddObjectToStack(string nameText, object obj)
    {
      if (m_stack == null)
        m_stack = new XmlObjects();
      // The indexer assignment means a duplicate name replaces the earlier object.
      m_stack[nameText] = obj;
    }

    /// <summary>
    /// Returns null both for an unknown name and for a name stored with a null value.
    /// </summary>
    internal object GetStackObject(string name)
    {
      if (m_stack == null) m_stack = new XmlObjects();
      object obj;
      if (!m_stack.TryGetValue(name, out obj))
        return null;

      return obj;
    }

    /// <summary>
    /// A missing or empty attribute gives 0; non-numeric text makes Convert.ToInt32 throw.
    /// </summary>
    internal int AttributeToInt(string name)
    {
      name = this[name];
      if (string.IsNullOrEmpty(name)) return 0;
      return Convert.ToInt32(name);
    }

    /// <summary>
    /// Matching ignores case, and Enum.Parse throws on a name it does not know; a missing or empty
    /// attribute returns defaultVal.
    /// </summary>
    internal object AttributeToEnum(Type enumType, string name, object defaultVal)
    {
      name = this[name];
      if (string.IsNullOrEmpty(name))
        return defaultVal;
      return Enum.Parse(enumType, name, true);
    }

    #endregion

    #region image functions

    /// <summary>
    /// Pending image assignments from RegisterImageLoad, checked against every Image element that
    /// ReadImageData reads.
    /// </summary>
    List<ImageProperties> m_imgList;
    /// <summary>
    /// Image list components keyed by name. It is shared by GetImageList, ImageListFromString and
    /// ImageData's ImageList elements, so a list that a property referenced earlier is the same
    /// instance that later receives the images.
    /// </summary>
    Hashtable m_htImageLists = new Hashtable();

    /// <summary>
    /// Reads children up to ImageData's end tag. Image elements go into the resource set and onto
    /// any registered property with the same Name. ImageList elements fill the list already stored
    /// under that Name, or a new ImageListEx.
    /// </summary>
    private void ReadImageData(out UIResources images)
    {
      images = new UIResources();
      while (this.Read() && this.NodeType != XmlNodeType.EndElement)
      {
        switch (this.NodeType)
        {
          case XmlNodeType.Element:
            string name = this["Name"];
            switch (this.Name)
            {
              case "Image":
                Image img = ReadImageData();
                if (img != null)
                {
                  images.Add(img);
                  if (m_imgList != null)
                    foreach (ImageProperties im in m_imgList)
                      if (name == im.imageName)
                      {
                        // Registrations are not removed, so every image with a matching name sets
                        // the property; the value is set only when the property type is exactly
                        // Image.
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(im.parent)[im.propertyName];
                        if (pd != null && pd.PropertyType == typeof(Image))
                          pd.SetValue(im.parent, img);
                      }
                }

                break;
              case "ImageList":
                Component imglist = null;
                if (m_htImageLists.Contains(name))
                  imglist = m_htImageLists[name] as Component;
                // A list created by ImageListFromString is a plain ImageList. It skips ImageSize
                // and Begin/EndInit and takes its images through ImageList.Images.
                if (imglist == null)
                  imglist = new Renvaren.Controls.ImageListEx();
                if (imglist is Renvaren.Controls.ImageListEx)
                {
                  // The ImageSize attribute is converted to a Size; when it is absent, 16x16 is
                  // used.
                  string size = this["ImageSize"];
                  if (size != null)
                    (imglist as Renvaren.Controls.ImageListEx).ImageSize = (Size)TypeConverterEx.ToSize(size);
                  else
                    (imglist as Renvaren.Controls.ImageListEx).ImageSize = new Size(16, 16);
                  ((System.ComponentModel.ISupportInitialize)imglist).BeginInit();
                }
                images.Add(imglist);
                // Reads up to the ImageList's end tag. Only Image elements add images; other
                // element names are ignored.
                while (this.Read() && this.NodeType != XmlNodeType.EndElement)
                {
                  if (this.NodeType == XmlNodeType.Element)
                  {
                    switch (this.Name)
                    {
                      case "Image":
                        Image img1 = ReadImageData();
                        if (img1 != null)
                        {
                          if (imglist is Renvaren.Controls.ImageListEx)
                            (imglist as Renvaren.Controls.ImageListEx).Images.Add(img1);
                          else if (imglist is ImageList)
                            (imglist as ImageList).Images.Add(img1);
                        }
                        break;
                    }
                  }
                }
                if (imglist is Renvaren.Controls.ImageListEx)
                  ((System.ComponentModel.ISupportInitialize)imglist).EndInit();
                break;
            }
            break;
        }
      }
    }


    /// <summary>
    /// Collects the element's base64 content in 8000-byte chunks until ReadBase64 returns 0, then
    /// decodes the bytes as a bitmap. Any exception is swallowed, so unreadable data gives null and
    /// the image is skipped by its callers.
    /// </summary>
    private Image ReadImageData()
    {
      Bitmap img = null;
      byte[] bHex = new byte[8000];
      try
      {
        using (MemoryStream oin = new MemoryStream())
        {
          int byteCode;
          while ((byteCode = this.ReadBase64(bHex, 0, 8000)) > 0)
            oin.Write(bHex, 0, byteCode);

          // Rewinds so the decoder reads the collected bytes from the start.
          oin.Position = 0;
          img = Renvaren.Drawing.BitmapEx.FromStream(oin);
        }
      }
      catch { }
      bHex = null;
      return img;
    }

    /// <summary>
    /// Back convertor for image sources in other resources.
    ///  It registeres the property to "listen" for an image load and sets the value when image is read.
    /// </summary>
    /// <param name="parent">The object the property is for.</param>
    /// <param name="property">The property name for which we are registering image convertor.</param>
    /// <param name="sName">String as set to the property value.</param>
    public void RegisterImageLoad(object parent, string property, string sName)
    {

      // The list is created on first use. A property is filled only if an image with the name
      // sName is read after this call.
      if (m_imgList == null)
        m_imgList = new List<UIReader.ImageProperties>();
      m_imgList.Add(new ImageProperties(parent, property, sName));
    }


    /// <summary>
    /// Gets an image list from an array of component.
    ///  First trys to get the image list from the array, and if its not found it create a new image list.
    /// </summary>
    /// <param name="sName">The name of the image list.</param>
    /// <returns>An <see cref="ImageList"/> from the array.</returns>
    public Component GetImageList(string sName, string type)
    {
      // An empty name gives null. A cached list is returned whatever type is asked for. Otherwise
      // a missing type or the exact, case-sensitive short name ImageListEx creates an ImageListEx,
      // and any other type name creates a plain ImageList.
      if (sName == null || sName == "")
        return null;
      if (m_htImageLists.Contains(sName))
        return (Component)m_htImageLists[sName];

      Component imgList = null;
      if (string.IsNullOrEmpty(type) || string.Compare(type, typeof(Renvaren.Controls.ImageListEx).Name) == 0)
      {
        Renvaren.Controls.ImageListEx ile = new Renvaren.Controls.ImageListEx();
        // Matches the 96 DPI base that DecodeContent assumes for design data.
        ile.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        imgList = ile;
      }
      else
        imgList = new ImageList();
      m_htImageLists.Add(sName, imgList);
      return imgList;
    }

    /// <summary>
    /// Gets an image list from an array of component, by string separated with semi colon(;).
    ///  First sred trys to get the image list from the array, and if its not found it create a new image list.
    /// </summary>
    /// <param name="sList">The name of the image list, as semi colon separates string.</param>
    /// <returns>An <see cref="ImageList"/> from a string.</returns>
    public ImageList ImageListFromString(string sList)
    {
      // The whole string is used as a single key; it is not split on semicolons.
      if (sList == null || sList == "")
        return null;

      if (m_htImageLists.Contains(sList))
        return (ImageList)m_htImageLists[sList];

      ImageList imgList = new ImageList();
      m_htImageLists.Add(sList, imgList);
      return imgList;
    }
    /// <summary>
    /// Reads an image list from Xml.
    /// </summary>
    /// <returns>An <see cref="ImageList"/> from a Xml file.</returns>
    private Component ReadImageList()
    {
      // The Source attribute of the current element is read first, with Value as a fallback. Any
      // exception gives null.
      try
      {
        string sName = this["Source"];
        if (sName == null)
          sName = this["Value"];

        return GetImageList(sName, this["Type"]);
      }
      catch
      {
        // Just ignore any attempt to read a non-image list here
      }
      return null;
    }
    #endregion

    /// <summary>
    /// col must be non-empty, because the first character is read. A '#' prefix is parsed as hex; a
    /// six-digit form gets an opaque alpha, so "#FF0000" becomes 0xFFFF0000, which is red. An
    /// eight-digit form keeps its own alpha, and shorter forms end with alpha 0. Other text is
    /// looked up as a stacked Color, then by color name.
    /// </summary>
    internal Color ToColor(string col)
    {
      int iCol;
      Color c;
      if (col[0] == '#')
      {
        // it is web style property definition
        iCol = int.Parse(col.Substring(1), System.Globalization.NumberStyles.HexNumber);
        if (col.Length == 7)
          iCol |= unchecked((int)0xFF000000);
        c = Color.FromArgb(iCol);
      }
      else
      {
        // find it in the object stack
        object oCol = GetStackObject(col);
        if (oCol is Color)
          return (Color)oCol;

        c = ColorHashtable.FromName(col);
      }
      return c;
    }

    /// <summary>
    /// value must be non-empty. A '#' value gives a solid brush. A stacked UIBrush is copied into a
    /// new brush, so the stacked one is never changed by its user. Stacked gradients and colors are
    /// wrapped, and anything else gives null.
    /// </summary>
    internal UIBrush ToUIBrush(string value)
    {
      if (value[0] == '#')
        return new UIBrush(ToColor(value));

      UIBrush brush = null;
      object obj;
      if (m_stack != null)
        if (m_stack.TryGetValue(value, out obj))
        {
          if (obj is UIBrush)
          {
            brush = new UIBrush(0);
            brush.Copy((UIBrush)obj);
          }
          else if (obj is Renvaren.Drawing.GradientColor)
            brush = new UIBrush((Renvaren.Drawing.GradientColor)obj);
          else if (obj is Color)
            brush = new UIBrush((Color)obj);
        }

      return brush;
    }

    /// <summary>
    /// Follows the same rules as ToUIBrush: a '#' value sets only the fore color, a stacked UIText
    /// is copied, a stacked Color is wrapped, and other values give null.
    /// </summary>
    internal UIText ToUIText(string value)
    {
      UIText uitxt = null;
      if (value[0] == '#')
      {
        uitxt = new UIText();
        uitxt.ForeColor = ToColor(value);
      }
      else
      {
        object obj;
        if (m_stack != null && m_stack.TryGetValue(value, out obj))
        {
          if (obj is UIText)
            uitxt = new UIText((UIText)obj);
          else if (obj is Color)
            uitxt = new UIText((Color)obj);
        }
      }
      return uitxt;
    }

    #region Deserializer Implementation

    /// <summary>
    /// Accepts nothing, so with no decoder an attribute that matches no property throws.
    /// </summary>
    private bool DefaultDecodeXmlProperty(string name, string value, object userParam, bool bIsAttribute)
    { 
      return false; 
    }

    internal bool ReadProperties(object obj, DecodeXmlPropertyDelegate decoder, object userParam)
    {
      // Captured before moving onto attributes, because IsEmptyElement reports false once the
      // reader sits on an attribute.
      bool IsEmpty = this.IsEmptyElement;
      int writeCount = 0;

      if (decoder == null)
        decoder = new DecodeXmlPropertyDelegate(DefaultDecodeXmlProperty);

      while (this.MoveToNextAttribute())
      {
        string name = this.Name;
        string value = this.Value;
        // Type only selects the class in CreateObject and is not a property.
        if (name == "Type")
          continue;
        writeCount++;
        // Each attribute is tried as a property first, then offered to the decoder; if both fail,
        // the read stops with an exception.
        if(!SetPropertyValue(obj, name, value))
          if (!decoder(name, value, userParam, true))
            throw new Exception(String.Format("Xml argument \"{0}\" cant be decoder for object {1}", name, obj.GetType().Name));
      }

      if (!IsEmpty)
        while (this.Read())
        {
          if (this.NodeType == XmlNodeType.Element)
          {
            string name = this.Name;
            writeCount++;
            if (name == "Property")
            {
              // Property elements carry their own Name and Type, so they are decoded independently
              // of the decoder.
              ReadAndSetPropertyElement(obj);
            }
            else
              if (!decoder(name, null, userParam, false))
              {
                // The element name is tried as a property first, then the element's Name
                // attribute. When neither matches, nothing is set and no exception is raised.
                PropertyDescriptor pd = TypeDescriptor.GetProperties(obj).Find(name, false);
                if(pd == null)
                  pd = TypeDescriptor.GetProperties(obj).Find(this["Name"], false);

                if (pd != null && !SetProperty(pd, obj))
                  throw new Exception(String.Format("Xml element {0} cant be decoder for object {1}", name, obj.GetType().Name));
              }
          }
          else if (this.NodeType == XmlNodeType.EndElement)
            break;
        }

      // Counts attributes other than Type plus child elements; false means the element carried no
      // data at all.
      return writeCount > 0;
    }

    #region PropertyDescriptor
    /// <summary>
    /// Name, Value, Assembly and Type are gathered from the attributes. Any other attribute with a
    /// registered back convertor ends the scan and returns that convertor's result, taking the name
    /// from the Name attribute if it has not been read yet.
    /// </summary>
    internal object ReadPropertyElement(out string name)
    {
      bool IsEmpty = this.IsEmptyElement;
      string sValue = null;
      string sTypeAss = null;
      string sTypeName = null;
      name = null;

      string attribute;
      StringToObjectDelegate backConvertor;
      while (this.MoveToNextAttribute())
      {
        switch (attribute = this.Name)
        {
          case "Name":
            name = this.Value;
            continue;
          case "Value":
            sValue = this.Value;
            continue;
          case "Assembly":
            sTypeAss = this.Value;
            continue;
          case "Type":
            sTypeName = this.Value;
            continue;
        }
        if (m_helper.m_backConvertors.TryGetValue(this.Name, out backConvertor))
        {
          if (name == null)
            name = this["Name"];
          return backConvertor(this.Value);
        }
      }

      Type t;
      // For example, Type="System.Boolean" with Value="False" returns the boolean false. Without a
      // Value, an instance of the type is built and filled from its child elements.
      if (sTypeName != null)
      {
        // This is a type propery and has a value for the property as an attribute
        if ((t = GetType(sTypeAss, sTypeName)) != null)
        {
          if (sValue != null)
          {
            // This is a generic propery with the value set as attribute
            try
            {
              // Invariant culture is tried first. Then a Color type is parsed with ToColor and
              // other types with the current culture, and the raw string is returned if both fail.
              return Convert.ChangeType(sValue, t, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
              // Is maybe a color = "white"
              try
              {
                if (t.Name == "Color")
                  return ToColor(sValue);
                else
                  return Convert.ChangeType(sValue, t, System.Globalization.CultureInfo.CurrentCulture);
              }
              catch
              {
              }
              return sValue;
            }
          }
          object o = CreateObject(t);
          if (!IsEmpty)
            while (this.Read() && this.NodeType != XmlNodeType.EndElement)
            {
              if (this.NodeType == XmlNodeType.Element)
              {
                IUISerializable iui = o as IUISerializable;
                if (iui != null)
                  iui.ReadXml(this);
              }
            }
          return o;
        }
      }
      // Without a resolvable Type, the raw Value string is returned and may be null; callers then
      // convert it by property type.
      return sValue; // this is probably another typ we try to read
    }

    /// <summary>
    /// A null result leaves the property unchanged. String results for Image properties are
    /// registered for later image loading, and other strings are converted by the property's type.
    /// </summary>
    internal void ReadAndSetPropertyElement(object obj)
    {
      string propertyName;
      object o = ReadPropertyElement(out propertyName);
      if (o != null)
      {
        PropertyDescriptor pd = TypeDescriptor.GetProperties(obj)[propertyName];
        string sValue = o as string;
        if (sValue != null)
        {
          if (typeof(Image).IsAssignableFrom(pd.PropertyType))
          {
            RegisterImageLoad(obj, propertyName, sValue);
            return;
          }
          o = m_helper.ToObject(pd.PropertyType, sValue);
          // A string that cannot be converted leaves the property unchanged.
          if (o == null) return;
        }

        pd.SetValue(obj, o);
      }
    }

    /// <summary>
    /// Returns true when the value is set or registered as an image. Returns false for a null
    /// value, an unknown property, or a value that no converter accepts.
    /// </summary>
    internal bool SetPropertyValue(object obj, string propertyName, string value)
    {
      if (value != null)
      {
        PropertyDescriptor pi = TypeDescriptor.GetProperties(obj)[propertyName];
        if (pi != null)
        {
          if (typeof(Image).IsAssignableFrom(pi.PropertyType))
          {
            RegisterImageLoad(obj, propertyName, value);
            return true;
          }

          Type t = pi.PropertyType;
          object o;
          // When the helper cannot convert the value, image list types are built by ReadImageList
          // from the current element's Source or Value attribute, and any other type goes to
          // TypeConverterEx.ToUnknownType.
          if ((o = m_helper.ToObject(t, value)) == null)
          {
            if (t == typeof(Renvaren.Controls.ImageListEx))
              o = this.ReadImageList() as Renvaren.Controls.ImageListEx;
            else if (t == typeof(ImageList))
              o = this.ReadImageList() as ImageList;
            else
              o = TypeConverterEx.ToUnknownType(pi, value);
          }

          if (o != null)
          {
            pi.SetValue(obj, o);
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// With an assembly name, that assembly is loaded and asked for the type.
    /// </summary>
    internal Type GetType(string assembly, string sType)
    {
      Assembly ass;
      if (!string.IsNullOrEmpty(assembly))
      {
        ass = Assembly.Load(assembly);
        if (ass != null)
          return ass.GetType(sType);

        return Type.GetType(sType);
      }

      // Without one, the short-name lookup is tried first. Then the namespace part is loaded as an
      // assembly, so a name "A.B.C" loads assembly "A.B" and asks it for "A.B.C".
      Type t = GetType(sType);
      if (t == null)
      {
        int i = sType.LastIndexOf('.');
        if (i > 0)
        {
          assembly = sType.Substring(0, i);
          ass = Assembly.Load(assembly);
          if (ass != null)
            return ass.GetType(sType);
        }
      }

      return t;
    }

    /// <summary>
    /// The lookup is case-sensitive; false means no property matched or the property could not be
    /// read.
    /// </summary>
    internal bool SetProperty(object parent, string propertyName)
    {
      PropertyDescriptor pd = TypeDescriptor.GetProperties(parent).Find(propertyName, false);

      if (pd != null)
        return SetProperty(pd, parent);

      return false;
    }
    #endregion

    /// <summary>
    /// IUISerializable is checked before IEnumerable, so a serializable collection reads itself.
    /// Read-only properties reuse the existing value. Writable ones get a new instance from a
    /// parameterless constructor, which may be non-public, and the instance is assigned before it
    /// reads. Any exception returns false.
    /// </summary>
    internal bool SetProperty(PropertyDescriptor pi, object parent)
    {
      try
      {
        Type t = pi.PropertyType;
        if (typeof(IUISerializable).IsAssignableFrom(t))
        {
          IUISerializable o;

          if (pi.IsReadOnly)
            o = pi.GetValue(parent) as IUISerializable;
          else
          {
            ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);
            if (cons == null)
              return false;

            o = cons.Invoke(new object[] { }) as IUISerializable;
            // Assigned before ReadXml, so the parent already holds the object while it reads.
            pi.SetValue(parent, o);
          }

          o.ReadXml(this);

          return true;
        }
        // Collection items are read as "Item" elements into the existing list or a newly assigned
        // one.
        if (typeof(System.Collections.IEnumerable).IsAssignableFrom(t))
        {
          IEnumerable list = null;
          if (pi.IsReadOnly)
          {
            list = pi.GetValue(parent) as IEnumerable;
            if (list != null)
            {
              ReadCollection(list, "Item", null);
              return true;
            }
          }
          else
          {
            ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);

            if (cons != null)
            {
              if ((list = cons.Invoke(new object[] { }) as System.Collections.IEnumerable) != null)
              {
                pi.SetValue(parent, list);
                ReadCollection(list, "Item", null);
                return true;
              }
            }
            else if (t.IsArray)
            {
              object o = m_helper.ToObject(t, this["Value"]);
              if (o != null)
              {
                pi.SetValue(parent, o);
                return true;
              }
            }
          }
        }
      }
      catch (Exception)
      {
      }
      return false;
    }

    /// <summary>
    /// A writable property is assigned a new instance of the Type attribute's type, or null when
    /// that type has no parameterless constructor. A read-only property's value is cast to IList. A
    /// serializable result reads itself; a list is filled from the child elements.
    /// </summary>
    private object SetProperty(object parent, System.ComponentModel.PropertyDescriptor pd)
    {
      object o = null;
      if (!pd.IsReadOnly)
      {
        Type t = GetType(this["Type"]);
        ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);
        if (cons != null)
          o = cons.Invoke(new object[] { });

        pd.SetValue(parent, o);
      }
      else
        o = (System.Collections.IList)pd.GetValue(parent);

      if (o is IUISerializable)
        (o as IUISerializable).ReadXml(this);
      else if (o is System.Collections.IList && !this.IsEmptyElement)
      {
        while (this.Read())
        {
          if (this.NodeType == XmlNodeType.Element)
          {
            try
            {
              object v;
              switch (this.Name)
              {
                case "Collection":
                  {
                    // Returns null and leaves the reader on the Collection element.
                    return null; // we have reached a subatribute
                  }
                case "Property":
                  // <Property Value="False" Assembly="mscorlib" Type="System.Boolean" Name="AllowMaximize"/>
                  {
                    ReadAndSetPropertyElement(o);
                    break;
                  }
                case "Object":
                  {
                    v = ReadObject(this["Type"]);
                    ((System.Collections.IList)o).Add(v);
                    break;
                  }
                default:
                  {
                    // single property definition
                    // <ItemArgs>
                    //  <Enabled xsi:type="vbool">false</Enabled>
                    //  <Visible xsi:type="vbool">false</Visible>
                    // </ItemArgs>
                    string sType = this["Type"];
                    // Without a Type attribute, the element name itself names the item type.
                    if (sType == null) sType = this.Name;
                    v = ReadObject(sType);
                    ((System.Collections.IList)o).Add(v);
                    break;
                  }
              }
            }
            catch
            {
            }
          }
          else if (this.NodeType == XmlNodeType.EndElement)
            break;
        }
      }
      return o;
    }

    /// <summary>
    /// A name without a comma is tried as "Renvaren.UIElements.X", then as "Renvaren.UICharts.X" in
    /// the Renvaren.UICharts assembly, before the name is tried as given; names with a comma go
    /// straight to Type.GetType.
    /// </summary>
    private Type GetType(string elementType)
    {
      if (elementType.IndexOf(',') < 0)
      {
        string type = "Renvaren.UIElements." + elementType;
        Type t = Type.GetType(type);
        if (t != null)
          return t;

        type = "Renvaren.UICharts." + elementType + ", Renvaren.UICharts";
        if ((t = Type.GetType(type)) != null)
          return t;
      }

      return Type.GetType(elementType);
    }

    /// <summary>
    /// The list is cleared before reading, and a collection that is not an IList throws. Item
    /// elements become new instances of t, or of their Type attribute when t is null. An item
    /// without a Type is read as a property of the collection. Reading stops early when t has no
    /// parameterless constructor or an item is not IUISerializable.
    /// </summary>
    public void ReadCollection(IEnumerable collection, string itemName, Type t)
    {
      IList iList = collection as IList;
      if (iList == null)
        throw new Exception(String.Format("Xml argument \"{0}\" cant be decoder", itemName));

      iList.Clear();
      if (this.IsEmptyElement)
        return;
      while (this.Read())
      {
        if (this.NodeType == XmlNodeType.Element)
        {
          if (this.Name == itemName)
          {
            object o = null;
            if (t != null)
            {

              ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);
              if (cons == null) return;

              o = cons.Invoke(new object[] { });
            }
            else
            {
              string type = this["Type"];
              if (type != null)
                o = CreateObject(type);
              else
              {
                SetProperty(collection, itemName);
                continue;
              }
            }

            IUISerializable iu = o as IUISerializable;
            if (iu != null)
            {
              iu.ReadXml(this);
              iList.Add(o);
            }
            else
              return;
          }
          else
            SetProperty(collection, this.Name);
        }
        else if (this.NodeType == XmlNodeType.EndElement)
          break;
      }
    }

    /// <summary>
    /// A null or unresolvable type, a missing constructor, or any exception gives null.
    /// </summary>
    internal object CreateObject(string elementType)
    {
      object o = null;
      if (elementType == null)
        return null;
      try
      {

        Type t = GetType(elementType);

        ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);
        if (cons == null)
          return null;

        o = cons.Invoke(new object[] { });
        // Each new UIElement is scaled from 96 DPI to the design DPI; for example, a design DPI of
        // 120 scales it by 1.25. The scale flag is then reset, so the later rescale to the screen
        // starts from design values.
        if (bNeedScale && o is UIElement)
        {
          ((UIElement)o).Scale(this.scaleFactor);
          ((UIElement)o).ResetScaleFlag();
        }
        return o;
      }
      catch (Exception)
      {
      }
      return null;
    }

    /// <summary>
    /// Unlike the string overload, no DPI scaling is applied.
    /// </summary>
    internal object CreateObject(Type t)
    {
      object o = null;
      if (t == null) return null;
      try
      {
        ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);
        if (cons != null)
          o = cons.Invoke(new object[] { });
        return o;
      }
      catch (Exception)
      {
      }
      return null;
    }

    /// <summary>
    /// Not guarded: an unresolvable type throws, and callers in this class catch it. A
    /// non-serializable object is filled from child Property, Collection and property-named
    /// elements.
    /// </summary>
    private object ReadObject(string type)
    {
      object o = null;
      Type t = GetType(type);

      ConstructorInfo cons = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[] { }, null);
      if (cons != null)
        o = cons.Invoke(new object[] { });

      if (o is IUISerializable)
        (o as IUISerializable).ReadXml(this);
      else if (!this.IsEmptyElement)
        while (this.Read())
        {
          if (this.NodeType == XmlNodeType.Element)
          {
            try
            {
              switch (this.Name)
              {
                case "Object":
                  // Stops at the next Object start element and leaves the reader on it.
                  return o; // we have reached the end tag of Object
                case "Property":
                  ReadAndSetPropertyElement(o);
                  break;
                case "Collection":
                  SetProperty(o, TypeDescriptor.GetProperties(o).Find(this["Name"], false));
                  break;
                default:
                  SetProperty(o, this.Name);
                  break;
              }
            }
            catch
            {
            }
          }
          else if (this.NodeType == XmlNodeType.EndElement)
            break;
        }
      return o;
    }

    #endregion
  }
}
