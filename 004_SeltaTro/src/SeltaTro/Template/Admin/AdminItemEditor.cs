/*
 * Edits one DataRow, supplied through Item, by showing its Mode, Name and Group columns on buttons
 * and writing each change straight back into that row. Showing the panel runs RefreshDisplay,
 * which copies the columns onto the buttons. The mode button cycles through three labels, and the
 * name and group buttons prompt for text through frmDialog. The Steps button makes sure the Macro
 * column points at a Sequences record, inserting one if needed, then opens StepManager on it. This
 * class does not save the row itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using SeltaTro;
using SeltaTro.Controls;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Forms;

namespace SeltaTro.Template.Admin {
    /// <summary>
    /// Summary description for AdminItemEditor.
    /// </summary>
    public class AdminItemEditor : PopupPanel {
        private SeltaTro.Controls.Label3D label3D2;
        private SeltaTro.Controls.Label3D label3D1;
        private System.Windows.Forms.Button btnName;
        private System.Windows.Forms.Button btnMode;
        /// <summary>
        /// Index into modes. It keeps its previous value (0 at start) when the row's Mode column is
        /// null.
        /// </summary>
        private int mode;
        private SeltaTro.Controls.Label3D label3D3;
        private SeltaTro.Controls.Label3D label3D4;
        private System.Windows.Forms.Button btnGroup;
        private System.Windows.Forms.Button btnMacro;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Labels for btnMode, indexed by mode. The array length is where btnMode_Click wraps back
        /// to 0.
        /// </summary>
        private string[] modes = { "User", "Tech", "Both" };

        public AdminItemEditor() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// The row being edited. Set it before the buttons are used, because the name, group and
        /// steps handlers index into it without a null check.
        /// </summary>
        public DataRow Item {
            get { return se; }
            set { se = value; }
        }
        private DataRow se;

        private void AdminItemEditor_OnShown() {
            RefreshDisplay();
        }

        /// <summary>
        /// Returns without touching the buttons when Item is null. A stored Mode must be 0 to 2 to
        /// index modes.
        /// </summary>
        private void RefreshDisplay() {
            if (Item == null)
                return;

            if (!Item.IsNull( "Mode" ))
                mode = Convert.ToInt32( Item["Mode"] );

            btnMode.Text = modes[mode];

            if (Item.IsNull( "Name" ))
                this.btnName.Text = string.Empty;
            else
                this.btnName.Text = Item["Name"].ToString();

            if (Item.IsNull( "Group" ))
                this.btnGroup.Text = string.Empty;
            else
                this.btnGroup.Text = Item["Group"].ToString();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.label3D2 = new SeltaTro.Controls.Label3D();
            this.label3D1 = new SeltaTro.Controls.Label3D();
            this.btnName = new System.Windows.Forms.Button();
            this.btnMode = new System.Windows.Forms.Button();
            this.label3D3 = new SeltaTro.Controls.Label3D();
            this.label3D4 = new SeltaTro.Controls.Label3D();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnMacro = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3D2
            // 
            this.label3D2.BackColor = System.Drawing.Color.Transparent;
            this.label3D2.BorderColor = System.Drawing.Color.Black;
            this.label3D2.BorderWidth = 0;
            this.label3D2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D2.ForeColor = System.Drawing.Color.Black;
            this.label3D2.HighlightColor = System.Drawing.Color.White;
            this.label3D2.Location = new System.Drawing.Point(110, 6);
            this.label3D2.Name = "label3D2";
            this.label3D2.Offset = 2;
            this.label3D2.Rotation = 0;
            this.label3D2.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D2.Size = new System.Drawing.Size(101, 30);
            this.label3D2.TabIndex = 9;
            this.label3D2.Text = "Caption";
            this.label3D2.TextPosition = TextAlignment.CenterLeft;
            this.label3D2.TextStyle = TextStyle.Flat;
            // 
            // label3D1
            // 
            this.label3D1.BackColor = System.Drawing.Color.Transparent;
            this.label3D1.BorderColor = System.Drawing.Color.Black;
            this.label3D1.BorderWidth = 0;
            this.label3D1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D1.ForeColor = System.Drawing.Color.Black;
            this.label3D1.HighlightColor = System.Drawing.Color.White;
            this.label3D1.Location = new System.Drawing.Point(3, 6);
            this.label3D1.Name = "label3D1";
            this.label3D1.Offset = 2;
            this.label3D1.Rotation = 0;
            this.label3D1.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D1.Size = new System.Drawing.Size(101, 30);
            this.label3D1.TabIndex = 8;
            this.label3D1.Text = "Mode";
            this.label3D1.TextPosition = TextAlignment.CenterLeft;
            this.label3D1.TextStyle = TextStyle.Flat;
            // 
            // btnName
            // 
            this.btnName.BackColor = System.Drawing.Color.Silver;
            this.btnName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnName.Location = new System.Drawing.Point(110, 42);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(353, 42);
            this.btnName.TabIndex = 7;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // btnMode
            // 
            this.btnMode.BackColor = System.Drawing.Color.Silver;
            this.btnMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMode.Location = new System.Drawing.Point(3, 42);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(101, 42);
            this.btnMode.TabIndex = 6;
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // label3D3
            // 
            this.label3D3.BackColor = System.Drawing.Color.Transparent;
            this.label3D3.BorderColor = System.Drawing.Color.Black;
            this.label3D3.BorderWidth = 0;
            this.label3D3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D3.ForeColor = System.Drawing.Color.Black;
            this.label3D3.HighlightColor = System.Drawing.Color.White;
            this.label3D3.Location = new System.Drawing.Point(110, 90);
            this.label3D3.Name = "label3D3";
            this.label3D3.Offset = 2;
            this.label3D3.Rotation = 0;
            this.label3D3.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D3.Size = new System.Drawing.Size(101, 30);
            this.label3D3.TabIndex = 13;
            this.label3D3.Text = "Group";
            this.label3D3.TextPosition = TextAlignment.CenterLeft;
            this.label3D3.TextStyle = TextStyle.Flat;
            // 
            // label3D4
            // 
            this.label3D4.BackColor = System.Drawing.Color.Transparent;
            this.label3D4.BorderColor = System.Drawing.Color.Black;
            this.label3D4.BorderWidth = 0;
            this.label3D4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.label3D4.ForeColor = System.Drawing.Color.Black;
            this.label3D4.HighlightColor = System.Drawing.Color.White;
            this.label3D4.Location = new System.Drawing.Point(3, 90);
            this.label3D4.Name = "label3D4";
            this.label3D4.Offset = 2;
            this.label3D4.Rotation = 0;
            this.label3D4.ShadowColor = System.Drawing.Color.DarkGray;
            this.label3D4.Size = new System.Drawing.Size(101, 30);
            this.label3D4.TabIndex = 12;
            this.label3D4.Text = "Macro";
            this.label3D4.TextPosition = TextAlignment.CenterLeft;
            this.label3D4.TextStyle = TextStyle.Flat;
            // 
            // btnGroup
            // 
            this.btnGroup.BackColor = System.Drawing.Color.Silver;
            this.btnGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnGroup.Location = new System.Drawing.Point(110, 126);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(353, 42);
            this.btnGroup.TabIndex = 11;
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            // 
            // btnMacro
            // 
            this.btnMacro.BackColor = System.Drawing.Color.Silver;
            this.btnMacro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnMacro.Location = new System.Drawing.Point(3, 126);
            this.btnMacro.Name = "btnMacro";
            this.btnMacro.Size = new System.Drawing.Size(101, 42);
            this.btnMacro.TabIndex = 10;
            this.btnMacro.Text = "Steps";
            this.btnMacro.Click += new System.EventHandler(this.btnMacro_Click);
            // 
            // AdminItemEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label3D3);
            this.Controls.Add(this.label3D4);
            this.Controls.Add(this.btnGroup);
            this.Controls.Add(this.btnMacro);
            this.Controls.Add(this.label3D2);
            this.Controls.Add(this.label3D1);
            this.Controls.Add(this.btnName);
            this.Controls.Add(this.btnMode);
            this.Name = "AdminItemEditor";
            this.Size = new System.Drawing.Size(469, 357);
            this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.AdminItemEditor_OnShown);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnMacro_Click( object sender, System.EventArgs e ) {
            EditSteps( "Macro" );
        }

        /// <summary>
        /// Reads a Guid from ColumnName and treats null and Guid.Empty alike. In that case a new
        /// Guid is first inserted into Sequences and only then stored in the row. The column must
        /// hold a Guid for the cast to succeed, and any failure is shown through ErrorDialog.
        /// </summary>
        private void EditSteps( string ColumnName ) {
            try {
                Guid Id = Guid.Empty;
                if (!Item.IsNull( ColumnName ))
                    Id = (Guid)Item[ColumnName];

                if (Id == Guid.Empty) {
                    Id = Guid.NewGuid();
                    ZendaliaApplication.Session.ExecSQL( "INSERT INTO [Sequences] (Oid) VALUES (@Param1)", new object[] { Id } );
                    Item[ColumnName] = Id;
                }

                // The using block disposes the StepManager once ShowPanel returns.
                using (StepManager dlg = new StepManager()) {
                    dlg.SequenceId = Id;
                    dlg.Caption = "Steps";
                    PopupDlg.ShowPanel( dlg );
                }
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }

        /// <summary>
        /// Prefills the prompt with the current text. The button and the row's Name change only on
        /// OK.
        /// </summary>
        private void btnName_Click( object sender, System.EventArgs e ) {
            try {
                string value = this.btnName.Text;
                if (frmDialog.Instance.GetStringValue( "Caption", ref value ) == DialogResult.OK) {
                    btnName.Text = value;
                    Item["Name"] = value;
                }
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }

        /// <summary>
        /// Example: mode 2 (Both) becomes 3, which equals modes.Length, so it wraps to 0 (User).
        /// With no Item only the field changes, since RefreshDisplay then returns early.
        /// </summary>
        private void btnMode_Click( object sender, EventArgs e ) {
            mode++;
            if (mode >= modes.Length)
                mode = 0;

            if (Item != null)
                Item["Mode"] = mode;

            RefreshDisplay();
        }

        /// <summary>
        /// Same flow as btnName_Click, but for the Group column.
        /// </summary>
        private void btnGroup_Click( object sender, System.EventArgs e ) {
            try {
                string value = this.btnGroup.Text;
                if (frmDialog.Instance.GetStringValue( "Group", ref value ) == DialogResult.OK) {
                    btnGroup.Text = value;
                    Item["Group"] = value;
                }
            }
            catch (Exception ex) {
                ErrorDialog.ShowException( ex );
            }
        }
    }
}
