/*
 * Reads and writes a styled property value. The base class does this through caller-supplied get
 * and set delegates, and the default subclass does it through the component's PropertyDescriptor.
 */
namespace Renvaren.UIElements.Themes
{
    using System;
    using System.ComponentModel;

    public class UIStyledProperty
    {
        #region Fields

        private GetValueHandler m_getHandler;
        private SetValueHandler m_setHandler;

        #endregion Fields

        #region Constructors

        public UIStyledProperty()
        {
        }

        public UIStyledProperty(SetValueHandler setHandler)
            : this(null, setHandler)
        {
        }

        public UIStyledProperty(GetValueHandler getHandler, SetValueHandler setHandler)
        {
            m_getHandler = getHandler;
            m_setHandler = setHandler;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// With no get handler the value is null; the descriptor is not used here.
        /// </summary>
        public virtual object GetValue(object component, PropertyDescriptor pd)
        {
            if (m_getHandler != null)
                return m_getHandler(component);
            return null;
        }

        /// <summary>
        /// With no set handler the assignment is dropped.
        /// </summary>
        public virtual void SetValue(object component, object value, PropertyDescriptor pd)
        {
            if (m_setHandler != null)
                m_setHandler(component, value);
        }

        #endregion Methods

        #region Properties

        public virtual bool RequirePropertyDescriptor
        {
            get
            {
                return false;
            }
        }

        internal bool HasSetHandler
        {
            get
            {
                return m_setHandler != null;
            }
        }

        #endregion Properties
    }

    public class UISDefaultStyledProperty : UIStyledProperty
    {
        public UISDefaultStyledProperty()
        {
        }

        /// <summary>
        /// Returns null when no descriptor is given, and setting a value without one does nothing.
        /// </summary>
        public override object GetValue(object component, PropertyDescriptor pd)
        {
            if (pd != null)
                return pd.GetValue(component);
            return null;
        }

        public override void SetValue(object component, object value, PropertyDescriptor pd)
        {
            if (pd != null)
            {
                // For enum properties the value must be the member name as a string, matched
                // ignoring case. A non-string value becomes null through the as-cast, and
                // Enum.Parse then throws.
                if (pd.PropertyType.IsEnum)
                    value = Enum.Parse(pd.PropertyType, value as string, true);
                pd.SetValue(component, value);
            }
        }

        /// <summary>
        /// Returns true because this subclass reads and writes only through a descriptor, whereas
        /// the delegate-based base class returns false.
        /// </summary>
        public override bool RequirePropertyDescriptor
        {
            get
            {
                return true;
            }
        }
    }
}
