/*
 * Shows a row of database action buttons on a ButtonBar and turns each click into a
 * NavigatorButton value. Six Show flags choose which buttons appear, and each flag setter rebuilds
 * the bar through RefreshButtons. A click first goes to ButtonClick subscribers, which may mark it
 * Handled. If not handled, Add, Delete and Edit are forwarded to the control in
 * NavigatableControl, and any other button shows an "Unsupported operation" error.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;

namespace SeltaTro.DataControls
{
    public class DatabaseNavigator : UserControl
    {
        public enum NavigatorButton
        {
            Add = 0,
            Delete = 1,
            Edit = 2,
            Export = 3,
            Clear = 4,
            Print = 5
        }

        public delegate void NavigatorButtonClicked(object sender, NavigatorButtonClickedArgs args);

        private System.Windows.Forms.ImageList imageList1;
        private SeltaTro.Controls.ButtonBar buttonBar1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Add, Delete and Edit start visible; Clear, Export and Print default to false, so a new
        /// navigator shows three buttons.
        /// </summary>
        private bool _ShowAdd = true;
        private bool _ShowDelete = true;
        private bool _ShowEdit = true;
        private bool _ShowClear;
        private bool _ShowExport;
        private bool _ShowPrint;
        /// <summary>
        /// Combined delegate behind the ButtonClick event; null while nobody subscribes.
        /// </summary>
        private NavigatorButtonClicked buttonClickHandlers;
        /// <summary>
        /// Target for the built-in Add, Delete and Edit actions; may stay null, and then only
        /// ButtonClick subscribers react to clicks.
        /// </summary>
        private Control navigatableControl;

        public DatabaseNavigator()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because RefreshButtons uses buttonBar1 and
            // imageList1, which are created there.
            this.RefreshButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The six images are added in NavigatorButton order, so image index N belongs to the
        /// button whose enum value is N.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseNavigator));
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.buttonBar1 = new SeltaTro.Controls.ButtonBar();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            // 
            // buttonBar1
            // 
            this.buttonBar1.ArrowColor = System.Drawing.Color.Black;
            this.buttonBar1.ArrowColorDisabled = System.Drawing.Color.DarkGray;
            this.buttonBar1.ArrowColorPressed = System.Drawing.Color.Green;
            this.buttonBar1.BackColor = System.Drawing.Color.Transparent;
            this.buttonBar1.BorderColor = System.Drawing.Color.Black;
            this.buttonBar1.BorderWidth = 0;
            this.buttonBar1.ButtonColorPressed = System.Drawing.Color.PowderBlue;
            this.buttonBar1.ButtonsPerPage = 3;
            this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonBar1.ForeColor = System.Drawing.Color.White;
            this.buttonBar1.HighlightColor = System.Drawing.Color.White;
            this.buttonBar1.Location = new System.Drawing.Point(0, 0);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.Offset = 2;
            this.buttonBar1.Orientation = SeltaTro.Controls.ButtonBar.ButtonBarOrientation.Horizontal;
            this.buttonBar1.ShadowColor = System.Drawing.Color.DarkGray;
            this.buttonBar1.Size = new System.Drawing.Size(382, 76);
            this.buttonBar1.TabIndex = 1;
            this.buttonBar1.Text = "buttonBar1";
            this.buttonBar1.TextColorPressed = System.Drawing.Color.Black;
            this.buttonBar1.TextStyle = SeltaTro.Controls.TextStyle.Flat;
            this.buttonBar1.ButtonClick += new SeltaTro.Controls.ButtonBar.ButtonClickEventHandler(this.buttonBar1_ButtonClick);
            // 
            // DatabaseNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonBar1);
            this.Name = "DatabaseNavigator";
            this.Size = new System.Drawing.Size(382, 76);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clears all items, then adds one per enabled flag in the fixed order Add, Delete, Edit,
        /// Export, Clear, Print, using the enum number as both image index and item value.
        /// ButtonsPerPage is then set to the item count so every visible button fits on one page;
        /// with the defaults it becomes 3. Exceptions go to an error dialog instead of escaping a
        /// property setter.
        /// </summary>
        protected virtual void RefreshButtons()
        {
            try
            {
                this.buttonBar1.Images = this.imageList1;
                this.buttonBar1.Items.Clear();

                if (this._ShowAdd)
                    this.buttonBar1.AddItem("Add", 0, DatabaseNavigator.NavigatorButton.Add);

                if (this._ShowDelete)
                    this.buttonBar1.AddItem("Delete", 1, DatabaseNavigator.NavigatorButton.Delete);

                if (this._ShowEdit)
                    this.buttonBar1.AddItem("Edit", 2, DatabaseNavigator.NavigatorButton.Edit);

                if (this._ShowExport)
                    this.buttonBar1.AddItem("Export", 3, DatabaseNavigator.NavigatorButton.Export);

                // The Clear button is captioned "Empty"; only its value identifies it as Clear.
                if (this._ShowClear)
                    this.buttonBar1.AddItem("Empty", 4, DatabaseNavigator.NavigatorButton.Clear);

                if (this._ShowPrint)
                    this.buttonBar1.AddItem("Print", 5, DatabaseNavigator.NavigatorButton.Print);

                this.buttonBar1.ButtonsPerPage = this.buttonBar1.Items.Count;
                this.Refresh();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Subscribers run before the default action, so one that sets Handled suppresses both the
        /// built-in action and the unsupported-operation error.
        /// </summary>
        private void buttonBar1_ButtonClick(SeltaTro.Controls.ButtonBarItem item)
        {
            // In the designer, clicks neither raise ButtonClick nor touch the target.
            if (this.IsDesignMode())
                return;

            NavigatorButtonClickedArgs NBargs = new NavigatorButtonClickedArgs();
            NBargs.ButtonType = (DatabaseNavigator.NavigatorButton)item.Value;
            if (this.buttonClickHandlers != null)
                this.buttonClickHandlers(this, NBargs);
            if (!ReferenceEquals(this.NavigatableControl, null) & !NBargs.Handled)
            {
                // The assigned control must be a NavigatableControl, or this cast throws.
                NavigatableControl target = (NavigatableControl)(object)this.NavigatableControl;

                switch (NBargs.ButtonType)
                {
                    case DatabaseNavigator.NavigatorButton.Add:
                        target.Append();
                        break;
                    case DatabaseNavigator.NavigatorButton.Delete:
                        target.Delete();
                        break;
                    case DatabaseNavigator.NavigatorButton.Edit:
                        target.Edit();
                        break;
                    // Export, Clear and Print have no built-in action, so they land here unless a
                    // subscriber set Handled.
                    default:
                        ErrorDialog.ShowError("Unsupported operation");
                        break;
                }
            }
        }

        /// <summary>
        /// Synchronized accessors lock on the instance while handlers are combined or removed.
        /// </summary>
        public event DatabaseNavigator.NavigatorButtonClicked ButtonClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.buttonClickHandlers += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonClickHandlers -= value;
            }
        }

        public Control NavigatableControl
        {
            get
            {
                return this.navigatableControl;
            }
            set
            {
                this.navigatableControl = value;
            }
        }

        /// <summary>
        /// Each Show setter rebuilds the whole bar at once, even when the value is unchanged.
        /// </summary>
        public bool ShowAdd
        {
            get
            {
                return this._ShowAdd;
            }
            set
            {
                this._ShowAdd = value;
                this.RefreshButtons();
            }
        }

        public bool ShowClear
        {
            get
            {
                return this._ShowClear;
            }
            set
            {
                this._ShowClear = value;
                this.RefreshButtons();
            }
        }

        public bool ShowDelete
        {
            get
            {
                return this._ShowDelete;
            }
            set
            {
                this._ShowDelete = value;
                this.RefreshButtons();
            }
        }

        public bool ShowEdit
        {
            get
            {
                return this._ShowEdit;
            }
            set
            {
                this._ShowEdit = value;
                this.RefreshButtons();
            }
        }


        public bool ShowExport
        {
            get
            {
                return this._ShowExport;
            }
            set
            {
                this._ShowExport = value;
                this.RefreshButtons();
            }
        }

        public bool ShowPrint
        {
            get
            {
                return this._ShowPrint;
            }
            set
            {
                this._ShowPrint = value;
                this.RefreshButtons();
            }
        }

    }
}
