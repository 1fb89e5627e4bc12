/*
 * Keeps style settings as an ordered list of name/value entries and writes or reads them as XML.
 * Lookup scans for the first matching name, while Add appends without checking, so a later
 * duplicate is never found. Most values are written as a Property element whose attribute name
 * records the value's type. ReadXml maps that attribute back, or resolves a recorded type and
 * builds the object. Through IDictionary only Add and the indexer work; every other member throws
 * NotSupportedException.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace Renvaren.UIElements.Themes
{
	public class UIBaseStyle : IDisposable, IDictionary, IUISerializable
	{
		/// <summary>
		/// One named entry; with KnownProperty true it is skipped by the owning style's WriteXml.
		/// </summary>
		protected internal class StyleValue : IUISerializable
		{
			public string Name;
			public object Value;
			public bool KnownProperty = false;
			public UIStyledProperty Property = null;
			public StyleValue(string name, object value)
			{
				Name = name;
				Value = value;
				Property = null;
			}
			public StyleValue(UIReader reader)
			{
				ReadXml(reader);
			}
			public virtual void WriteXml(UIWriter writer, string name)
			{
				// A null value is not written, because GetType is called before any type test.
				if (Value == null)
					return;
				Type type = Value.GetType();
				if (Value is UIBaseStyle)
					((UIBaseStyle)Value).WriteXml(writer, name);
				else
				{
					writer.WriteStartElement("Property");
					writer.WriteAttributeString("Name", Name);
					// Types are matched exactly, and each listed type gets its own attribute that
					// ReadXml maps back to the same type.
					if (type == typeof(Color))
						writer.WriteAttributeString("Color", writer.ToString(Value));
					else if (type == typeof(Font))
						writer.WriteAttributeString("Font", writer.ToString(Value));
					else if (type == typeof(Thickness))
						writer.WriteAttributeString("Thickness", writer.ToString(Value));
					else if (type == typeof(Rectangle))
						writer.WriteAttributeString("Rectangle", writer.ToString(Value));
					else if (type == typeof(Size))
						writer.WriteAttributeString("Size", writer.ToString(Value));
					else if (type == typeof(Point))
						writer.WriteAttributeString("Point", writer.ToString(Value));
					else if (type == typeof(int))
						writer.WriteAttributeString("Int", writer.ToString(Value));
					else
					{
						// Any other type records its type for ReadXml to resolve, then writes
						// either its own child content or a Value attribute with its string form.
						writer.WriteType(Value);
						if (Value is IUISerializable)
							((IUISerializable)Value).WriteXml(writer, null);
						else
							writer.WriteAttributeString("Value", writer.ToString(Value));
					}
					writer.WriteEndElement();
				}
			}
			public virtual void ReadXml(UIReader reader)
			{
				bool empty = reader.IsEmptyElement;
				string assembly = null;
				string type = null;
				string textValue = null;

				// Fields are reset first, so a missing attribute leaves null instead of a value
				// from an earlier read; KnownProperty is not touched.
				Value = null;
				Name = null;
				Property = null;
				while (reader.MoveToNextAttribute())
				{
					switch (reader.Name)
					{
						case "Name":
							Name = reader.Value;
							break;
						case "Color":
							Value = reader.ToColor(reader.Value);
							break;
						case "Font":
							Value = DVConversion.FontFromString(reader.Value);
							break;
						case "Thickness":
							Value = new Thickness(reader.Value);
							break;
						case "Rectangle":
							Value = DVConversion.RectangleFromString(reader.Value);
							break;
						case "Size":
							Value = DVConversion.SizeFromString(reader.Value);
							break;
						case "Point":
							Value = DVConversion.PointFromString(reader.Value);
							break;
						case "Int":
							// NumberStyles.Integer allows surrounding whitespace and a leading
							// sign; other text throws FormatException, and out-of-range numbers
							// throw OverflowException.
							Value = int.Parse(reader.Value, System.Globalization.NumberStyles.Integer);
							break;
						case "Value":
							textValue = reader.Value;
							break;
						case "Assembly":
							assembly = reader.Value;
							break;
						case "Type":
							type = reader.Value;
							break;
					}
				}
				// The type-based path runs only when no typed attribute gave a value; if the type
				// cannot be resolved, Value stays null.
				if (Value == null && type != null)
				{
					Type t = reader.GetType(assembly, type);
					if (t != null)
					{
						// A Value attribute means a value written from its string form; without
						// one the object is created and filled from child elements, which are
						// skipped if it is not IUISerializable.
						if (textValue != null)
							Value = reader.ParseValue(t, textValue);
						else
						{
							object o = reader.CreateObject(t);
							if (!empty)
							{
								while (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.EndElement)
										break;
									if (reader.NodeType == XmlNodeType.Element && o is IUISerializable)
										((IUISerializable)o).ReadXml(reader);
								}
							}
							Value = o;
						}
					}
				}
			}
		}

		internal InternalStyleFlags m_flags = InternalStyleFlags.Empty;
		protected List<StyleValue> m_styleValues = new List<StyleValue>();
		/// <summary>
		/// Set only ever lowers this, to the index of the entry it changed, and Copy resets it to
		/// 0.
		/// </summary>
		protected int m_lastDecodedIndex = 0;

		/// <summary>
		/// Read once at type initialisation, so a later DPI change is not seen.
		/// </summary>
		internal static Size DeviceDPI = Renvaren.Drawing.GraphicsEx.CurrentDpi;
		/// <summary>
		/// Multiplies before dividing to keep integer precision: at 192 DPI, 10 becomes 20; at 120
		/// DPI, 5 becomes 600 / 96 = 6, truncated.
		/// </summary>
		internal static int DPIScaleX(int x)
		{
			return x * DeviceDPI.Width / 96;
		}
		internal static int DPIScaleY(int y)
		{
			return y * DeviceDPI.Height / 96;
		}

		public virtual void Dispose()
		{
		}

		public void Add(string propertyName, object value)
		{
			m_styleValues.Add(new StyleValue(propertyName, value));
		}
		/// <summary>
		/// String.Compare without options is case-sensitive and culture-aware; null is returned
		/// both for an unknown name and for a stored null.
		/// </summary>
		public object Get(string propertyName)
		{
			for (int idx = 0; idx < m_styleValues.Count; idx++)
			{
				StyleValue sv = m_styleValues[idx];
				if (String.Compare(propertyName, sv.Name) == 0)
					return sv.Value;
			}
			return null;
		}
		/// <summary>
		/// Changes the first matching entry in place or appends a new one; either way the given
		/// value is returned.
		/// </summary>
		public object Set(string propertyName, object value)
		{
			for (int idx = 0; idx < m_styleValues.Count; idx++)
			{
				StyleValue sv = m_styleValues[idx];
				if (String.Compare(propertyName, sv.Name) == 0)
				{
					if (m_lastDecodedIndex > idx)
						m_lastDecodedIndex = idx;
					sv.Value = value;
					return sv.Value;
				}
			}
			m_styleValues.Add(new StyleValue(propertyName, value));
			return value;
		}

		/// <summary>
		/// Takes the same StyleValue objects as src, not copies, then resets flags and index.
		/// </summary>
		internal virtual void Copy(UIBaseStyle src)
		{
			m_styleValues.Clear();
			for (int i = 0; i < src.m_styleValues.Count; i++)
				m_styleValues.Add(src.m_styleValues[i]);
			m_flags = InternalStyleFlags.Empty;
			m_lastDecodedIndex = 0;
		}

		#region IUISerializable Members
		public virtual void ReadXml(UIReader reader)
		{
		}
		/// <summary>
		/// Here the name is unused and no enclosing element is written.
		/// </summary>
		public virtual void WriteXml(UIWriter writer, string name)
		{
			int count = m_styleValues.Count;
			if (count == 0)
				return;
			for (int idx = 0; idx < count; idx++)
			{
				StyleValue sv = m_styleValues[idx];
				if (sv != null && sv.KnownProperty == false)
					sv.WriteXml(writer, sv.Name);
			}
		}
		#endregion

		#region Indexer
		public object this[string propertyName]
		{
			get
			{
				return Get(propertyName);
			}
			set
			{
				Set(propertyName, value);
			}
		}

		public override bool  Equals(object obj)
		{
 			 return base.Equals(obj);
		}

		public override int  GetHashCode()
		{
 			 return base.GetHashCode();
		}
		#endregion

		#region IDictionary Members

		void IDictionary.Add(object key, object value)
		{
			Add(Convert.ToString(key), value);
		}

		/// <summary>
		/// The remaining collection members all throw, including Count and enumeration.
		/// </summary>
		void IDictionary.Clear()
		{
			throw new NotSupportedException();
		}

		bool IDictionary.Contains(object key)
		{
			throw new NotSupportedException();
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			throw new NotSupportedException();
		}

		bool IDictionary.IsFixedSize
		{
			get { throw new NotSupportedException(); }
		}

		bool IDictionary.IsReadOnly
		{
			get { throw new NotSupportedException(); }
		}

		ICollection IDictionary.Keys
		{
			get { throw new NotSupportedException(); }
		}

		void IDictionary.Remove(object key)
		{
			throw new NotSupportedException();
		}

		ICollection IDictionary.Values
		{
			get { throw new NotSupportedException(); }
		}

		object IDictionary.this[object key]
		{
			get
			{
				return this[Convert.ToString(key)];
			}
			set
			{
				this[Convert.ToString(key)] = value;
			}
		}

		void ICollection.CopyTo(Array array, int index)
		{
			throw new NotSupportedException();
		}

		int ICollection.Count
		{
			get { throw new NotSupportedException(); }
		}

		bool ICollection.IsSynchronized
		{
			get { throw new NotSupportedException(); }
		}

		object ICollection.SyncRoot
		{
			get { throw new NotSupportedException(); }
		}
		#endregion

		#region IEnumerable Members
		IEnumerator IEnumerable.GetEnumerator()
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
