/*
 * Shows an image picker made of a search text box and a small preview image. A click on the panel,
 * its grid or the text box opens a paged list dialog backed by DataManager and laid out with
 * ImageTemplate. The chosen image name is written into the text box, and that text change loads
 * the preview from the custom image folder. Data bindings placed on the panel itself are copied
 * onto the text box, so bound values reach the visible control.
 */
using System;
using System.Collections.Generic;
using DBLib;
using Renvaren.UIElements;
using System.Drawing;
using AdvUIControls;
using System.ComponentModel;
using DesignPatterns;
using System.Resources;
using AdvUIDataManager.Resources;
using Renvaren.Forms;
using Renvaren.Decoders.Reader;
using Renvaren.Data.SQLite;
using System.Windows.Forms;
using System.IO;

namespace AdvUIDataManager.Items.Image
{
    internal class ImagePanel : UIUserPanel
    {
        #region Private member

        /// <summary>
        /// Specific data manager
        /// </summary>
        private DataManager pDataManager;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This grid has two columns: the text box fills the remaining width, and the preview image
        /// takes a fixed 100 pixels.
        /// </summary>
        private Renvaren.UIElements.UIGridPanel uiGridPanelData;
        private AdvUIControls.AdvUITextBox advUITextBox;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private AdvUIControls.AdvUIImage uiImage;

        #endregion

        #region Public / Protected member

        /// <summary>
        /// Number of list items per page
        /// </summary>
        public int PageItemsNumber { get; set; }

        /// <summary>
        /// Size of a single list item
        /// </summary>
        public Size TemplateSize { get; set; }

        #endregion

        /// <summary>
        /// ImagePanel contructor
        /// </summary>
        public ImagePanel ()
        {
            InitializeComponent();
            // Must be subscribed before any binding is added, or that binding is never copied to
            // the text box.
            this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(dataBindings_CollectionChanged);
        }

        #region Private member Handling

        /// <summary>
        /// The same handler is attached to the panel, the grid and the text box, so a click on any
        /// of them lands here.
        /// </summary>
        private void imagePanel_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                UITextBoxButton PTextBoxButton = this.advUITextBox.Buttons[0];
                // This test uses only the horizontal position. If the click's X lies between the
                // button's left edge and that edge plus its width, the button's own action runs
                // and no dialog opens.
                if (e.MouseDownLocation.X >= PTextBoxButton.Bounds.X)
                {
                    if (e.MouseDownLocation.X <= (PTextBoxButton.Bounds.X + PTextBoxButton.Width))
                    {
                        this.advUITextBox.Buttons[0].PerformClick();
                        return;
                    }
                }

                var owner = new List.EditableObjectListManager<Image>();
                // A PageItemsNumber of 0 falls back to 2, which is also the default that ImageItem
                // passes in.
                owner.PageItemsNumber = this.PageItemsNumber == 0 ? 2 : this.PageItemsNumber;
                owner.SearchEnabled = false;
                owner.SortEnabled = false;
                owner.ExportEnabled = false;
                owner.CloseFormOnSelectedItem = true;
                // A new manager is created on every open, so the folder is scanned again and
                // recently added files show up.
                this.pDataManager = new DataManager();
                owner.DataManager = this.pDataManager;
                // An empty TemplateSize uses the parameterless ImageTemplate, which takes the size
                // last stored by a sized template, or 250×250 if none was stored.
                owner.DataTemplate = !this.TemplateSize.IsEmpty ? new ImageTemplate(TemplateSize) : new ImageTemplate();
                owner.ShowListDialog();
                // A null SelectedItem means nothing was chosen, and the current text stays as it
                // is.
                if (owner.SelectedItem != null)
                {
                    // Setting Text raises advUITextBox_TextChanged, which refreshes the preview.
                    this.advUITextBox.Text = owner.SelectedItem.Name;
                }
            }
            catch (Exception Ex)
            {
                Log.LogFile.ShowError(Ex);
            }
        }

        private void advUITextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string PID = System.IO.Path.Combine(Path.EnvironmentInfo.Instance.CustomImageFolder, this.advUITextBox.Text);
                // A name with no matching file leaves the previous preview on screen.
                if (System.IO.File.Exists(PID))
                {
                    this.uiImage.SetAlphaImage(PID);
                }
            }
            catch (Exception Ex)
            {
                Log.LogFile.ShowError(Ex);
            }
        }

        void dataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case CollectionChangeAction.Add:
                        // Each copy is a new ElementBinding with the same property and data member
                        // that updates on property change. An element that is not an
                        // ElementBinding causes a null dereference, which is caught and logged
                        // below.
                        this.advUITextBox.DataBindings.Add(new ElementBinding((e.Element as ElementBinding).PropertyName,(e.Element as ElementBinding).DataMember,DataSourceUpdateMode.OnPropertyChanged));
                        break;
                    case CollectionChangeAction.Remove:
                        // Removal goes by property name, so it must match the name used when the
                        // binding was added.
                        this.advUITextBox.DataBindings.Remove((e.Element as ElementBinding).PropertyName);
                        break;
                }
            }
            catch (Exception Ex)
            {
                Log.LogFile.ShowError(Ex);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Detaching here stops binding changes during teardown from reaching the text box.
            this.DataBindings.CollectionChanged -= new CollectionChangeEventHandler(dataBindings_CollectionChanged);
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.advUITextBox = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiImage = new AdvUIControls.AdvUIImage();
            this.SuspendLayout();
            this.uiGridPanelData.Children.Add(this.advUITextBox, 0, 0);
            this.uiGridPanelData.Children.Add(this.uiImage, 1, 0);
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 496, 43);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiGridPanelData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.imagePanel_Click);
            this.advUITextBox.Buttons.Add(this.uiTextBoxButton1);
            this.advUITextBox.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 396, 43);
            this.advUITextBox.Name = "advUITextBox";
            this.advUITextBox.Click += new Renvaren.UIElements.UIMouseEventHandler(this.imagePanel_Click);
            this.advUITextBox.TextChanged += new System.EventHandler(this.advUITextBox_TextChanged);
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Search;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.GoRight;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Normal;
            this.uiImage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 100, 43);
            this.uiImage.Name = "uiImage";
            this.uiImage.TabIndex = 1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanelData);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.Size = new System.Drawing.Size(502, 49);
            this.Click += new Renvaren.UIElements.UIMouseEventHandler(this.imagePanel_Click);
            this.ResumeLayout();
        }

        #endregion
    }
}
