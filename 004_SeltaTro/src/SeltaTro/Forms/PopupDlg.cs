/*
 * Wraps one PopupPanel in a borderless, maximized form, with a header above it and an OK/CANCEL
 * button bar below it. Either ShowPanel overload builds the dialog, docks the panel into
 * panelClient, copies the panel's caption and icon to the header, calls the panel's Load, and then
 * blocks in ShowDialog. The button handler calls the panel's Save or Cancel before it sets
 * DialogResult, which ends the modal loop. The dialog is disposed after ShowDialog returns or
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace SeltaTro.Forms {
    /// <summary>
    /// This class shows embeds another control in an entire form, for a full-screen
    /// popup.
    /// </summary>
    public class PopupDlg : Form {
        private SeltaTro.Controls.HeaderControl headerControl1;
        private SeltaTro.Controls.ButtonBar buttonBar1;
        private System.Windows.Forms.Panel panelClient;

        /// <summary>
        /// Caption is stored only in the header control, so setting it changes the visible title at
        /// once.
        /// </summary>
        public string Caption {
            get { return headerControl1.Text; }
            set { headerControl1.Text = value; }
        }

        private System.ComponentModel.IContainer components = null;
        public PopupDlg() {
            InitializeComponent();
            // If adding a button fails, the error is only traced, and the form is still built,
            // possibly with fewer buttons.
            try {
                buttonBar1.AddItem("OK");
                buttonBar1.AddItem("CANCEL");
            } catch (Exception e) {
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it, so code holding the
        /// dialog can end it with a result.
        /// </summary>
        public void Confirm() {
            this.DialogResult = DialogResult.OK;
        }
        public void Cancel() {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// The hosted panel; both ShowPanel overloads assign it before showing, and the button
        /// handler calls it without a null check.
        /// </summary>
        private SeltaTro.Controls.PopupPanel editor;

        public static DialogResult ShowPanel(Type panel) {
            PopupDlg dlg = new PopupDlg();
            try {
                // Any type that is not a PopupPanel throws before anything is shown, and the
                // finally block still disposes the dialog.
                if (typeof(SeltaTro.Controls.PopupPanel).IsAssignableFrom(panel)) {
                    dlg.editor = (SeltaTro.Controls.PopupPanel)Activator.CreateInstance(panel);
                    dlg.editor.Parent = dlg.panelClient;
                    dlg.panelClient.Controls.Add(dlg.editor);
                    dlg.editor.Dock = DockStyle.Fill;
                    dlg.editor.Visible = true;
                    dlg.headerControl1.Text = dlg.editor.Caption;
                    dlg.headerControl1.Icon = dlg.editor.Icon;
                    dlg.editor.Load();
                } else {
                    throw new Exception("Panel must descend from AdminPanel");
                }
                return dlg.ShowDialog();
            } finally {
                dlg.Dispose();
            }
        }
        public static DialogResult ShowPanel(SeltaTro.Controls.PopupPanel panel) {
            PopupDlg dlg = new PopupDlg();
            try {
                // Gives the panel a reference to its host dialog.
                panel.Dialog = dlg;
                dlg.editor = panel;
                dlg.editor.Parent = dlg.panelClient;
                dlg.panelClient.Controls.Add(dlg.editor);
                dlg.editor.Dock = DockStyle.Fill;
                dlg.editor.Visible = true;
                dlg.Caption = panel.Caption;
                dlg.headerControl1.Icon = dlg.editor.Icon;
                dlg.editor.Load();
                return dlg.ShowDialog();
            } finally {
                // Disposing a form disposes its child controls, so detaching the caller's panel
                // first lets it survive the dialog and be shown again.
                dlg.panelClient.Controls.Remove(panel);
                panel.Parent = null;
                dlg.Dispose();
            }
        }

        private void buttonBar1_ButtonClick(SeltaTro.Controls.ButtonBarItem item) {
            try {
                // Only the caption "OK" saves, and every other caption cancels; if Save or Cancel
                // throws, DialogResult stays unset, so the dialog stays open and shows the error.
                if (item.Caption == "OK") {
                    editor.Save();
                    DialogResult = DialogResult.OK;
                } else {
                    editor.Cancel();
                    DialogResult = DialogResult.Cancel;
                }
            } catch (Exception ex) {
                Forms.ErrorDialog.ShowException(ex);
            }
        }

        private void headerControl1_OnIconClicked() {
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupDlg));
            this.buttonBar1 = new SeltaTro.Controls.ButtonBar();
            this.headerControl1 = new SeltaTro.Controls.HeaderControl();
            this.panelClient = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // buttonBar1
            // 
            this.buttonBar1.ArrowColor = System.Drawing.Color.Green;
            this.buttonBar1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.buttonBar1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.buttonBar1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.buttonBar1.BorderColor = System.Drawing.Color.Black;
            this.buttonBar1.BorderWidth = 0;
            this.buttonBar1.ButtonColorPressed = System.Drawing.Color.Empty;
            this.buttonBar1.ButtonsPerPage = 2;
            this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.buttonBar1.ForeColor = System.Drawing.Color.White;
            this.buttonBar1.HighlightColor = System.Drawing.Color.White;
            this.buttonBar1.Location = new System.Drawing.Point(0, 415);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.Offset = 1;
            this.buttonBar1.Orientation = SeltaTro.Controls.ButtonBar.ButtonBarOrientation.Horizontal;
            this.buttonBar1.ShadowColor = System.Drawing.Color.DimGray;
            this.buttonBar1.Size = new System.Drawing.Size(640, 65);
            this.buttonBar1.TabIndex = 6;
            this.buttonBar1.Text = "buttonBar1";
            this.buttonBar1.TextColorPressed = System.Drawing.Color.Black;
            this.buttonBar1.TextStyle = TextStyle.Shadow;
            this.buttonBar1.ButtonClick += new SeltaTro.Controls.ButtonBar.ButtonClickEventHandler(this.buttonBar1_ButtonClick);
            // 
            // headerControl1
            // 
            this.headerControl1.ArrowColor = System.Drawing.Color.Green;
            this.headerControl1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.headerControl1.ArrowColorPressed = System.Drawing.Color.Chartreuse;
            this.headerControl1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.headerControl1.BorderColor = System.Drawing.Color.Black;
            this.headerControl1.BorderWidth = 0;
            this.headerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl1.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            this.headerControl1.ForeColor = System.Drawing.Color.White;
            this.headerControl1.HighlightColor = System.Drawing.Color.White;
            this.headerControl1.Icon = ((System.Drawing.Image)(resources.GetObject("headerControl1.Icon")));
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Offset = 1;
            this.headerControl1.Orientation = SeltaTro.Controls.HeaderControl.ButtonBarOrientation.Horizontal;
            this.headerControl1.SelectedItemIndex = 0;
            this.headerControl1.ShadowColor = System.Drawing.Color.DimGray;
            this.headerControl1.ShowCloseButton = false;
            this.headerControl1.Size = new System.Drawing.Size(640, 65);
            this.headerControl1.TabIndex = 4;
            this.headerControl1.Text = "headerControl1";
            this.headerControl1.TextStyle = TextStyle.Flat;
            this.headerControl1.OnIconClicked += new SeltaTro.Controls.HeaderControl.IconClickedEventHandler(this.headerControl1_OnIconClicked);
            // 
            // panelClient
            // 
            this.panelClient.BackColor = System.Drawing.Color.Gainsboro;
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 65);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(640, 350);
            // 
            // PopupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.buttonBar1);
            this.Controls.Add(this.headerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupDlg";
            this.Text = "PopupDlg";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
