using System;
using System.Windows.Forms;
using System.Drawing;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.AlphaDraw;

namespace DorteTor.AdvUIControls.Base
{
	public partial class BaseForm
		: Form
	{
		private bool pAutoColors;

		/// <summary>
		/// Constructor
		/// </summary>
		public BaseForm()
		{
			InitializeComponent();
			// The form sees key events before its child controls.
			KeyPreview = true;
		}

		/// <summary>
		/// Enable or disable the usage of Theme Colors
		/// </summary>
		public bool AutoColors
		{
			get { return pAutoColors; }
			set { pAutoColors = value; }
		}

		private BasePanel basePanel;
		/// <summary>
		/// This method must be called to set the interest panel of the form 
		/// </summary>
		/// <param name="panel">Panel to visualize in this form</param>
		public void SetMainPanel(BasePanel panel)
		{
			// Centred with zero margin.
			SetMainPanel(panel, Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, new Renvaren.UIElements.Thickness(0));
		}

		/// <summary>
		/// This method must be called to set the interest panel of the form 
		/// </summary>
		/// <param name="panel">Panel to visualize in this form</param>
		public void SetMainPanel(BasePanel panel, Renvaren.UIElements.HAlignment hAlignment, Renvaren.UIElements.VAlignment vAlignment, Renvaren.UIElements.Thickness margin)
		{
			// Any previous panel is removed from the control; its DialogResultSetted handler is
			// still attached.
			basePanel = panel;

			panelControl.SuspendElementLayout();
			panelControl.Children.Clear();
			panelControl.Children.Add(basePanel);

			//This initialize the layout of the panel
			basePanel.Layout = new Renvaren.UIElements.ElementLayout(hAlignment, vAlignment, margin, basePanel.Size);

			//Attach event to catch Close event
			basePanel.DialogResultSetted += panel_DialogResultSetted;
			// Copied once here, so changing AutoColors later does not reach a panel already set.
			basePanel.AutoColors = pAutoColors;

			panelControl.ResumeElementLayout(false);
		}

		/// <summary>
		/// Response to the DialogeResult event asked by the BasePanel
		/// </summary>
		/// <param name="sender">BasePanel</param>
		/// <param name="result">DialogResult</param>
		private void panel_DialogResultSetted(object sender, System.Windows.Forms.DialogResult result)
		{
			//Remove event because BasePanel may be not disposed
			basePanel.DialogResultSetted -= panel_DialogResultSetted;

			// Setting DialogResult ends a ShowDialog loop; Close also covers forms shown without
			// it.
			DialogResult = result;
			Close();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			//Needed to refuse the GDI
		}

		protected override void OnLoad(EventArgs e)
		{
			// OnLoad and OnActivated alternate two passes: the first sets full-screen bounds, the
			// next also makes the form TopMost and applies the bounds again.
			bool preInit = m_initState;
			if (preInit)
				PostInit();

			base.OnLoad(e);

			if (!preInit)
				PreInit();
		}

		protected override void OnActivated(EventArgs e)
		{
			bool preInit = m_initState;
			if (preInit)
				PostInit();

			base.OnActivated(e);

			if (!preInit)
				PreInit();
		}

		private void PreInit()
		{
			if (InvokeRequired)
			{
				Invoke(new Action(PreInit));
				return;
			}
			// Uses full screen bounds, not the working area, so the form also covers the taskbar.
			Rectangle winSize = Screen.PrimaryScreen.Bounds;
			
			Platform.SetBounds(Handle, winSize);
			
			// Arms PostInit for the next load or activation.
			m_initState = true;
		}

		//First Activate ok, but does not occupy the full screen
		private void PostInit()
		{
			if (InvokeRequired)
			{
				Invoke(new Action(PostInit));
				return;
			}
			
			TopMost = true;
			
			Rectangle winSize = Screen.PrimaryScreen.Bounds;
			
			Platform.SetBounds(Handle, winSize);
			
			// Resets so the following activation runs PreInit again.
			m_initState = false;
			
		}

		private bool m_initState;
	}
}
