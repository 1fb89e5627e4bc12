/*
 * Serializes IUISerializable element trees to indented XML. Save writes a root element carrying
 * the current DPI, then lets the element write itself through WriteProperty, WriteCollection and
 * WriteProperties. The images referenced along the way are written last, after the elements that
 * point to them. Each value is written by the first rule that fits: self-serializing objects, then
 * types with a converter, then collections, then invariant-culture text. Per-type property lists
 * are built once and cached for the writer's lifetime.
 */
namespace Renvaren.UIElements
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Reflection;
    using System.Xml.Serialization;
    using Renvaren.Controls;
    using Renvaren.Drawing;

    public class UIWriter : XmlTextWriter
    {
        internal UIWriterHelper m_helper = new UIWriterHelper();
        /// <summary>
        /// Factors that convert current-DPI values back to 96 DPI; at 144 DPI the factor is 96/144,
        /// about 0.67.
        /// </summary>
        internal float X_DPIUnscale = 96.0f / GraphicsEx.CurrentDpi.Width;
        internal float Y_DPIUnscale = 96.0f / GraphicsEx.CurrentDpi.Height;

        System.ComponentModel.PropertyCacheCollection m_propertiesCache = new System.ComponentModel.PropertyCacheCollection();

        #region Constructors / Destructors

        public UIWriter(TextWriter w) : base(w)
        {
        }

        public UIWriter(Stream w, Encoding encoding) : base(w, encoding)
        {
        }

        public UIWriter(string filename, Encoding encoding) : base(filename, encoding)
        {
        }

        /// <summary>
        /// The cached property lists are emptied only when disposing, but the cache reference is
        /// dropped in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_propertiesCache != null)
            {
                foreach (KeyValuePair<Type, System.ComponentModel.PropertyCache> k in m_propertiesCache)
                {
                    k.Value.XmlAttributes.Clear();
                    k.Value.XmlElements.Clear();
                }

                m_propertiesCache.Clear();
            }

            m_propertiesCache = null;

            base.Dispose(disposing);
        }

        #endregion Constructors / Destructors

        #region Methods

        /// <summary>
        /// The whole document is built in memory first, and the file is created, replacing any
        /// existing one, only after that succeeds. A failure while serializing therefore leaves an
        /// existing file untouched. Save(element) ends with Flush, so the stream is complete when
        /// it is copied.
        /// </summary>
        public static void Save(IUISerializable element, string filepath)
        {
            MemoryStream strm = null;
            if (null == (strm = new MemoryStream()))
                throw new OutOfMemoryException();
            using (UIWriter w = new UIWriter(strm, System.Text.Encoding.UTF8))
            {
                w.Save(element);
                using (System.IO.FileStream io = System.IO.File.Open(filepath, FileMode.Create))
                {
                    strm.WriteTo(io);
                    io.Close();
                }
            }
        }

        public void Save(IUISerializable element)
        {
            this.Formatting = Formatting.Indented;
            Size sizeDPI = Renvaren.Drawing.GraphicsEx.CurrentDpi;
            
            // Image references from an earlier save are cleared, so only the images used by this
            // element are written.
            m_helper.ClearImageList();
            this.WriteStartDocument();
            this.WriteStartElement("Renvaren.UIElements");

            float x_scale = 1;
            float y_scale = 1;
            this.WriteAttributeString("DPI", string.Format("{0},{1}", sizeDPI.Width, sizeDPI.Height));

            element.WriteXml(this, null);

            // Images come after the element because the element's WriteXml registers them through
            // the Write overloads. Both scale factors passed are 1.
            m_helper.WriteImageCollection(this, x_scale, y_scale);

            this.WriteEndElement();
            this.WriteEndDocument();
            this.Flush();            
        }

        internal System.ComponentModel.PropertyCache GetProperties(Object parent)
        {
            return m_propertiesCache.Get(parent);
        }

        public void WriteProperties(string elementName, Object data, bool bWriteType)
        {
            System.ComponentModel.PropertyCache p = m_propertiesCache.Get(data);
            if (p != null) p.Write(this, data, elementName, bWriteType);
        }

        internal void WriteAttributeObject(string name, Object value)
        {
            string strValue = m_helper.ToString(value);
            this.WriteAttributeString(name, strValue);
        }

        /// <summary>
        /// Types from the library's own element or chart assemblies are recognised by their
        /// lower-cased module name. They are written with a fixed number of leading characters cut
        /// from the full name and no Assembly attribute. Any other type also gets the assembly's
        /// simple name.
        /// </summary>
        internal void WriteAttributeString(System.Type type)
        {
            string name = type.Assembly.ManifestModule.Name.ToLower();
            if (name.StartsWith("renvaren.uielements."))
                this.WriteAttributeString("Type", type.FullName.Substring(17));
            else if (name.StartsWith("renvaren.uicharts."))
                this.WriteAttributeString("Type", type.FullName.Substring(15));
            else
            {
                this.WriteAttributeString("Type", type.FullName);
                this.WriteAttributeString("Assembly", type.Assembly.GetName().Name);
            }
        }

        /// <summary>
        /// Rules are tried in order and the first that fits wins. value must not be null unless it
        /// is IUISerializable, because GetType is called on it. Strings and arrays are kept out of
        /// the collection rule. A collection writes its own Type only when the property is
        /// writable.
        /// </summary>
        internal void WriteProperty(string name, Object value, bool bIsReadOnlyProperty)
        {
            if (value is IUISerializable)
            {
                ((IUISerializable)value).WriteXml(this, name);
                return;
            }

            ConverterItem ci;
            if (m_helper.TryGetValue(value.GetType(), out ci))
            {
                this.WriteStartElement("Property");
                this.WriteAttributeString("Name", name);
                this.WriteAttributeString(ci.Name, ci.ConvertToString(value));
                this.WriteEndElement();
                return;
            }

            if (value is IEnumerable && !value.GetType().IsArray && !(value is System.String))
            {
                this.WriteCollection((IEnumerable)value, name, "Item", !bIsReadOnlyProperty);
                return;
            }

            this.WriteStartElement("Property");
            this.WriteAttributeString("Name", name);

            // The invariant culture keeps the text independent of the machine, e.g. 1.5 is written
            // as 1.5 even where the comma is the decimal separator.
            string strValue = System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", value);
            this.WriteAttributeString("Value", strValue);
            this.WriteEndElement();
        }

        /// <summary>
        /// Arrays and empty collections write nothing, not even the wrapper element. The first item
        /// decides the path for every item, so the items must be all IUISerializable or all plain
        /// objects. A null collectionName writes the items straight into the current element.
        /// </summary>
        internal void WriteCollection(IEnumerable lst, string collectionName, string itemName, bool bWriteType)
        {
            if (lst.GetType().IsArray)
                return;

            IEnumerator en = lst.GetEnumerator();
            if (en == null)
                return;

            en.Reset();
            if (!en.MoveNext())
                return;

            Object firstObj = en.Current;

            if (collectionName != null)
                this.WriteStartElement(collectionName);

            if (bWriteType)
                this.WriteAttributeString(lst.GetType());

            if (firstObj is IUISerializable)
            {
                do
                {
                    IUISerializable obj = en.Current as IUISerializable;
                    obj.WriteXml(this, itemName);
                } while (en.MoveNext());
            }
            else
            {
                do
                {
                    Object obj = en.Current;
                    // Null plain items are skipped. Every other item becomes an itemName element
                    // carrying its Type and its cached properties.
                    if (obj != null)
                    {
                        PropertyCache p = m_propertiesCache.Get(obj);

                        this.WriteStartElement(itemName);
                        this.WriteAttributeString(obj.GetType());
                        p.Write(this, obj, null, true);
                        this.WriteEndElement();
                    }
                } while (en.MoveNext());
            }

            if (collectionName != null)
                this.WriteEndElement();
        }

        /// <summary>
        /// Each overload writes only the reference string from the helper; the image data itself is
        /// written at the end of Save.
        /// </summary>
        internal void Write(System.Drawing.Bitmap image)
        {
            this.WriteAttributeString("Source", m_helper.WriteImageRef(image));
        }

        internal void Write(System.Drawing.Image image)
        {
            this.WriteAttributeString("Source", m_helper.WriteImageRef(image));
        }

        internal void Write(ImageListEx image)
        {
            this.WriteAttributeString("ImageList", m_helper.WriteImageRef(image));
        }


        #endregion Methods
    }
}
