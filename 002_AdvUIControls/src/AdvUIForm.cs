/*
 * Gives each derived full-screen form a random six-character ID and, on Windows CE, a home button
 * and an entry in FormManager. OnLoad pushes the ID and subscribes to the static HomeRequested
 * event. When that event names this ID, the form closes itself through a one-tick timer, and
 * OnClosed unsubscribes and pops the ID. Show and ShowDialog record whether the form is modal, and
 * OnLoad reads that flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Renvaren.UIElements;
using System.Threading;
using System.Security.Cryptography;
using AdvUIControls;
using Log;

namespace AdvUIControls
{
	public class AdvUIForm : Form
	{
		private const string AVAILABLECHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
		private static readonly Random sRandom = new Random();

		private readonly string ID = GetUniqueID();
		private System.Windows.Forms.Timer pTimer;
		private bool _IsFormModal = false;

		/// <summary>
		/// Makes six draws from the shared Random, each an index from 0 to 61 into the 62-character
		/// AVAILABLECHARS.
		/// </summary>
		private static string GetUniqueID()
		{
			char[] chars = new char[6];
			Random rd = sRandom;

			for (int i = 0; i < chars.Length; i++)
			{
				chars[i] = AVAILABLECHARS[rd.Next(AVAILABLECHARS.Length)];
			}

			return new string(chars);
		}

		public bool DisableHomeButton { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			this.Name = ID;

			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(640, 480);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.WindowState = FormWindowState.Maximized;

			// maximized form covers only the working area
			this.Bounds = Screen.PrimaryScreen.WorkingArea;

			// Only non-modal forms on Windows CE get the home button. IsFormModal is already
			// correct here because Show and ShowDialog set it before the base call runs OnLoad.
			if (Environment.OSVersion.Platform == PlatformID.WinCE && DisableHomeButton == false && IsFormModal == false)
			{
				foreach (Control ctrl in this.Controls)
				{
					// Each panel whose ToString matches gets its own 40×40 home button, pinned to
					// the top-right corner.
					if (ctrl.ToString() == "AdvUIControls.AdvUIElementPanelControl")
					{
						AdvUIElementPanelControl panel = ((AdvUIElementPanelControl)ctrl);

						panel.SuspendElementLayout();

						UIButton button = new UIButton();

						panel.Children.Add(button);

						button.BackColor = button.PressedBackground.BackColor = Color.Transparent;
						button.BorderThickness = 0;
						button.DisabledBackground.BorderThickness = 0;
						button.FocusedBackground.BorderThickness = 0;
						button.ImageTransparentColor = Color.Magenta;
						button.IsFocusable = false;
						button.Layout = new ElementLayout(HAlignment.Right, VAlignment.Top, 0, 0, 0, 0, 40, 40);
						button.Name = "btnHome";
						button.Click += new UIMouseEventHandler(btnHome_Click);
						button.Image = AdvUIControls.Localization.Resource.Home36;

						panel.ResumeElementLayout(false);
					}



				}

				FormManager.Instance.Push(ID);
				FormManager.HomeRequested += new FormManager.FormEventHandler(FormManager_HomeRequested);
			}

			base.OnLoad(e);
		}

		private void btnHome_Click(object sender, UIMouseEventArgs e)
		{
			FormManager.Instance.Home();
		}

		/// <summary>
		/// Every registered form receives each HomeRequested event, so only the form with this ID
		/// closes.
		/// </summary>
		void FormManager_HomeRequested(object sender, string FormID)
		{
			if (FormID == ID)
			{
				CloseDelayed();
			}
		}

		/// <summary>
		/// Closing waits for a timer tick so the form does not close while HomeRequested is still
		/// being raised.
		/// </summary>
		private void CloseDelayed()
		{
			pTimer = new System.Windows.Forms.Timer();
			pTimer.Interval = 1; // desktop timers refuse 0
			pTimer.Tick += new EventHandler(pTimer_Tick);
			pTimer.Enabled = true;
		}

		/// <summary>
		/// The timer is taken down first so Close runs only once. An ObjectDisposedException is
		/// ignored when the form was disposed before the tick.
		/// </summary>
		void pTimer_Tick(object sender, EventArgs e)
		{
			pTimer.Enabled = false;

			pTimer.Tick -= new EventHandler(pTimer_Tick);
			pTimer.Dispose();
			pTimer = null;

			try
			{
				Invoke(new Action(this.Close));
			}
			catch (ObjectDisposedException) { }
		}

		protected override void OnClosed(EventArgs e)
		{
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				FormManager.HomeRequested -= new FormManager.FormEventHandler(FormManager_HomeRequested);
				FormManager.Instance.Pop(ID);
			}

			base.OnClosed(e);
		}

		public bool IsFormModal
		{
			get { return _IsFormModal; }
		}

		/// <summary>
		/// Returns Cancel without showing the form while FormManager reports an active keyboard.
		/// </summary>
		public DialogResult ShowDialog()
		{
			if (FormManager.Instance.ActiveKeyboard == true)
				return DialogResult.Cancel;

			_IsFormModal = true;
			return base.ShowDialog();
		}

		public void Show()
		{
			if (FormManager.Instance.ActiveKeyboard == true)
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
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvUIForm";
			this.WindowState = FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
	}
}
