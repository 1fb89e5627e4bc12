///<summary>com管理画面</summary>
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;

namespace CbHardwareConfiguration
{
    /// <summary>
    /// COM CONFIGURATION LIST画面クラス
    /// </summary>
    internal partial class COMConfigurationListForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public COMConfigurationListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Reloads the COM configurations on each call and rebinds them, so calling Init again
            // after an edit refreshes the list.
            List<COMConfiguration> list = Command.GetCOMConfigurations();
            pLstComponent.DataSource = list;
            lblMsgAlert.ForeColor = Color.Red;
            // The alert row is shown only when no entry is named "COM8" and hidden otherwise; the
            // row index comes from the label's grid position rather than a fixed number.
            uiGridPanel1.Rows[uiGridPanel1.Children.GetGridPosition(this.lblMsgAlert).Row].Visible = !list.Exists(q => q.Name == "COM8");
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            // 画面を閉じる
            this.Close();
        }

        /// <summary>
        /// リストクリック
        /// </summary>
        private void pLstComponent_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
        {
            // With no selected item, no edit dialog is opened.
            if (pLstComponent.SelectedItem == null) { return; }

            var form = new COMConfigurationForm();
            form.Init(((COMConfiguration)pLstComponent.SelectedItem).Name);
            // ShowDialog blocks until the edit form closes, so the reload below sees any changes
            // made there.
            form.ShowDialog();

            Init();
        }

        /// <summary>
        /// 後片付け
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is released here, and only when disposing managed
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
