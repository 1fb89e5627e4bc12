/*
 * Shows a detail view in a maximized, borderless form, below a caption carrying the given name and
 * above a localized close button. It gives the view a virtual keyboard attached to this form.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls;

namespace ManagedFramework.ConfigurationSystem.Graphics
{
	public partial class ConfigurationDetailFormNew : Form
	{
		private AdvKeyboard pVirtualKeyboard;
		private InstanceConfigDetailViewNew DetailView;

		public ConfigurationDetailFormNew(string name, InstanceConfigDetailViewNew detailView)
		{
			InitializeComponent();
			this.Text = pCaption.Text = name;
			pBtnClose.Text = ManagedFramework.Localization.Resources.Resource.pBtnCancel;
			DetailView = detailView;
			DetailView.Margin = new Thickness(5);
			pVirtualKeyboard = new AdvKeyboard(this);
			DetailView.VirtualKeyboard = pVirtualKeyboard;
			pGridPanel.Children.Add(DetailView, 0, 1);
		}

		/// <summary>
		/// Takes the view out of the grid before closing.
		/// </summary>
		private void btnEsc_Click(object sender, UIMouseEventArgs e)
		{
			if (DetailView != null)
			{
				pGridPanel.Children.Remove(this.DetailView);
			}
			Close();
		}
	}
}
