/*
 * Popup panel that loads one port row into an embedded PortSettings control when shown and writes
 * the control's values back into that same row on save. The caller sets Selected before showing
 * the panel. OnShown and OnSave are wired in InitializeComponent, and they are the only places
 * that read or write the row. The row is changed in memory only, and storing it in the database is
 * left to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SeltaTro.Controls;
using SeltaTro.Forms;
namespace SeltaTro.Template.Admin
{
	/// <summary>
	/// Summary description for PortEditor.
	/// </summary>
	public class PortEditor : SeltaTro.Controls.PopupPanel
	{
		private SeltaTro.Admin.PortSettings portSettings1;
		/// <summary>
		/// Row being edited, shared by the show and save handlers, which read it and update it in
		/// place.
		/// </summary>
		private DataRow selected;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.portSettings1 = new SeltaTro.Admin.PortSettings();
			this.SuspendLayout();
			// 
			// portSettings1
			// 
			this.portSettings1.BackColor = System.Drawing.Color.Gainsboro;
			this.portSettings1.Baud = 0;
			this.portSettings1.DataBits = 0;
			this.portSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portSettings1.Host = "";
			this.portSettings1.Location = new System.Drawing.Point(0, 0);
			this.portSettings1.Mode = 0;
			this.portSettings1.Name = "portSettings1";
			this.portSettings1.Parity = 0;
			this.portSettings1.Port = 0;
			this.portSettings1.Size = new System.Drawing.Size(398, 172);
			this.portSettings1.TabIndex = 0;
			// 
			// PortEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.portSettings1);
			this.Name = "PortEditor";
			this.Size = new System.Drawing.Size(398, 172);
			this.OnShown += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PortEditor_OnShown);
			this.OnSave += new SeltaTro.Controls.PopupPanel.AdminEventHandler(this.PortEditor_OnSave);
			this.ResumeLayout(false);

		}
		#endregion

		public DataRow Selected 
		{
			get {return selected;}
			set {selected = value;}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PortEditor()
		{
			// Required designer support.
			InitializeComponent();
		}

		/// <summary>
		/// If no row was set, the control keeps its designer defaults of zero and an empty host.
		/// Ignore is the only column tested for DBNull, which it maps to false, so a new row
		/// without an Ignore value shows unchecked.
		/// </summary>
		private void PortEditor_OnShown()
		{
			if (Selected != null)
			{
				portSettings1.Host = Selected["Host"].ToString();
				portSettings1.Mode = Convert.ToInt32(Selected["Mode"]);
				portSettings1.Port = Convert.ToInt32(Selected["Port"]);
				portSettings1.Baud = Convert.ToInt32(Selected["Baud"]);
				portSettings1.DataBits = Convert.ToInt32(Selected["DataBits"]);
				portSettings1.Parity = Convert.ToInt32(Selected["Parity"]);
				if (Selected["Ignore"] == System.DBNull.Value) portSettings1.Ignore = false;
				else portSettings1.Ignore = Convert.ToBoolean(Selected["Ignore"]);
			}
		}

		/// <summary>
		/// Writes every setting back into the same row object, so a caller holding that row sees
		/// the edits. Any exception is shown in a dialog instead of being propagated.
		/// </summary>
		private void PortEditor_OnSave()
		{
			try
			{
				Selected["Host"] = portSettings1.Host;
				Selected["Mode"] = portSettings1.Mode;
				Selected["Port"] = portSettings1.Port;
				Selected["Baud"] = portSettings1.Baud;
				Selected["DataBits"] = portSettings1.DataBits;
				Selected["Parity"] = portSettings1.Parity;
				Selected["Ignore"] = portSettings1.Ignore;
			}
			catch (Exception ex) {ErrorDialog.ShowException(ex);}
		}
	}
}
