/*
 * Shows a prompt dialog in which a text box is laid over the first, disabled menu item of the base
 * popup menu, with OK and optionally Cancel items below it. The static Show methods put the
 * default text, multiline flag and password character into a TextBoxParams passed as user data.
 * OnLoad copies them into the text box and sizes the covered item, and OnClosed copies the edited
 * text back so Show can return it. Keys the text box would otherwise swallow are forwarded to the
 * form so menu navigation and Enter handling keep working. On Pocket PC, OnResize centres title
 * and menu in the space above the soft input panel.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace Renvaren.Controls.MessageBox
{
	/// <summary> InputBoxForm with user defined text instead of buttons, </summary>
	internal class InputBoxForm : PopupMenuForm
	{
		public InputBoxForm(object defaultResult) :
			base(defaultResult)
		{

			if (Platform.IsPocketPC)
			{
				Menu = new MainMenu();
			}
			m_textBox = new TextBox();
			m_textBox.BorderStyle = BorderStyle.FixedSingle;
			m_textBox.KeyDown += TextBoxKeyDown;
			m_textBox.KeyUp += TextBoxKeyUp;
			Controls.Add(m_textBox);
		 
		}


		void TextBoxKeyDown(object sender, KeyEventArgs e)
		{
			// Because && binds tighter than ||, Escape is forwarded even in multiline mode, while
			// Up, Down and Enter stay in a multiline box for line editing. Setting Handled keeps
			// the text box from acting on a forwarded key as well.
			if (!m_textBox.Multiline && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) || e.KeyCode == Keys.Escape)
			{
				OnKeyDown(e);
				e.Handled = true;
			}
		}

		void TextBoxKeyUp(object sender, KeyEventArgs e)
		{
			if (!m_textBox.Multiline && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter) || e.KeyCode == Keys.Escape)
			{
				OnKeyUp(e);
				e.Handled = true;
			}
		}

		public static string Show(MessageBoxIcon icon, string prompt, string defaultResponse, bool multiline, char passwordChar)
		{
			TextBoxParams textParams = new TextBoxParams(defaultResponse, multiline, passwordChar); 
			// The unlabeled disabled first item only reserves the row the text box covers. Any
			// result other than OK yields an empty string rather than the default text.
			DialogResult result = Show<DialogResult, InputBoxForm>(icon, true, prompt, DialogResult.OK, DialogResult.Cancel, textParams,
				new MenuItem(null, null){Enabled = false},
				new MenuItem(DefaultButtonLabels[DialogResult.OK], DialogResult.OK),
				new MenuItem(DefaultButtonLabels[DialogResult.Cancel], DialogResult.Cancel));
			return result == DialogResult.OK ? textParams.Text : string.Empty;
		}

        public static DialogResult Show(MessageBoxIcon icon, string prompt, ref string response, bool multiline, char passwordChar, InputBoxExButtons buttons)
	    {
	        TextBoxParams textParams = new TextBoxParams(response, multiline, passwordChar);
	        MenuItem[] items = buttons == InputBoxExButtons.OK
	                               ? new[]
	                                     {
	                                         new MenuItem(null, null) {Enabled = false},
	                                         new MenuItem(DefaultButtonLabels[DialogResult.OK], DialogResult.OK)
	                                     }
	                               : new[]
	                                     {
	                                         new MenuItem(null, null) {Enabled = false},
	                                         new MenuItem(DefaultButtonLabels[DialogResult.OK], DialogResult.OK),
	                                         new MenuItem(DefaultButtonLabels[DialogResult.Cancel], DialogResult.Cancel)
	                                     };

	        // Cancel is passed only when a Cancel item exists; the OK-only dialog passes None.
	        DialogResult defaultResult = buttons == InputBoxExButtons.OK ? DialogResult.None : DialogResult.Cancel;
	        DialogResult result = Show<DialogResult, InputBoxForm>(icon, true, prompt, DialogResult.OK, defaultResult, textParams, items);
	        // On any non-OK result the caller's response is replaced by an empty string, so its
	        // prior value is lost.
	        response = result == DialogResult.OK ? textParams.Text : string.Empty;
	        return result;
	    }

	    protected override void UpdateSettings()
		{
			// m_textBox is still null until the constructor body assigns it, so an earlier call
			// skips the font.
			if (m_textBox != null)
				m_textBox.Font = Settings.InputBoxTextFont;

			base.UpdateSettings();
		}


		protected override void OnLoad(EventArgs e)
		{

			this.AutoDefaultResult = false;
			if (m_menu != null && m_menu.Items != null && m_menu.Items.Length > 0)
			{
				// The covered item takes the text box height; multiline triples it, e.g. 20
				// becomes 60, and the box is stretched to match.
				m_menu.Items[0].Height = m_textBox.Height;
				TextBoxParams textParams = this.UserData as TextBoxParams;
				if (textParams != null && m_textBox != null)
				{
					m_textBox.Text = textParams.Text;
					m_textBox.PasswordChar = textParams.PasswordChar;
					m_textBox.Multiline = textParams.Multiline;
					if( textParams.Multiline ) {
						m_menu.Items[0].Height *= 3;
						m_textBox.Height = m_menu.Items[0].Height;
					}
					// Places the caret after the default text; OnActivated then scrolls it into
					// view.
					m_textBox.SelectionStart = m_textBox.Text.Length;
				}
				m_menu.Items = m_menu.Items;
			}
			base.OnLoad(e);
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			if (m_textBox != null)
				m_textBox.ScrollToCaret();
		}

		protected override void OnClosed(EventArgs e)
		{
			if (m_menu != null && m_menu.Items != null && m_menu.Items.Length > 0)
			{
				TextBoxParams textParams = this.UserData as TextBoxParams;
				if (textParams != null && m_textBox != null)
				{
					// The text is copied back before base.OnClosed so the Show methods can read it
					// from the shared TextBoxParams.
					textParams.Text = m_textBox.Text;
				}
			}

			if (DialogResult == DialogResult.OK)
			{
				this.Result = m_defaultResult;
			}

			base.OnClosed(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			if (Platform.IsPocketPC && m_title != null && m_menu != null)
			{
				// layout of title and menu
				Rectangle bounds = Bounds;
				// Example: height 320, input panel 80, title 30, menu 100 gives top = (240 - 130)
				// / 2 = 55; a negative value is clamped to 0.
				bounds.Height -= GetInputPanelHeight();

				int top = (bounds.Height - m_title.Height - m_menu.Height) / 2;
				if (top < 0)
					top = 0;

				m_title.Top = top;
				m_menu.Top = m_title.Bottom;
			}

			// layout of text box
			if (m_textBox != null)
			{
				// The text box sits over the menu's top row, at the menu's width and its own
				// height.
				m_textBox.Bounds = new Rectangle(m_menu.Left, m_menu.Top, m_menu.Width, m_textBox.Height);
			}
		}


		/// <summary>
		/// Loads the Windows CE forms assembly trying versions 1.0, 2.0 and 3.5 in turn, creates
		/// its InputPanel by reflection, reads Bounds through TypeDescriptor and disposes the
		/// panel. Any failure, including the last load throwing, returns 0.
		/// </summary>
		private int GetInputPanelHeight()
		{
			try
			{
				Assembly ipAssembly = null;
				try
				{
					ipAssembly = Assembly.Load("Microsoft.WindowsCE.Forms, Version=1.0.0.0, Culture=neutral, PublicKeyToken=969db8053d3322ac");
				}
				catch
				{
					try
					{
						ipAssembly = Assembly.Load("Microsoft.WindowsCE.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=969db8053d3322ac");
					}
					catch
					{
						ipAssembly = Assembly.Load("Microsoft.WindowsCE.Forms, Version=3.5.0.0, Culture=neutral, PublicKeyToken=969db8053d3322ac");
					}
				}
				if (ipAssembly != null)
				{
					Type inputPanelType = ipAssembly.GetType("Microsoft.WindowsCE.Forms.InputPanel");
					Component inputPanel = Activator.CreateInstance(inputPanelType) as Component;
					if (inputPanel != null)
					{
						try
						{
							Rectangle InputPanelBounds = (Rectangle)TypeDescriptor.GetProperties(inputPanel)["Bounds"].GetValue(inputPanel);
							return InputPanelBounds.Height;
						}
						finally
						{
							inputPanel.Dispose();
						}
					}
				}
			}
			catch
			{
			}
			return 0;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// process only keys not processed in textbox
			if (!e.Handled)
			{
				m_keyDown = true;
				// With AutoDefaultButton off, Enter is handled here: key-down and key-up each call
				// ClickDefaultButton, with the flag pairs (true, false) and (false, true).
				if (!InputBoxEx.Settings.AutoDefaultButton)
				{
					if (e.KeyCode == Keys.Enter)
					{
						ClickDefaultButton(true, false, m_defaultResult);
						e.Handled = true;
					}
				}
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// Key-up acts only after an unhandled key-down on this form, so releasing a key
			// pressed before the form got focus does nothing.
			if (m_keyDown && !e.Handled)
			{
				if (!InputBoxEx.Settings.AutoDefaultButton)
				{
					if (e.KeyCode == Keys.Enter)
					{
						ClickDefaultButton(false, true, m_defaultResult);
						e.Handled = true;
					}
				}
			}
			m_keyDown = false;
		}

		#region Private - TextBoxParams

		/// <summary>
		/// Shared holder between a Show call and its form instance; Text is both the initial value
		/// and the edited result.
		/// </summary>
		private class TextBoxParams
		{
			public string Text;
			public bool Multiline;
			public char PasswordChar;
			public TextBoxParams(string text, bool multiline, char passwordChar)
			{
				Text = text;
				Multiline = multiline;
				PasswordChar = passwordChar;
			}
		}
		#endregion

		#region Private - Fields

		private TextBox m_textBox = null;
		private bool m_keyDown;

		#endregion
	}
}
