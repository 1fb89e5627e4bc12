/*
 * Holds a style's named values as an ordered list of name/value pairs. Lookups search the list in
 * order with a case-sensitive, culture-aware string comparison, and the first match wins. Add
 * appends without checking for the name, while Set updates the first match or appends a new entry.
 * Both indexers route through Get and Set. WriteXml writes only the entries not marked as known
 * properties, and Copy replaces the list with another instance's entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using StyleValue = Renvaren.UIElements.Themes.UIBaseStyle.StyleValue;

namespace Renvaren.UIElements.Themes
{
	public class StyleValues   : IDisposable, IDictionary, ICollection, IEnumerable, IUISerializable 
	{
		/// <summary>
		/// Order matters: lookups return the first entry with a matching name, so a duplicate added
		/// by Add stays hidden from Get.
		/// </summary>
		internal List<StyleValue> m_styleValues = new List<StyleValue>();
		internal InternalStyleFlags m_flags = InternalStyleFlags.Empty;

		internal object m_themeObject = null;

		public virtual void Dispose()
		{
		}

		public void Add(string propertyName, Object value)
		{
			m_styleValues.Add(new StyleValue(propertyName, value));
		}

		/// <summary>
		/// Set lowers this to the index of any entry it changes, and Copy resets it to 0.
		/// </summary>
		protected int m_lastDecodedIndex = 0;
		internal void DecodeProperties(object dstObject)
		{
			for (int i=m_styleValues.Count-1; i>=0; i--)
			{
				StyleValue sv = m_styleValues[i];
			}
		}

		public virtual Object Get(string propertyName)
		{
			for (int i=0; i<m_styleValues.Count; i++)
			{
				StyleValue sv = m_styleValues[i];
				if (string.Compare(propertyName, sv.Name) == 0)
					return sv.Value;
			}
			return null;
		}
		
		/// <summary>
		/// The default comes back only when no entry matches; an entry whose value is null still
		/// returns null.
		/// </summary>
		public Object Get(string propertyName, Object defObject)
		{
			for (int i = 0; i < m_styleValues.Count; i++)
			{
				StyleValue sv = m_styleValues[i];
				if (string.Compare(propertyName, sv.Name) == 0)
					return sv.Value;
			}
			return defObject;

		}

		public Object Set(string propertyName, Object value)
		{
			for (int i = 0; i < m_styleValues.Count; i++)
			{
				StyleValue sv = m_styleValues[i];
				if (string.Compare(propertyName, sv.Name) == 0)
				{
					// Lowers m_lastDecodedIndex to the changed entry when it points past it; for
					// example, 5 becomes 2 when entry 2 changes.
					if (m_lastDecodedIndex > i)
						m_lastDecodedIndex = i;
					sv.Value = value;
					return sv.Value;
				}
			}
			// An unknown name is appended, so the returned value is the one just stored.
			m_styleValues.Add(new StyleValue(propertyName, value));
			return value;
		}

		/// <summary>
		/// Entries are copied by reference, so both instances share the same StyleValue objects and
		/// a later Set on either one changes what the other sees. Flags and the decode index start
		/// over.
		/// </summary>
		internal virtual void Copy(StyleValues src)
		{
			m_styleValues.Clear();
			for (int i=0; i<src.m_styleValues.Count; i++)
			{
				m_styleValues.Add(src.m_styleValues[i]);
			}
			m_flags = InternalStyleFlags.Empty;
			m_lastDecodedIndex = 0;
		}

		#region IUISerializable
        public virtual void ReadXml(UIReader reader)
        {
        }

        /// <summary>
        /// An empty list writes nothing; null entries and known properties are skipped, and every
        /// other entry is written under its own name.
        /// </summary>
        public virtual void WriteXml(UIWriter writer, string name)
        {
			int cnt = m_styleValues.Count;
			if (cnt == 0)
				return;

			StyleValue sv;
			for (int i=0; i<cnt; i++)
			{
				sv = m_styleValues[i];
				if (sv != null)
				{
					if (sv.KnownProperty == false)
						sv.WriteXml(writer, sv.Name);
				}
			}
		}
		#endregion

		#region Indexer
		/// <summary>
		/// Reading a missing name yields null; writing goes through Set, so it updates or appends.
		/// </summary>
		public Object this[string propertyName]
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
		#endregion Indexer
		#region Overrides
		/// <summary>
		/// Equality stays object reference identity.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region IDictionary Members

		/// <summary>
		/// Keys are turned into strings with Convert.ToString, both here and in the IDictionary
		/// indexer.
		/// </summary>
		void IDictionary.Add(object key, object value)
		{
			Add(Convert.ToString(key), value);
		}

		void IDictionary.Clear()
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		bool IDictionary.Contains(object key)
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		bool IDictionary.IsFixedSize
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		bool IDictionary.IsReadOnly
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		ICollection IDictionary.Keys
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		void IDictionary.Remove(object key)
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		ICollection IDictionary.Values
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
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

		#endregion

		#region ICollection Members

		void ICollection.CopyTo(Array array, int index)
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		int ICollection.Count
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		bool ICollection.IsSynchronized
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		object ICollection.SyncRoot
		{
			get { throw new NotImplementedException("The method or operation is not implemented."); }
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			throw new NotImplementedException("The method or operation is not implemented.");
		}

		#endregion
	}
}
