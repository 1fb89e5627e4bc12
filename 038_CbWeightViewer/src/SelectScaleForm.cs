/*
 * Lets the user pick a scale from Scale.GetScaleList() with the current one preselected, and
 * closes as soon as a selection is made. SelectedScale is then the item's text, or empty after the
 * close button.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;
namespace CbWeightViewer {
    internal partial class SelectScaleForm : System.Windows.Forms.Form {

        public SelectScaleForm(string current) {
            this.InitializeComponent();
            this.pLstComponent.DataSource = CbWeightViewer.Scale.GetScaleList();
            this.pLstComponent.SelectedItem = current;
            // Attached only after the preselection, so that assignment cannot trigger it and close
            // the form.
            pLstComponent.SelectedItemChanged += new EventHandler(pLstComponent_SelectedItemChanged);
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e) {
            this.pSelected = string.Empty;
            this.Close();
        }

        private string pSelected = string.Empty;
        public string SelectedScale {
            get {
                return this.pSelected;
            }
        }

        private void pLstComponent_SelectedItemChanged(object sender, EventArgs e) {
            // A negative index means nothing is selected, so the form stays open.
            if (this.pLstComponent.SelectedIndex < 0) {
                return;
            }
            this.pSelected = this.pLstComponent.SelectedItem.ToString();
            this.Close();
        }

    }
}
