/*
 * Shows the latest card string raised by the reader manager's NewCard event in a large label, with
 * a close button. The constructor builds the controls, localizes their text, then subscribes to
 * the singleton's event. The handler can run off the UI thread, so it re-enters itself through
 * Invoke before touching the label. OnClosing removes the subscription, so the manager stops
 * calling back into this form once it closes.
 */
using System;
using System.ComponentModel;
using Renvaren.UIElements;
using AdvUIControls;
using System.Drawing;
using ManagedFramework.Localization.Resources;
using ManagedFramework.Device.Reader;
namespace ManagedFramework.Device.Test
{
    internal class ReaderForm : AdvUIForm
    {
        /// <summary>
        /// Same signature as updateCardLabel, so Invoke can call that method again on the UI
        /// thread.
        /// </summary>
        private delegate void updateCard(string card);

        private IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AdvUICaption uiCaption;
        private AdvUILabel uiCard;

        public ReaderForm()
        {
            InitializeComponent();
            initResources();
            Manager.Instance.NewCard += new Manager.NewCardHandler(updateCardLabel);
        }

        private void initResources()
        {
            this.uiButtonClose.Text = Resource.pBtnCancel;
            this.uiCaption.Text = Resource.uiButtonCardReader;
            this.uiCard.Text = Resource.uiCard;
        }

        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke and returns, so the
        /// label is only written on the UI thread.
        /// </summary>
        private void updateCardLabel(String card)
        {
            if (InvokeRequired)
            {
                this.Invoke(new updateCard(updateCardLabel), new object[] { card });
                return;
            }

            this.uiCard.Text = card;
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A new delegate instance still unsubscribes the earlier one, because delegates
            // compare equal when they have the same target and method.
            Manager.Instance.NewCard -= new Manager.NewCardHandler(updateCardLabel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiCard = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Children.Add(this.uiCaption);
            this.uiElementPanelControl.Children.Add(this.uiCard);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "READER TEST";
            // 
            // uiCard
            // 
            this.uiCard.BorderThickness = 1;
            this.uiCard.Font = new System.Drawing.Font("Roboto Medium", 24F);
            this.uiCard.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 60, 0, 0, 600, 200);
            this.uiCard.Name = "uiCard";
            this.uiCard.TabIndex = 8;
            this.uiCard.Text = "......";
            this.uiCard.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // ReaderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReaderForm";
            this.Text = "Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
