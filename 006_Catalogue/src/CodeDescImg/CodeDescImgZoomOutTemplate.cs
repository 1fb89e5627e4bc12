using System;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Drawing;
using ColorSet = AdvUIControls.Drawing.ColorSet;
using AdvUIControls.Media;
using Renvaren.Drawing;
using Renvaren.UIElements;
using Shortcuts;
using DBLib;
using Catalogue.Code;


namespace Catalogue.CodeDescImg
{
	/// <summary>
	/// Szablon okna zbiorczego wyświetlania kolekcji obiektów (domyślnie wąskiego).
	/// </summary>
	/// <typeparam name="T">Klasa, która musi mieć właściwości <see cref="Code.CodeOnly.Code"/>
	/// <see cref="CodeDescImg.Description"/> oraz <see cref="CodeDescImg.Image"/>.</typeparam>
	/// <remarks>
	/// Tworzony w 2014 roku.  Szablon nie jest generyczny - można nadpisać style przez Xml.
	/// </remarks>
	///  @date 2014-01-21
	[ApplicationAccess(AccessLvl.Available.Run)]
	public partial class CodeDescImgZoomOutTemplate<T> : UIUserPanel
		where T : CodeDescImg
	{
		/// <summary>
		/// Tworzy szablon okna zbiorczego wyświetlania kolekcji obiektów.
		/// </summary>
		/// <param name="dbmanager">Menadżer danych do obsługi.</param>
		/// @date 2014-01-22
		protected CodeDescImgZoomOutTemplate(CodeDescImgDbManager<T> dbmanager)
		{
			InitializeComponent();

			initColors();

			// The subscription is removed in Dispose; both must stay paired or a disposed card
			// keeps receiving theme changes.
			ColorSet.CurrentColorSetChanged += this.currentColorSetChanged;

			// With no manager the card shows only the designer defaults and never follows the
			// current record.
			if (dbmanager == null)
				return;
			pDbmanager = dbmanager;
			pDbmanager.CurrentChanged += this.currentChanged;
			uiLabel.Text = pDbmanager.TextHeader;
		}

		private CodeDescImgDbManager<T> pDbmanager;

		#region AutoColors

		private bool pAutoColors = true;

		/// <summary>
		/// Wartość określa, czy kolory mają być automatycznie ustawiane z ColorSet
		/// </summary>
		/// <value>Domyślnie <b>true</b></value>
		/// <returns>Wartość atrybutu AutoColors.</returns>
		/// <remarks>Zmiana wartości powoduje, natychmiastową zmianę kolorów</remarks>
		public bool AutoColors
		{
			get { return pAutoColors; }
			set
			{
				pAutoColors = value;
				// Turning AutoColors back on reapplies the theme at once; turning it off leaves
				// the last applied colours in place.
				initColors();
			}
		}

		#endregion AutoColors

		/// <summary>
		/// Ustawia kolory zgodnie z wartością <see cref="AdvUIControls.Drawing.ColorSet.CurrentColorSet"/>, o ile <see cref="AutoColors"/> ma wartość <b>true</b>.
		/// </summary>
		/// @date 2014-03-13
		private void initColors()
		{
			if (!pAutoColors)
				return;

			BackColor = ColorSet.ThemeCardColor;
			ForeColor = ColorSet.ThemeTextColor;
		}

		/// @date 2014-03-13
		private void currentColorSetChanged(object sender, EventArgs e)
		{
			// The flag is checked before marshalling so a card with its own colours skips the
			// cross-thread Invoke entirely.
			if (!pAutoColors)
				return;

			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(this.currentColorSetChanged), new object[] { sender, e });
				return;
			}
			initColors();
		}

		/// <summary>
		/// Modyfikuje rozkład elementów UI do trybu compatctMode - mniejsza obsługa dotykowa, ale więcej widzimy danych.
		/// </summary>
		/// @date 2014-03-13
		public void SetCompactMode()
		{
			// Compact layout puts header and code on one 24-pixel row, 100 plus 200 wide, and
			// gives the description 64 pixels from y 24 instead of 40 from y 48.
			uiLabel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 100, 24);
			uiLabel.TextAlignment = Alignment.VCenter | Alignment.Right;

			uiLabelCode.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 100, 0, 0, 0, 200, 24);
			uiLabelCode.TextAlignment = Alignment.VCenter | Alignment.Center;
			uiLabelCode.Font = new System.Drawing.Font("Roboto", 12.0f, FontStyle.Bold);

			uiLabelDescription.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 24, 0, 0, 294, 64);
			uiLabelDescription.TextAlignment = Alignment.Top | Alignment.Left;
		}

		#region itemChanged

		private void currentChanged(System.Data.IDbCommand command)
		{
			if (pDbmanager == null)
				return;

			if (this.InvokeRequired)
			{
				// The handler re-enters itself on the UI thread with the same command argument.
				this.Invoke(new CurrentItemManager<T>.CurrentChangedHandler(this.currentChanged), new object[] { command });
				return;
			}

			string code = string.Empty;
			string description = string.Empty;
			// With no current record both labels are cleared to empty rather than keeping the
			// previous record's text.
			if (pDbmanager.Current != null)
			{
				code = pDbmanager.Current.Code;
				description = pDbmanager.Current.Description;
			}
			// The header is refreshed on every change, so a manager whose TextHeader varies is
			// reflected here.
			uiLabel.Text = pDbmanager.TextHeader;
			uiLabelCode.Text = code;
			uiLabelDescription.Text = description;
		}

		#endregion itemChanged

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			Beeper.Instance.Play();
			base.OnMouseDown(e);
		}
	}

}
