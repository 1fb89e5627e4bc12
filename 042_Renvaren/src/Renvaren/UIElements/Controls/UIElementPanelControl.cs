/*
 * Hosts a UIPanel inside a UIElementControl so that a panel of child elements can be placed as a
 * control. The panel's children and scrolling settings are exposed by forwarding each property to
 * the current panel. Installing a panel through the PanelType constructor, the PanelType setter,
 * the UIControl setter or the Panel setter itself ends in the Panel setter. That setter disposes
 * the previous panel, applies theme defaults when the new one has no background, registers this
 * control as its container and rearranges it. Changing PanelType builds a panel of the new layout
 * kind from the current one, moves the child elements across and installs it through that same
 * setter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Renvaren.UIElements;
using System.Windows.Forms;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;
using System.Xml;

namespace Renvaren.UIElements.Controls
{
	public class UIElementPanelControl : UIElementControl
	{
		/// <summary>
		/// The panel currently hosted; once the Panel setter has run it is also the object the base
		/// class holds as its element control.
		/// </summary>
		private UIPanel m_panel;
		/// <summary>
		/// Layout kind chosen through the PanelType constructor or property; the PanelType setter
		/// compares against it so that assigning the same kind does not rebuild the panel.
		/// </summary>
		private PanelType m_panelType;

		#region Construction
		internal UIElementPanelControl(UIReader reader) : base(reader)
		{}
		/// <summary>
		/// Creates a plain UIPanel, then gives it the theme's window background, text color and
		/// default appearance before taking the panel's default size.
		/// </summary>
		public UIElementPanelControl() : base(new UIPanel())
		{
            m_panel = (UIPanel)UIControl;

			#region default fonts and colors

            m_panel.BackColor = UIThemeManager.ThemeStyle.Window;
            m_panel.ForeColor = UIThemeManager.ThemeStyle.Text;
            m_panel.m_baseAppearance.AppearanceStyle = AppearanceStyle.Default;
			#endregion

			Size = m_panel.DefaultSize;
		}

		/// <summary>
		/// Wraps an existing panel; theme colors are applied only when it has no normal background
		/// brush, so a panel that already has one keeps its look.
		/// </summary>
		public UIElementPanelControl(UIPanel panel): base(panel)
		{	
			m_panel = (UIPanel) UIControl;
            if (UIBrushBase.IsNull(m_panel.NormalBackground))
            {
                m_panel.BackColor = UIThemeManager.ThemeStyle.Window;
                m_panel.ForeColor = UIThemeManager.ThemeStyle.Text;
                m_panel.m_baseAppearance.AppearanceStyle = AppearanceStyle.Default;
            }
			Size = m_panel.DefaultSize;
		}
		/// <summary>
		/// CreatePanel runs as the base constructor argument, so the panel for the chosen kind
		/// exists before the kind is recorded here.
		/// </summary>
		public UIElementPanelControl(PanelType panelType) : base(CreatePanel(panelType))
		{
			m_panelType = panelType;
			m_panel = (UIPanel) UIControl;
			Size = m_panel.DefaultSize;
		}

		#endregion
		#region Properties
        public override UIControl UIControl
        {
            get 
            { 
                return base.UIControl;
            }
            set 
            {
                // Any value that is not a panel is rejected; accepted values go through Panel so
                // the old panel is disposed and the new one registered.
                if (value == null || !(value is UIPanel))
                    throw new ArgumentException("ElementCtrl must be UIPanel");

                Panel = (UIPanel)value;
            }
        }

		
        /// <summary>
        /// Returns null while no panel is present; Content visibility lets the designer serialize
        /// the child elements themselves.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIElement.UIElementCollection Children 
		{
			get 
			{
				if(m_panel == null) return null;
				return m_panel.Children;
			}
		}

		#endregion

		#region Overrides
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIPanel Panel {
			get { return m_panel; }
			set 
			{
                if (value == null)
                    throw new ArgumentException("Panel value can't be null.");

                // The replaced panel is disposed here, so any children to keep must be moved out
                // before assigning, as the PanelType setter does.
                if (m_panel != null)
                    m_panel.Dispose();

				m_panel = value;
                if (UIBrushBase.IsNull(m_panel.NormalBackground))
                {
                    m_panel.BackColor = UIThemeManager.ThemeStyle.Window;
                    m_panel.m_baseAppearance.AppearanceStyle = AppearanceStyle.Default;
                }

				// Point the base control field at the new panel, make this control its container,
				// and only then rearrange it.
				m_elementCtrl = m_panel;
				m_panel.SetContainer(this, null);
				m_panel.Rearrange();
			}
		}

		
		/// <summary>
		/// Maps a layout kind to a new panel; the four layout kinds return their own classes as
		/// constructed, and any other value yields a plain UIPanel with the theme's window
		/// background and default appearance.
		/// </summary>
		internal static UIPanel CreatePanel(PanelType type)
		{
			switch(type)
			{
				case PanelType.StackPanel:
					return new UIStackPanel();
				case PanelType.WrapPanel:
					return new UIWrapPanel();
				case PanelType.UniformGrid:
					return new UIUniformGrid();
                case PanelType.Grid:
                    return new UIGridPanel();
				default:
					UIPanel p = new UIPanel();
                    p.BackColor = UIThemeManager.ThemeStyle.Window;
                    p.m_baseAppearance.AppearanceStyle = AppearanceStyle.Default;
					return p;
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PanelType PanelType
		{
			get {return m_panelType;}
			set 
			{
				if(m_panelType != value)
				{
					UIPanel p = null;
					m_panelType = value;
					// Each new panel is built from the current one cast to UIScrollView, so that
					// cast must hold or an InvalidCastException is thrown.
					if(m_panelType == PanelType.StackPanel) p = new UIStackPanel((UIScrollView)m_panel);
					else if(m_panelType == PanelType.WrapPanel) p = new UIWrapPanel((UIScrollView)m_panel);
					else if(m_panelType == PanelType.UniformGrid) p = new UIUniformGrid((UIScrollView)m_panel);
					else if(m_panelType == PanelType.Grid) p = new UIGridPanel((UIScrollView)m_panel);
					else p = new UIPanel((UIScrollView)m_panel);

					// Children move to the new panel before Panel disposes the old one; swapping
					// these two steps would dispose the panel still holding them.
					p.MoveElements(m_panel);
					Panel = p;
				}
			}
		}
		
		/// <summary>
		/// These scrolling and scroll bar properties keep no state of their own and read or write
		/// the current panel directly.
		/// </summary>
		public int TouchScrollFriction {
			get {
				return m_panel.TouchScrollFriction;
			}
			set {
				m_panel.TouchScrollFriction = value;
			}
		}
		[System.Xml.Serialization.XmlIgnore]
		public int TouchScrollSensitivity {
			get {
				return m_panel.TouchScrollSensitivity;
			}
			set {
				m_panel.TouchScrollSensitivity = value;
			}
		}

		[DefaultValue(ScrollDirection.Both)]
		public ScrollDirection AllowedScrollDirection
		{
			get {return m_panel.AllowedScrollDirection;}
			set 
			{
				m_panel.AllowedScrollDirection = value;
			}
		}

		[DefaultValue(BounceMode.BothSides)]
		public BounceMode BounceMode
		{
			get {return m_panel.BounceMode;}
			set 
			{
				m_panel.BounceMode = value;
			}
		}

		[Obsolete("Use property \"ScrollBarsMode=ScrollBarsMode.AutoHide\" instead of \"AutoHideScrollers\" ")]
		public bool AutoHideScrollers 
		{ 	
			get {return m_panel.AutoHideScrollers;}
			set {m_panel.AutoHideScrollers = value;}
		}

		public ScrollBarsMode ScrollBarsMode 
		{ 	
			get {return m_panel.ScrollBarsMode;}
			set {m_panel.ScrollBarsMode = value;}
		}

		public ScrollBars ScrollBarsVisibility 
		{ 	
			get {return m_panel.ScrollBarsVisibility;}
			set {m_panel.ScrollBarsVisibility = value;}
		}

		public int HorizontalScrollBarSize 
		{ 	
			get {return m_panel.HorizontalScrollBarSize;}
			set {m_panel.HorizontalScrollBarSize = value;}
		}
		
		/// <summary>
		/// Designer ShouldSerialize pattern: the panel decides whether its horizontal bar size is
		/// written out.
		/// </summary>
		protected bool ShouldSerializeHorizontalScrollBarSize()
		{
			return m_panel.ShouldSerializeHorizontalScrollBarSize();
		}

		public int VerticalScrollBarSize 
		{ 	
			get {return m_panel.VerticalScrollBarSize;}
			set {m_panel.VerticalScrollBarSize = value;}
		}

		protected bool ShouldSerializeVerticalScrollBarSize()
		{
			return m_panel.ShouldSerializeVerticalScrollBarSize();
		}

		public Size DocumentMinSize 
		{ 	
			get {return m_panel.DocumentMinSize;}
			set {m_panel.DocumentMinSize = value;}
		}

		/// <summary>
		/// Unlike the other forwarding properties this one tolerates a missing panel: reading gives
		/// null and setting does nothing.
		/// </summary>
		public override ContextMenu ContextMenu
		{
			get
			{
				if(m_panel != null)
					return m_panel.ContextMenu;
				return null;
			}
			set
			{
				if(m_panel != null)
					m_panel.ContextMenu = value;
			}
		}

		#endregion
	}
}
