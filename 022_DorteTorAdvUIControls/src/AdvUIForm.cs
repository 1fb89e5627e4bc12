/*
 * Gives each form a random six-character ID and, on Windows CE, adds a home button to each element
 * panel among its direct child controls, then registers the ID with FormManager. Pressing the
 * button calls FormManager.Home, which raises HomeRequested once per registered ID. The form whose
 * ID matches then closes itself through a one-tick timer. OnClosed unsubscribes and pops the ID.
 * Show and ShowDialog set the modal flag before the form loads, so modal forms get no button and
 * no registration.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using DorteTor.AdvUIControls.Resources;

namespace DorteTor.AdvUIControls
{
	//Form that has Home Button on (PocketPC only)
	public class AdvUIForm
		: Form
	{
		private static readonly Random rnd = new Random();

		/// <summary>
		/// Six characters from 62 letters and digits; OnLoad copies it into Name, and FormManager
		/// tracks the form by it.
		/// </summary>
		private readonly string ID = GetUniqueID();

		private Timer pTimer;

		private bool _IsFormModal;

		#region Code Behind Events

		private static string GetUniqueID()
		{
			char[] array = new char[6];

			const string cAlfaNums = @"ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

			for (int i = 0; i < array.Length; i++)
			{
				array[i] = cAlfaNums[rnd.Next(cAlfaNums.Length)];
			}

			return new string(array);
		}

		public bool DisableHomeButton { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			Name = ID;

			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(640, 480);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			WindowState = FormWindowState.Maximized;

			//Fullscreen on PocketPC
			Bounds = Screen.PrimaryScreen.WorkingArea;

			// Read during load, so DisableHomeButton must be set before the form is shown.
			if (Environment.OSVersion.Platform == PlatformID.WinCE && !DisableHomeButton && !IsFormModal)
			{
				// Only direct children are checked, not panels nested deeper.
				foreach (Control obj in Controls)
				{
					// Matches on the control's type, so only element panels get the home button.
					if (obj is AdvUIElementPanelControl)
					{
						AdvUIElementPanelControl advElementCtrl = (AdvUIElementPanelControl)obj;

						//Performance!
						advElementCtrl.SuspendElementLayout();

						UIButton HomeButton;
						advElementCtrl.Children.Add(HomeButton = new UIButton());
						HomeButton.BackColor = HomeButton.PressedBackground.BackColor = System.Drawing.Color.Transparent;
						HomeButton.BorderThickness = 0;
						HomeButton.DisabledBackground.BorderThickness = 0;
						HomeButton.FocusedBackground.BorderThickness = 0;
						HomeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
						HomeButton.IsFocusable = false;
						// A 40 by 40 button in the top right corner with no margin.
						HomeButton.Layout = new ElementLayout(HAlignment.Right, VAlignment.Top, 0, 0, 0, 0, 40, 40);
						HomeButton.Name = "btnHome";
						HomeButton.Click += btnHome_Click;
						HomeButton.Image = Resource.Home36;

						//Response
						advElementCtrl.ResumeElementLayout(false);
					}
				}

				// Only non-modal forms are pushed.
				FormManager.Instance.Push(ID);
				FormManager.HomeRequested += FormManager_HomeRequested;
			}

			base.OnLoad(e);
		}

		private void btnHome_Click(object sender, UIMouseEventArgs e)
		{
			FormManager.Instance.Home();
		}

		private void FormManager_HomeRequested(object sender, string FormID)
		{
			if (FormID == ID)
				CloseDelayed();
		}

		/// <summary>
		/// Closing is deferred to a 1 ms timer so that Close does not run inside the
		/// HomeRequested loop in FormManager.Home, which is still walking its copy of the stack.
		/// </summary>
		private void CloseDelayed()
		{
			pTimer = new Timer();
			pTimer.Interval = 1; // desktop timers refuse 0
			pTimer.Tick += pTimer_Tick;
			pTimer.Enabled = true;
		}

		private void pTimer_Tick(object sender, EventArgs e)
		{
			// The timer is stopped and disposed on its first tick, so the close runs once.
			pTimer.Enabled = false;
			pTimer.Tick -= pTimer_Tick;
			pTimer.Dispose();
			pTimer = null;
			try
			{
				// If the form is already disposed, the close is skipped.
				Invoke(new Action(Close));
			}
			catch (ObjectDisposedException) { }

		}

		protected override void OnClosed(EventArgs e)
		{
			// Popping an ID that was never pushed removes nothing.
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				FormManager.HomeRequested -= FormManager_HomeRequested;
				FormManager.Instance.Pop(ID);
			}
			base.OnClosed(e);
		}

		#endregion

		public bool IsFormModal
		{
			get
			{
				return _IsFormModal;
			}
		}

		public new DialogResult ShowDialog()
		{
			//if "ShowDialog" called when virtual keyboard is active 
			if (FormManager.Instance.ActiveKeyboard)
				return DialogResult.Cancel;

			// Set before base.ShowDialog, so OnLoad already sees the form as modal.
			_IsFormModal = true;

			return base.ShowDialog();
		}

		public new void Show()
		{
			//if "Show" called when virtual keyboard is active 
			if (FormManager.Instance.ActiveKeyboard)
				return;

			_IsFormModal = false;

			base.Show();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AdvUIForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvUIForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
	}
}
