/*
 * Shows one CodeDescImg as code, description and image in a grid layout. The constructor fills the
 * caption labels from localized resources. Assigning DataContext pushes the item's fields into the
 * labels on the UI thread. Assigning the image text triggers loading of the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DBLib.DataManager;
using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Media;
using Shortcuts;
using Catalogue.Code;
using Catalogue.Localization;
using ManagedFramework.Utility;

namespace Catalogue.CodeDescImg
{
	/// <summary>
	/// Szablon dodatkowego okna zbiorczego wyświetlania kolekcji obiektów (poszerzonego).
	/// </summary>
	/// <remarks>
	/// Tworzony w 2014 roku. Szablon nie jest generyczny - można nadpisać style przez Xml.
	/// </remarks>
	/// @date 2014-01-21
	[ApplicationAccess(AccessLvl.Available.NonAccess)]
	public partial class CodeDescImgListZoomInTemplate : UIUserPanel
	{
		#region Konstruktory

		/// @date 2015-06-30
		public CodeDescImgListZoomInTemplate()
		{
			InitializeComponent();

			initResource();
		}

		private void initResource()
		{
			uiLabelCodeText.Text = Resource.txt_Code;
			uiLabelDescriptionText.Text = Resource.txt_Desc;
		}

		#endregion Konstruktory

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			Beeper.Instance.Play();
			base.OnMouseDown(e);
		}

		private void uiImage_TextChanged(object sender, EventArgs e)
		{
			uiImage.SetAlphaImage(ManagedFramework.Utility.Localizator.GetCustomImagePath(uiImage.Text));
		}

		#region Handlers

		private void uiGridPanelBack_MouseDown(object sender, UIMouseEventArgs e)
		{
			// This calls the base handler directly and bypasses the OnMouseDown override, so
			// clicks on the inner panels do not play the beep.
			base.OnMouseDown(e);
		}

		private void uiGridPanelBack_MouseUp(object sender, UIMouseEventArgs e)
		{
			base.OnMouseUp(e);
		}

		#endregion Handlers

		#region ICurrent<CodeDesc>

		/// @date 2015-06-30
		public override object DataContext
		{
			get { return base.DataContext; }
			set
			{
				base.DataContext = value;
				// The value must be a CodeDescImg, or this cast throws.
				this.setData(this, (CodeDescImg)value);
			}
		}

		#endregion ICurrent<CodeDesc>

		#region itemChanged

		private delegate void setDataDelegate(object sender, CodeDescImg item);

		private void setData(object sender, CodeDescImg item)
		{
			// Invoke marshals the call to the UI thread synchronously, then returns so the labels
			// are set only once.
			if (this.InvokeRequired)
			{
				this.Invoke(new setDataDelegate(this.setData), new object[] { sender, item });
				return;
			}

			uiLabelCode.Text = item.Code;
			uiLabelDescription.Text = item.Description;
			// Setting this text fires uiImage_TextChanged, which loads the image from the path
			// returned by Localizator.
			uiImage.Text = item.Image;
		}

		#endregion itemChanged
	}
}
