/*
 * Wraps an existing IList and forwards list, collection and enumeration calls to it, adding
 * index-range and read-only checks before each change. Every insert, clear, remove or replace goes
 * through a protected virtual hook after validation, so a derived class can intercept changes.
 * Binding-list and typed-list members are forwarded when the wrapped list supports them; otherwise
 * they return neutral defaults or do nothing. ListChanged subscribers are recorded so Dispose can
 * detach them from the wrapped list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Renvaren.UIElements.Internals
{
	internal class TemplateDataCollection : IBindingList, IList, ICollection, IEnumerable , ITypedList, IDisposable
	{
		/// <summary>
		/// The wrapper keeps this reference rather than a copy, so changes made through the wrapper
		/// and changes made directly to the list are seen by both.
		/// </summary>
		public TemplateDataCollection( IList list )
		{
			if (list == null)
				throw new ArgumentNullException( "list" );
		
			m_items = list;
		}

		/// <summary>
		/// The public mutators check ranges and read-only state before calling these hooks, so an
		/// override only receives requests that have already passed validation.
		/// </summary>
		protected virtual void InsertItem( int index, Object value )
		{
			m_items.Insert( index, value );
		}

		protected virtual void ClearItems()
		{
			m_items.Clear();
		}

		protected virtual void RemoveItem( int index )
		{
			m_items.RemoveAt( index );
		}

		protected virtual void SetItem( int index, Object value )
		{
			m_items[ index ] = value;
		}

		public int Add( Object value )
		{
			if (m_items.IsReadOnly)
				throw new NotSupportedException("ReadOnlyCollection");

			// The position is taken before the insert, so it is the new item's index: with 3
			// items, the value is inserted at 3 and 3 is returned.
			int pos = m_items.Count;
			InsertItem( pos, value );
			return pos;
		}

		public void Clear()
		{
			if (m_items.IsReadOnly)
				throw new NotSupportedException("ReadOnlyCollection");
			ClearItems();
		}

		public bool Contains( Object value )
		{
			return m_items.Contains( value );
		}

		public int IndexOf( Object value )
		{
			return m_items.IndexOf( value );
		}

		public void Insert( int index, Object value )
		{
			// Index equal to Count is allowed and appends; with 3 items, Insert(3, x) adds at the
			// end, while 4 throws.
			if (index < 0 || index > m_items.Count)
				throw new ArgumentOutOfRangeException( "index" );
			InsertItem( index, value );
		}

		bool IList.IsFixedSize
		{
			get	{ return m_items.IsFixedSize; }
		}

		bool IList.IsReadOnly
		{
			get	{ return m_items.IsReadOnly; }
		}

		public void Remove( Object value )
		{
			if (m_items.IsReadOnly)
				throw new NotSupportedException("ReadOnlyCollection");
			int index = m_items.IndexOf( value );
			// A value that is not in the list is ignored silently rather than raising an error.
			if (index < 0)
				return;
			RemoveItem( index );
		}

		public void RemoveAt( int index )
		{
			if (m_items.IsReadOnly)
				throw new NotSupportedException("ReadOnlyCollection");
			if (index < 0 || index >= m_items.Count)
				throw new ArgumentOutOfRangeException( "index" );
			RemoveItem( index );
		}

		public Object this[ int  index ]
		{
			// Reads are not range-checked here; an out-of-range index is handled by the wrapped
			// list's own indexer.
			get	{	return m_items[ index ];}
			set
			{
				if (m_items.IsReadOnly)
					throw new NotSupportedException("ReadOnlyCollection");
				if (index < 0 || index >= m_items.Count)
					throw new ArgumentOutOfRangeException( "index" );
				SetItem( index, value );
			}
		}

		public void CopyTo( Array array, int index )
		{
			m_items.CopyTo( array, index );
		}

		public int Count
		{
			get	{ return m_items.Count;	}
		}

		bool ICollection.IsSynchronized
		{
			// Reports false whatever the wrapped list reports, while SyncRoot still exposes the
			// wrapped list's lock object.
			get{ return false; }
		}

		Object ICollection.SyncRoot
		{
			get	{ return m_items.SyncRoot; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_items.GetEnumerator();
		}

		#region IBindingList

		void IBindingList.AddIndex( PropertyDescriptor property )
		{
			if (m_items is IBindingList)
				(m_items as IBindingList).AddIndex( property );
		}

		object IBindingList.AddNew()
		{
			if ( m_items is IBindingList)
				return (m_items as IBindingList).AddNew();
			// With a wrapped list that is not a binding list, AddNew gives null, Find gives -1,
			// and the flags report false.
			return null;
		}

		bool IBindingList.AllowEdit
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).AllowEdit : false;
			}
		}

		bool IBindingList.AllowNew
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).AllowNew : false;
			}
		}

		bool IBindingList.AllowRemove
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).AllowRemove : false;
			}
		}

		void IBindingList.ApplySort( PropertyDescriptor property, ListSortDirection direction )
		{
			if (m_items is IBindingList)
				(m_items as IBindingList).ApplySort( property, direction );
		}

		int IBindingList.Find( PropertyDescriptor property, object key )
		{
			if (m_items is IBindingList)
				return (m_items as IBindingList).Find( property, key );
			return -1;
		}

		bool IBindingList.IsSorted
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).IsSorted : false;
			}
		}

		/// <summary>
		/// Holds every handler that was attached to the wrapped list, so Dispose can remove each
		/// one from it.
		/// </summary>
		private List<ListChangedEventHandler> m_listChanged = new List<ListChangedEventHandler>();
		
		public event ListChangedEventHandler ListChanged
		{
			add
			{
				// Handlers are attached only when the wrapped list can raise ListChanged;
				// otherwise a subscription is dropped and never recorded.
				if (m_items is IBindingList)
				{
					(m_items as IBindingList).ListChanged += value;
					m_listChanged.Add(value);
				}
			}
			remove
			{
				if (m_items is IBindingList)
				{
					(m_items as IBindingList).ListChanged -= value;
					m_listChanged.Remove(value);
				}
			}
		}

		void IBindingList.RemoveIndex( PropertyDescriptor property )
		{
			if (m_items is IBindingList)
				(m_items as IBindingList).RemoveIndex( property );
		}

		void IBindingList.RemoveSort()
		{
			if (m_items is IBindingList)
				(m_items as IBindingList).RemoveSort();
		}

		ListSortDirection IBindingList.SortDirection
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).SortDirection : ListSortDirection.Ascending;
			}
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).SortProperty : null;
			}
		}

		bool IBindingList.SupportsChangeNotification
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).SupportsChangeNotification : false;
			}
		}

		bool IBindingList.SupportsSearching
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).SupportsSearching : false;
			}
		}

		bool IBindingList.SupportsSorting
		{
			get
			{
				return (m_items is IBindingList)? (m_items as IBindingList).SupportsSorting : false;
			}
		}

		#endregion

		#region ITypedList
		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Item properties come from the wrapped list through ListBindingHelper, so columns are
			// available even when the list does not implement ITypedList.
			return ListBindingHelper.GetListItemProperties(m_items, listAccessors);
		}

		string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
		{
			// The list name is empty unless the wrapped list provides one.
			return (m_items is ITypedList)? (m_items as ITypedList).GetListName(listAccessors) : string.Empty;
		}
		#endregion

		public void Dispose()
		{
			// The null check makes a second Dispose do nothing, because the first call sets both
			// fields to null.
			if (m_listChanged != null && m_items is IBindingList)
			{
				foreach(ListChangedEventHandler h in m_listChanged)
					(m_items as IBindingList).ListChanged -= h;
				m_listChanged.Clear();
			}
			m_items = null;
			m_listChanged = null;
		}
 
		private IList m_items;
	}
}
