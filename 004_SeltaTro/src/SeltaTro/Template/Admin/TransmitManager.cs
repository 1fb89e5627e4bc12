/*
 * Shows the Transmits table as a list of names in a popup panel and lets the user add, edit or
 * delete rows, or pick one and hand it back to a caller. RefreshItems reloads the shared items
 * table and rebuilds listBox1 with one entry per row, in order, so a list index is also a row
 * index. The click handlers rely on that match, and each change calls ApplyUpdates and then
 * RefreshItems. The sel field carries the chosen name into and out of ChooseTransmit, and
 * RefreshItems first runs when the panel's OnShown event fires.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SeltaTro.Forms;
using SeltaTro.Controls;
using SeltaTro.Template.Forms;
using SeltaTro.Template.Application;

namespace SeltaTro.Template.Admin
{
public class TransmitManager : SeltaTro.Controls.PopupPanel
{
	private DataTable items;
	private string sel;  // Allows calling routine to specify a valid selection.
	

    public string Selected
    {
        get { return sel; }
        set { sel = value; }
    }
		

	# region Form Controls


    private System.Windows.Forms.Panel panel1;
	private SeltaTro.Controls.ImageBox imageBox4;
	private SeltaTro.Controls.ImageBox imageBox3;
	private SeltaTro.Controls.ImageBox imageBox2;
	private SeltaTro.Controls.ImageBox imageBox1;
    private System.Windows.Forms.ListBox listBox1;
    private System.ComponentModel.IContainer components = null;

	#endregion

	public TransmitManager()
	{
        // Required for Windows Form Designer support
        InitializeComponent();
	}
		

	/// <summary>
	/// Null names are shown as a single space so that no row is skipped and list indexes stay
	/// aligned with items.Rows. A Selected name that is not in the list gives IndexOf -1, so
	/// nothing ends up selected.
	/// </summary>
	private void RefreshItems()
	{
	    // Fetch the list of transmits
	    
		items = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Transmits] ORDER BY [Name]");
		listBox1.Items.Clear();

		foreach (DataRow r in items.Rows)
		{
		    if (r.IsNull("Name"))
		        listBox1.Items.Add(" ");
		    else
			    listBox1.Items.Add((r["Name"]).ToString());
		}		

        // Scroll to the selected name
        
		// (The desktop ListBox throws on IndexOf(null); with none selected nothing is.)
		listBox1.SelectedIndex = Selected == null ? -1 : listBox1.Items.IndexOf(Selected);
	}


	/// <summary>
	/// With no selection this stores String.Empty, not null, so ChooseTransmit would then look up
	/// an empty name.
	/// </summary>
	private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
            // if no selection, clear the selected name

            if (listBox1.SelectedIndex < 0)
		        Selected = String.Empty;
		    else
		        Selected = (string)listBox1.Items[listBox1.SelectedIndex];
		}
		catch (Exception ex)
		{
			ErrorDialog.ShowException(ex);
		}
	}
	

	/// <summary>
	/// Edit handler. Only an OK result from the editor saves the table and reloads the list.
	/// </summary>
	private void pictureBox4_Click(object sender, EventArgs e)
	{
		try
		{
			if (listBox1.SelectedIndex < 0)
			{
				ErrorDialog.ShowError("Please select a transmit first.");
				return ;
			}

			// Valid only because RefreshItems added exactly one list entry per row, in row order.
			DataRow r = items.Rows[listBox1.SelectedIndex];

			using (TransmitEditor f = new TransmitEditor())
			{
				f.Caption = "Edit Transmit";
				f.Transmit = r;

				if (PopupDlg.ShowPanel(f) == DialogResult.OK)
				{
					ZendaliaApplication.Session.ApplyUpdates(items);
					RefreshItems();
				}			
			}
		}
		catch (Exception ex)
		{
			ErrorDialog.ShowException(ex);
		}
	}


	/// <summary>
	/// Delete handler. Only an answer of "No" stops the deletion.
	/// </summary>
	private void pictureBox2_Click(object sender, EventArgs e)
	{
		try
		{
			if (listBox1.SelectedIndex < 0)
			{
				ErrorDialog.ShowError("Please select a transmit first.");
				return ;
			}

            // Ask the user to confirm the operation
            
            if (frmDialog.Instance.ShowMessage("Delete Transmit", "Permanently delete the selected transmit?",
                new string[] { "Yes", "No" }) == "No")
                return;

			DataRow r = items.Rows[listBox1.SelectedIndex];
			// Marks the loaded row as deleted in items. The reload after saving drops it from the
			// list.
			r.Delete();
			
			ZendaliaApplication.Session.ApplyUpdates(items);

			RefreshItems();
		}
		catch (Exception ex)
		{
			ErrorDialog.ShowException(ex);
		}
	}


	/// <summary>
	/// Add handler. The name must be non-empty and must not match an existing list entry.
	/// </summary>
	private void pictureBox1_Click(object sender, EventArgs e)
	{
		try
		{
            string name = String.Empty;

            // We want to require a name

            if (frmDialog.Instance.GetStringValue("Name", ref name) == DialogResult.Cancel)
                return;

            if (String.IsNullOrEmpty(name))
			{
				ErrorDialog.ShowError("You must specify a name");
				return ;
			}


		    // The comparison is case-sensitive, so with "Alpha" already listed, "alpha" is still
		    // accepted.
		    foreach (string s in listBox1.Items)
		    {
                if (name == s)
                {
	                ErrorDialog.ShowError(String.Format("A transmit named '{0}' already exists", name));
	                return ;
	            }
            }


			// The row is built from items but is added to it only after OK. On cancel the new row
			// is simply discarded.
			DataRow r = items.NewRow();
			r["Oid"] = Guid.NewGuid();
			r["Name"] = name;
			r["Port"] = Guid.Empty;
			r["Format"] = String.Empty;
			r["Mode"] = 0;
			r["Preamble"] = 0;
			r["Postamble"] = 3;

			using (TransmitEditor f = new TransmitEditor())
			{
                f.Caption = "Edit Transmit";
                f.Transmit = r;

                if (PopupDlg.ShowPanel(f) == DialogResult.OK)
                {
                    items.Rows.Add(r);
                    ZendaliaApplication.Session.ApplyUpdates(items);
                    RefreshItems();
                }
			}
		}
		catch (Exception ex)
		{
			ErrorDialog.ShowException(ex);
		}
	}
	

	private void TransmitManager_OnShown()
	{
	    RefreshItems();
	}
		

	# region Public Methods
	
	// Used by parent form to select an item from this transmit manager

	public static DataRow ChooseTransmit(string Selected)
	{
		using (TransmitManager dlg = new TransmitManager())
		{
            dlg.Caption = "Transmits";
            dlg.Selected = Selected;

            if (PopupDlg.ShowPanel(dlg) == DialogResult.OK)
            {
                return ZendaliaApplication.Session.FindRecord("Transmits", "Name", dlg.Selected);
            }
		}

		return null;
	}

	#endregion


    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// imageBox1 adds, imageBox2 deletes and imageBox4 edits. imageBox3 is hidden and has no
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransmitManager));
	    this.panel1 = new System.Windows.Forms.Panel();
	    this.imageBox4 = new SeltaTro.Controls.ImageBox();
	    this.imageBox3 = new SeltaTro.Controls.ImageBox();
	    this.imageBox2 = new SeltaTro.Controls.ImageBox();
	    this.imageBox1 = new SeltaTro.Controls.ImageBox();
	    this.listBox1 = new System.Windows.Forms.ListBox();
	    this.panel1.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // panel1
	    // 
	    this.panel1.BackColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
	    this.panel1.Controls.Add(this.imageBox4);
	    this.panel1.Controls.Add(this.imageBox3);
	    this.panel1.Controls.Add(this.imageBox2);
	    this.panel1.Controls.Add(this.imageBox1);
	    this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
	    this.panel1.Location = new System.Drawing.Point(404, 0);
	    this.panel1.Name = "panel1";
	    this.panel1.Size = new System.Drawing.Size(94, 333);
	    // 
	    // imageBox4
	    // 
	    this.imageBox4.BackColor = System.Drawing.Color.Transparent;
	    this.imageBox4.BorderColor = System.Drawing.Color.Black;
	    this.imageBox4.Image = ((System.Drawing.Image)(resources.GetObject("imageBox4.Image")));
	    this.imageBox4.ImageName = null;
	    this.imageBox4.Location = new System.Drawing.Point(15, 267);
	    this.imageBox4.Name = "imageBox4";
	    this.imageBox4.Size = new System.Drawing.Size(64, 64);
	    this.imageBox4.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
	    this.imageBox4.TabIndex = 10;
	    this.imageBox4.Text = "imageBox4";
	    this.imageBox4.Click += new System.EventHandler(this.pictureBox4_Click);
	    // 
	    // imageBox3
	    // 
	    this.imageBox3.BackColor = System.Drawing.Color.Transparent;
	    this.imageBox3.BorderColor = System.Drawing.Color.Black;
	    this.imageBox3.Image = ((System.Drawing.Image)(resources.GetObject("imageBox3.Image")));
	    this.imageBox3.ImageName = null;
	    this.imageBox3.Location = new System.Drawing.Point(15, 186);
	    this.imageBox3.Name = "imageBox3";
	    this.imageBox3.Size = new System.Drawing.Size(64, 64);
	    this.imageBox3.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
	    this.imageBox3.TabIndex = 9;
	    this.imageBox3.Text = "imageBox3";
	    this.imageBox3.Visible = false;
	    // 
	    // imageBox2
	    // 
	    this.imageBox2.BackColor = System.Drawing.Color.Transparent;
	    this.imageBox2.BorderColor = System.Drawing.Color.Black;
	    this.imageBox2.Image = ((System.Drawing.Image)(resources.GetObject("imageBox2.Image")));
	    this.imageBox2.ImageName = null;
	    this.imageBox2.Location = new System.Drawing.Point(15, 105);
	    this.imageBox2.Name = "imageBox2";
	    this.imageBox2.Size = new System.Drawing.Size(64, 64);
	    this.imageBox2.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
	    this.imageBox2.TabIndex = 8;
	    this.imageBox2.Text = "imageBox2";
	    this.imageBox2.Click += new System.EventHandler(this.pictureBox2_Click);
	    // 
	    // imageBox1
	    // 
	    this.imageBox1.BackColor = System.Drawing.Color.Transparent;
	    this.imageBox1.BorderColor = System.Drawing.Color.Black;
	    this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
	    this.imageBox1.ImageName = null;
	    this.imageBox1.Location = new System.Drawing.Point(15, 24);
	    this.imageBox1.Name = "imageBox1";
	    this.imageBox1.Size = new System.Drawing.Size(64, 64);
	    this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
	    this.imageBox1.TabIndex = 4;
	    this.imageBox1.Text = "imageBox1";
	    this.imageBox1.Click += new System.EventHandler(this.pictureBox1_Click);
	    // 
	    // listBox1
	    // 
	    this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.listBox1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
	    this.listBox1.Location = new System.Drawing.Point(0, 0);
	    this.listBox1.Name = "listBox1";
	    this.listBox1.Size = new System.Drawing.Size(404, 327);
	    this.listBox1.TabIndex = 11;
	    this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
	    // 
	    // TransmitManager
	    // 
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
	    this.BackColor = System.Drawing.Color.FromArgb(((byte)(48)), ((byte)(48)), ((byte)(48)));
	    this.Controls.Add(this.listBox1);
	    this.Controls.Add(this.panel1);
	    this.Name = "TransmitManager";
	    this.Size = new System.Drawing.Size(498, 333);
	    this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.TransmitManager_OnShown);
	    this.panel1.ResumeLayout(false);
	    this.ResumeLayout(false);

    }
    	
	}
}
