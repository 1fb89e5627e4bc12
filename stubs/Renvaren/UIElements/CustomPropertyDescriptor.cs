// Stand-in for the missing System.ComponentModel.CustomPropertyDescriptor used by part 042's PropertyCacheCollection:
// a property descriptor that wraps another one (same name, attributes, type and value access).
namespace System.ComponentModel
{
	internal class CustomPropertyDescriptor : PropertyDescriptor
	{
		private readonly PropertyDescriptor m_pd;

		public CustomPropertyDescriptor(PropertyDescriptor pd) : base(pd) { m_pd = pd; }

		public override Type ComponentType { get { return m_pd.ComponentType; } }
		public override bool IsReadOnly { get { return m_pd.IsReadOnly; } }
		public override Type PropertyType { get { return m_pd.PropertyType; } }
		public override bool CanResetValue(object component) { return m_pd.CanResetValue(component); }
		public override object GetValue(object component) { return m_pd.GetValue(component); }
		public override void ResetValue(object component) { m_pd.ResetValue(component); }
		public override void SetValue(object component, object value) { m_pd.SetValue(component, value); }
		public override bool ShouldSerializeValue(object component) { return m_pd.ShouldSerializeValue(component); }
	}
}
