// Stand-in for the missing data binding of the Renvaren UI toolkit (Renvaren.UIElements.ElementBinding and
// its collection): an element property follows a member of the element's DataContext and, with
// OnPropertyChanged/OnValidation, writes user changes back.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Renvaren.UIElements
{
	public class ElementBinding
	{
		private readonly string m_propertyName;
		private readonly string m_dataMember;
		private readonly object m_dataSource;
		private readonly DataSourceUpdateMode m_updateMode;
		private readonly bool m_formatting;
		internal UIControl m_element;
		private object m_source;
		private PropertyDescriptor m_sourceProp, m_elementProp;
		private bool m_updating;
		private CurrencyManager m_manager;
		private object m_context;

		public ElementBinding(string propertyName, string dataMember)
			: this(propertyName, null, dataMember, DataSourceUpdateMode.OnPropertyChanged, false) { }
		public ElementBinding(string propertyName, string dataMember, DataSourceUpdateMode mode)
			: this(propertyName, null, dataMember, mode, false) { }
		public ElementBinding(string propertyName, string dataMember, DataSourceUpdateMode mode, bool formattingEnabled)
			: this(propertyName, null, dataMember, mode, formattingEnabled) { }
		public ElementBinding(string propertyName, object dataSource, DataSourceUpdateMode mode)
			: this(propertyName, dataSource, null, mode, false) { }
		public ElementBinding(string propertyName, object dataSource, DataSourceUpdateMode mode, bool formattingEnabled)
			: this(propertyName, dataSource, null, mode, formattingEnabled) { }

		private ElementBinding(string propertyName, object dataSource, string dataMember, DataSourceUpdateMode mode, bool formattingEnabled)
		{
			m_propertyName = propertyName;
			m_dataSource = dataSource;
			m_dataMember = dataMember;
			m_updateMode = mode;
			m_formatting = formattingEnabled;
		}

		public string PropertyName { get { return m_propertyName; } }
		public string DataMember { get { return m_dataMember; } }
		public object DataSource { get { return m_dataSource; } }
		public DataSourceUpdateMode DataSourceUpdateMode { get { return m_updateMode; } }

		/// <summary>Attaches to the element's data context (or the binding's own data source) and reads the value.</summary>
		internal void Bind(UIControl element, object context)
		{
			Unhook();
			m_element = element;
			object src = m_dataSource ?? context;
			string member = m_dataMember;
			if (string.IsNullOrEmpty(member) && m_dataSource is string)
			{
				member = (string)m_dataSource;
				src = context;
			}
			if (src == null || element == null)
				return;
			// A list as data context (the items of a list view's templates) gives its current item,
			// and the binding follows the item the list moves its currency manager to (a binding source's own).
			if (src == context && src is IList && (element.BindingContext != null || src is ICurrencyManagerProvider))
			{
				m_context = context;
				m_manager = src is ICurrencyManagerProvider ? ((ICurrencyManagerProvider)src).CurrencyManager : element.BindingContext[src] as CurrencyManager;
				if (m_manager == null || m_manager.Position < 0)
					return;
				m_manager.CurrentChanged += OnCurrentChanged;
				src = m_manager.Current;
			}
			if (member == UIElement.DataContextSource)
				member = null;
			// A dotted member walks to the object that holds the last part.
			if (!string.IsNullOrEmpty(member))
			{
				string[] parts = member.Split('.');
				for (int i = 0; i < parts.Length - 1 && src != null; i++)
				{
					PropertyDescriptor p = TypeDescriptor.GetProperties(src).Find(parts[i], true);
					src = p != null ? p.GetValue(src) : null;
				}
				if (src == null)
					return;
				m_sourceProp = TypeDescriptor.GetProperties(src).Find(parts[parts.Length - 1], true);
			}
			m_source = src;
			m_elementProp = TypeDescriptor.GetProperties(element).Find(m_propertyName, false);
			if (m_elementProp == null)
				return;
			if (m_sourceProp != null)
				m_sourceProp.AddValueChanged(src, OnSourceChanged);
			if (m_updateMode != DataSourceUpdateMode.Never && m_sourceProp != null && !m_sourceProp.IsReadOnly)
				m_elementProp.AddValueChanged(element, OnElementChanged);
			ReadValue();
		}

		internal void Unhook()
		{
			if (m_manager != null)
				m_manager.CurrentChanged -= OnCurrentChanged;
			m_manager = null;
			if (m_source != null && m_sourceProp != null)
				m_sourceProp.RemoveValueChanged(m_source, OnSourceChanged);
			if (m_element != null && m_elementProp != null)
				m_elementProp.RemoveValueChanged(m_element, OnElementChanged);
			m_source = null;
			m_sourceProp = null;
			m_elementProp = null;
		}

		/// <summary>Copies the source value into the element property.</summary>
		public void ReadValue()
		{
			if (m_elementProp == null || m_source == null)
				return;
			object v = m_sourceProp != null ? m_sourceProp.GetValue(m_source) : m_source;
			m_updating = true;
			try
			{
				m_elementProp.SetValue(m_element, Convert(v, m_elementProp.PropertyType));
			}
			finally { m_updating = false; }
		}

		/// <summary>Copies the element property into the source.</summary>
		public void WriteValue()
		{
			if (m_elementProp == null || m_sourceProp == null || m_sourceProp.IsReadOnly)
				return;
			object v = m_elementProp.GetValue(m_element);
			// a value the member's type cannot take (an empty text for a number) is not written: the member keeps its value
			try { v = Convert(v, m_sourceProp.PropertyType); }
			catch (Exception) { return; }
			m_updating = true;
			try
			{
				m_sourceProp.SetValue(m_source, v);
			}
			finally { m_updating = false; }
		}

		private void OnCurrentChanged(object sender, EventArgs e)
		{
			Bind(m_element, m_context);
		}

		private void OnSourceChanged(object sender, EventArgs e)
		{
			if (!m_updating)
				ReadValue();
		}

		private void OnElementChanged(object sender, EventArgs e)
		{
			if (!m_updating && m_updateMode == DataSourceUpdateMode.OnPropertyChanged)
				WriteValue();
		}

		private object Convert(object v, Type t)
		{
			if (v == null || v == DBNull.Value)
				return t == typeof(string) ? string.Empty : (t.IsValueType ? Activator.CreateInstance(t) : null);
			if (t.IsInstanceOfType(v))
				return v;
			if (t == typeof(string))
				return m_formatting && v is IFormattable ? ((IFormattable)v).ToString(null, null) : v.ToString();
			TypeConverter tc = TypeDescriptor.GetConverter(t);
			if (tc != null && tc.CanConvertFrom(v.GetType()))
				return tc.ConvertFrom(v);
			if (t.IsEnum)
				return Enum.ToObject(t, v);
			return System.Convert.ChangeType(v, t);
		}
	}

	public class ElementBindingCollection : CollectionBase
	{
		private readonly UIControl m_owner;

		internal ElementBindingCollection(UIControl owner) { m_owner = owner; }

		public ElementBinding this[int index] { get { return (ElementBinding)List[index]; } }

		public ElementBinding this[string propertyName]
		{
			get
			{
				foreach (ElementBinding b in List)
					if (b.PropertyName == propertyName) return b;
				return null;
			}
		}

		public int Add(ElementBinding binding)
		{
			int i = List.Add(binding);
			binding.Bind(m_owner, m_owner.DataContext);
			return i;
		}

		public ElementBinding Add(string propertyName, string dataMember)
		{
			ElementBinding b = new ElementBinding(propertyName, dataMember);
			Add(b);
			return b;
		}

		/// <summary>Removes the binding of an element property.</summary>
		public void Remove(string propertyName)
		{
			ElementBinding b = this[propertyName];
			if (b != null) Remove(b);
		}

		public void Remove(ElementBinding binding)
		{
			binding.Unhook();
			List.Remove(binding);
		}

		protected override void OnClear()
		{
			foreach (ElementBinding b in List)
				b.Unhook();
		}

		public event CollectionChangeEventHandler CollectionChanged;

		protected override void OnInsertComplete(int index, object value) { OnCollectionChanged(CollectionChangeAction.Add, value); }
		protected override void OnRemoveComplete(int index, object value) { OnCollectionChanged(CollectionChangeAction.Remove, value); }
		protected override void OnClearComplete() { OnCollectionChanged(CollectionChangeAction.Refresh, null); }

		private void OnCollectionChanged(CollectionChangeAction action, object element)
		{
			if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(action, element));
		}

		internal void Bind(object context)
		{
			foreach (ElementBinding b in List)
				b.Bind(m_owner, context);
		}
	}
}
