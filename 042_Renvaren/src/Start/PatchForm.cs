/*
 * A small borderless dialog that lists installed patches and installed BSP patches in two list
 * views, both filled once in the constructor from ProcessManager. It is centered on the primary
 * screen, framed by a black outline drawn in Paint, and closed by its Back button.
 */
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Start
{
    public class PatchForm : Form
    {
        private System.ComponentModel.IContainer components;
        private UIElementPanelControl uiElementPanelControl1;
        private UILabel pLblPatch;
        private UIButton btnBack;
        private UILabel pLblPatchBSP;
        private UIListView pListPatch;
        private UIListView pListPatchBSP;

        public PatchForm()
        {
            InitializeComponent();
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Centers against the working area's size: for a 1280x800 area and this 400x380 form,
            // the location is (440, 210).
            this.Location = new Point((r.Width - this.Width) / 2, (r.Height - this.Height) / 2);
            pLblPatch.Text = StartResourceManager.Instance.GetString("PatchList");
            pLblPatchBSP.Text = StartResourceManager.Instance.GetString("PatchBSPList");
            btnBack.Text = StartResourceManager.Instance.GetString("Back");
            // Each list shows the text from patchDataToString, and neither list is refreshed while
            // the form is open.
            pListPatch.StringData = ProcessManager.patchDataToString(ProcessManager.GetInstalledPatch());
            pListPatchBSP.StringData = ProcessManager.patchDataToString(ProcessManager.GetInstalledBSPPatch());
        }
        private void PatchForm_Paint(object sender, PaintEventArgs e)
        {
            // The size is one less because DrawRectangle covers width plus one pixels: on a
            // 400-pixel form the outline runs from x 0 to 399.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(new Pen(Color.Black), rect);
        }
        private void btnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.pLblPatch = new Renvaren.UIElements.UILabel();
            this.btnBack = new Renvaren.UIElements.UIButton();
            this.pListPatch = new Renvaren.UIElements.UIListView();
            this.pLblPatchBSP = new Renvaren.UIElements.UILabel();
            this.pListPatchBSP = new Renvaren.UIElements.UIListView();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.uiElementPanelControl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.uiElementPanelControl1.BorderThickness = 5;
            this.uiElementPanelControl1.Children.Add(this.pLblPatch);
            this.uiElementPanelControl1.Children.Add(this.btnBack);
            this.uiElementPanelControl1.Children.Add(this.pListPatch);
            this.uiElementPanelControl1.Children.Add(this.pLblPatchBSP);
            this.uiElementPanelControl1.Children.Add(this.pListPatchBSP);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(400, 380);
            // 
            // pLblPatch
            // 
            this.pLblPatch.AutoSize = false;
            this.pLblPatch.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pLblPatch.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblPatch.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 390, 40);
            this.pLblPatch.Name = "pLblPatch";
            this.pLblPatch.Text = "pLblPatch";
            this.pLblPatch.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.btnBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.btnBack.BorderThickness = 0;
            this.btnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            this.btnBack.FocusedBackground.BorderThickness = 0;
            this.btnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 390, 45);
            this.btnBack.Name = "btnBack";
            this.btnBack.PressedBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(173)))), ((int)(((byte)(228)))));
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "btnBack";
            this.btnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnBack_Click);
            // 
            // pListPatch
            // 
            this.pListPatch.BackColor = System.Drawing.Color.Transparent;
            this.pListPatch.BorderColor = System.Drawing.Color.Transparent;
            this.pListPatch.BorderThickness = -1;
            this.pListPatch.CellMinimumSize = new System.Drawing.Size(40, 1);
            this.pListPatch.Font = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
            this.pListPatch.ForeColor = System.Drawing.Color.White;
            this.pListPatch.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 40, 0, 0, 390, 130);
            this.pListPatch.Name = "pListPatch";
            this.pListPatch.Padding = new Renvaren.UIElements.Thickness(20, 0, 0, 0);
            this.pListPatch.ScrollBarsMode = Renvaren.UIElements.ScrollBarsMode.Default;
            this.pListPatch.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.Vertical;
            this.pListPatch.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pListPatch.SelectedFont = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
            this.pListPatch.SelectedForeColor = System.Drawing.Color.White;
            this.pListPatch.TabIndex = 13;
            this.pListPatch.VerticalScrollBarSize = 11;
            // 
            // pLblPatchBSP
            // 
            this.pLblPatchBSP.AutoSize = false;
            this.pLblPatchBSP.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pLblPatchBSP.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblPatchBSP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 179, 0, 0, 390, 40);
            this.pLblPatchBSP.Name = "pLblPatchBSP";
            this.pLblPatchBSP.TabIndex = 14;
            this.pLblPatchBSP.Text = "pLblPatchBSP";
            this.pLblPatchBSP.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // pListPatchBSP
            // 
            this.pListPatchBSP.BackColor = System.Drawing.Color.Transparent;
            this.pListPatchBSP.BorderColor = System.Drawing.Color.Transparent;
            this.pListPatchBSP.BorderThickness = -1;
            this.pListPatchBSP.Font = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
            this.pListPatchBSP.ForeColor = System.Drawing.Color.White;
            this.pListPatchBSP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 219, 0, 0, 390, 130);
            this.pListPatchBSP.Name = "pListPatchBSP";
            this.pListPatchBSP.Padding = new Renvaren.UIElements.Thickness(20, 0, 0, 0);
            this.pListPatchBSP.ScrollBarsMode = Renvaren.UIElements.ScrollBarsMode.Default;
            this.pListPatchBSP.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.Vertical;
            this.pListPatchBSP.SelectedBackColor = System.Drawing.Color.Transparent;
            this.pListPatchBSP.SelectedFont = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
            this.pListPatchBSP.SelectedForeColor = System.Drawing.Color.White;
            this.pListPatchBSP.TabIndex = 15;
            this.pListPatchBSP.VerticalScrollBarSize = 11;
            // 
            // PatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(400, 380);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PatchForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PatchForm_Paint);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
