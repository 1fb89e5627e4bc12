/*
 * Shows a bound list in a DataGrid beneath a navigator bar and builds the grid's columns from
 * attributes on the list's item type. Setting DataSource hands the object to bindingSource1 and
 * then calls InializeGrid. For a List<T>, that method reads each property of T that carries
 * VisibleInListView, orders the properties by ColumnIndex and turns each one into a text column.
 * When ColumnAutoWidth is set, the columns split the width left after a 60-pixel margin, both when
 * they are built and each time the grid resizes. Navigator button clicks are passed on through
 * ButtonClick, and the Show properties read and write the navigator directly.
 */
namespace SeltaTro.DataControls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Reflection;

    using SeltaTro.Data;

    public class DataView : UserControl
    {
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.BindingSource bindingSource1;
        public DatabaseNavigator databaseNavigator1;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set once InializeGrid has run, even for a null source; the resize handler does nothing
        /// before that.
        /// </summary>
        private bool IsInitialized = false;
        /// <summary>
        /// Read only when columns are built or resized, so changing it does not recompute existing
        /// widths.
        /// </summary>
        private bool _ColumnAutoWidth = true;

        public DataView()
        {
            this.InitializeComponent();
            // The grid is bound through bindingSource1, not to the data object itself.
            this.dataGrid1.DataSource = this.bindingSource1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public object DataSource
        {
            get
            {
                return this.bindingSource1.DataSource;
            }

            set
            {
                this.bindingSource1.DataSource = value;
                this.InializeGrid(value);
            }
        }

        public int CurrentRowIndex
        {
            get
            {
                return this.dataGrid1.CurrentRowIndex;
            }
        }

        private void InializeGrid(Object source)
        {
            if (source != null)
            {
                // The grid is bound straight to the source while its table styles are rebuilt, and
                // is bound back to bindingSource1 at the end.
                this.dataGrid1.DataSource = source;
                this.dataGrid1.TableStyles.Clear();

                Type type = source.GetType();
                // Only a List<T> gets a custom table style; any other source keeps the grid's
                // default columns, because the styles were just cleared.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    Type itemType = type.GetGenericArguments()[0];
                    DataGridTableStyle tableStyle = new DataGridTableStyle();
                    // The style's MappingName comes from the binding source's list name, which the
                    // DataGrid uses to match the style to the bound list.
                    tableStyle.MappingName = this.bindingSource1.GetListName(null);

                    PropertyInfo[] properties = itemType.GetProperties();

                    List<VisibleInListView> Columns = new List<VisibleInListView>();
                    foreach (PropertyInfo property in properties)
                    {
                        Trace.WriteLine(property.Name);
                        if (Attribute.IsDefined(property, typeof(VisibleInListView)))
                        {
                            object[] objects = property.GetCustomAttributes(typeof(VisibleInListView), true);
                            if ((objects != null) && (objects.Length > 0))
                            {
                                // Only the first VisibleInListView attribute on a property is
                                // used; its MappingName is set to the property name so the column
                                // binds to that property.
                                VisibleInListView Column = (VisibleInListView)objects[0];
                                Column.MappingName = property.Name;
                                Columns.Add(Column);
                            }
                        }
                    }

                    // Columns are ordered by ColumnIndex; properties without the attribute never
                    // appear in the grid.
                    Columns = new List<VisibleInListView>(Columns.OrderBy(column => column.ColumnIndex));

                    foreach (VisibleInListView Column in Columns)
                    {
                        DataGridTextBoxColumn col = new DataGridTextBoxColumn();
                        // The header falls back to the property name when no Caption is given.
                        if (String.IsNullOrEmpty(Column.Caption))
                            col.HeaderText = Column.MappingName;
                        else
                            col.HeaderText = Column.Caption;
                        col.MappingName = Column.MappingName;
                        // Example: a 378-pixel-wide control with three columns gives (378 - 60) /
                        // 3 = 106 pixels each; when auto width is off, the attribute's Width is
                        // used instead.
                        if (this.ColumnAutoWidth)
                            col.Width = (this.ClientRectangle.Width - 60) / Columns.Count;
                        else
                            col.Width = Column.Width;
                        col.Format = Column.DataFormat;

                        tableStyle.GridColumnStyles.Add(col);
                    }

                    this.dataGrid1.TableStyles.Add(tableStyle);
                }

                this.dataGrid1.DataSource = this.bindingSource1;
            }
            this.IsInitialized = true;
        }

        public event DatabaseNavigator.NavigatorButtonClicked ButtonClick;

        
        /// <summary>
        /// Re-raises the navigator's click with the navigator as sender, so ButtonClick handlers
        /// receive the navigator and not this DataView.
        /// </summary>
        private void databaseNavigator1_ButtonClick(object sender, NavigatorButtonClickedArgs args)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, args);
            }
        }

        public bool ColumnAutoWidth
        {
            get
            {
                return this._ColumnAutoWidth;
            }
            set
            {
                this._ColumnAutoWidth = value;
            }
        }

        public bool ShowAdd
        {
            get
            {
                return this.databaseNavigator1.ShowAdd;
            }
            set
            {
                this.databaseNavigator1.ShowAdd = value;
            }
        }

        public bool ShowClear
        {
            get
            {
                return this.databaseNavigator1.ShowClear;
            }
            set
            {
                this.databaseNavigator1.ShowClear = value;
            }
        }

        public bool ShowDelete
        {
            get
            {
                return this.databaseNavigator1.ShowDelete;
            }
            set
            {
                this.databaseNavigator1.ShowDelete = value;
            }
        }

        public bool ShowEdit
        {
            get
            {
                return this.databaseNavigator1.ShowEdit;
            }
            set
            {
                this.databaseNavigator1.ShowEdit = value;
            }
        }

        public bool ShowExport
        {
            get
            {
                return this.databaseNavigator1.ShowExport;
            }
            set
            {
                this.databaseNavigator1.ShowExport = value;
            }
        }

        /// <summary>
        /// Unlike the other Show properties, this toggles the navigator's Visible flag and hides
        /// the whole bar.
        /// </summary>
        public bool ShowNavigator
        {
            get
            {
                return this.databaseNavigator1.Visible;
            }
            set
            {
                this.databaseNavigator1.Visible = value;
            }
        }

        public bool ShowPrint
        {
            get
            {
                return this.databaseNavigator1.ShowPrint;
            }
            set
            {
                this.databaseNavigator1.ShowPrint = value;
            }
        }

        private void dataGrid1_Resize(object sender, EventArgs e)
        {
            // Only the first table style is resized, using the same formula as InializeGrid; the
            // zero-column check prevents a division by zero.
            if (this.IsInitialized && this.ColumnAutoWidth && this.dataGrid1.TableStyles.Count > 0)
            {
                DataGridTableStyle tableStyle = this.dataGrid1.TableStyles[0];
                if (tableStyle.GridColumnStyles.Count == 0)
                    return;
                int width = (this.ClientRectangle.Width - 60) / tableStyle.GridColumnStyles.Count;
                foreach (DataGridColumnStyle col in tableStyle.GridColumnStyles)
                {
                    col.Width = width;
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.databaseNavigator1 = new SeltaTro.DataControls.DatabaseNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid1
            // 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(128,128,128);
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 78);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(378, 182);
            this.dataGrid1.TabIndex = 1;
            this.dataGrid1.Resize += new System.EventHandler(this.dataGrid1_Resize);
            // 
            // databaseNavigator1
            // 
			this.databaseNavigator1.BackColor = System.Drawing.Color.FromArgb(48,48,48);
			this.databaseNavigator1.ForeColor = Color.White;
            this.databaseNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.databaseNavigator1.Location = new System.Drawing.Point(0, 0);
            this.databaseNavigator1.Name = "databaseNavigator1";
            this.databaseNavigator1.NavigatableControl = null;
            this.databaseNavigator1.ShowAdd = true;
            this.databaseNavigator1.ShowClear = false;
            this.databaseNavigator1.ShowDelete = true;
            this.databaseNavigator1.ShowEdit = true;
            this.databaseNavigator1.ShowExport = false;
            this.databaseNavigator1.ShowPrint = false;
            this.databaseNavigator1.Size = new System.Drawing.Size(378, 78);
            this.databaseNavigator1.TabIndex = 0;
            this.databaseNavigator1.ButtonClick += new SeltaTro.DataControls.DatabaseNavigator.NavigatorButtonClicked(this.databaseNavigator1_ButtonClick);
            // 
            // DataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.databaseNavigator1);
            this.Name = "DataView";
            this.Size = new System.Drawing.Size(378, 260);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
