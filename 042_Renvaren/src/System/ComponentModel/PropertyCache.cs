/*
 * Writes an object's values through a UIWriter from two descriptor lists: XmlAttributes become XML
 * attributes, and XmlElements become child property elements. Write emits only values that
 * ShouldSerializeValue allows and opens the element lazily on the first non-null value, so an
 * object with nothing to write produces no element. WriteAll writes every non-null value and, when
 * a name is given, opens and closes the element regardless. WriteAttributes adds attributes to the
 * element the writer already has open.
 */
using System.ComponentModel;
using Renvaren.UIElements;

namespace System.ComponentModel
{
  internal class PropertyCache
  {
    /// <summary>
    /// Both collections start empty and are filled elsewhere before writing.
    /// </summary>
    public PropertyDescriptorCollection XmlAttributes	= new PropertyDescriptorCollection(null);
    public PropertyDescriptorCollection XmlElements		= new PropertyDescriptorCollection(null);

    #region attribut writing

    /// <summary>
    /// Returns true if any attribute was written; the caller must already have an element open.
    /// </summary>
    internal bool WriteAttributes(UIWriter writer, object data)
    {
      bool elemStarted = false;

      int i, count = XmlAttributes.Count;
      for (i = 0; i < count; i++)
      {
        PropertyDescriptor pd = XmlAttributes[i];
        if (pd.ShouldSerializeValue(data))
        {
          object dataOut = pd.GetValue(data);
          if (dataOut != null)
          {
            writer.WriteAttributeObject(pd.Name, dataOut);
            elemStarted = true;
          }
        }
      }
      return elemStarted;
    }

    public void Write(UIWriter writer, object data, string elementName, bool bWriteType)
    {
      // A null elementName counts as already started, so values go onto the writer's current
      // element and no end tag is written.
      bool elemStarted = elementName == null;
      int count = this.XmlAttributes.Count;
      int i, cElements = this.XmlElements.Count;

      for (i = 0; i < count; i++)
      {
        PropertyDescriptor pd = this.XmlAttributes[i];
        if (pd.ShouldSerializeValue(data))
        {
          object dataOut = pd.GetValue(data);
          if (dataOut != null)
          {
            if (!elemStarted)
            {
              elemStarted = true;
              writer.WriteStartElement(elementName);
              if (bWriteType)
                writer.WriteAttributeString(data.GetType());
            }
            writer.WriteAttributeObject(pd.Name, dataOut);
          }
        }
      }

      for (int j = 0; j < cElements; j++)
      {
        PropertyDescriptor pde = this.XmlElements[j];
        if (pde.ShouldSerializeValue(data))
        {
          object dataOut = pde.GetValue(data);
          if (dataOut != null)
          {
            if (!elemStarted)
            {
              elemStarted = true;
              writer.WriteStartElement(elementName);
              if (bWriteType)
                writer.WriteAttributeString(data.GetType());
            }
            writer.WriteProperty(pde.Name, dataOut, pde.IsReadOnly);
          }
        }
      }
      // An end tag is written only when this call opened the element.
      if (elemStarted && elementName != null)
        writer.WriteEndElement();
    }

    internal void WriteAll(UIWriter writer, object data, string elementName, bool bWriteType)
    {
      int count = this.XmlAttributes.Count;
      int cElements = this.XmlElements.Count;

      if (elementName != null)
      {
        writer.WriteStartElement(elementName);
        if (bWriteType)
          writer.WriteAttributeString(data.GetType());
      }

      int i;
      for (i = 0; i < count; i++)
      {
        PropertyDescriptor pd = this.XmlAttributes[i];
        // No ShouldSerializeValue check is made here, so default values are written too.
        object dataOut = pd.GetValue(data);
        if (dataOut != null)
          writer.WriteAttributeObject(pd.Name, dataOut);
      }

      for (int j = 0; j < cElements; j++)
      {
        PropertyDescriptor pde = this.XmlElements[j];
        object dataOut = pde.GetValue(data);
        if (dataOut != null)
          writer.WriteProperty(pde.Name, dataOut, pde.IsReadOnly);
      }
      if (elementName != null)
        writer.WriteEndElement();
    }

    #endregion
  }
}
