/*
 * Borderless, always-on-top status window that shows an image over a shadowed caption, which
 * starts as "Printing...". It centres itself on the primary screen when loaded. Caption can be set
 * from any thread because the setter marshals onto the label's thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeltaTro;
using SeltaTro.Controls;

namespace SeltaTro.Serial {
public class PrinterStatus : Form {
  private System.Windows.Forms.Panel panel3D1;
  private SeltaTro.Controls.Label3D label3D1;
  private SeltaTro.Controls.ImageBox imageBox1;
  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing ) {
    if( disposing && ( components != null ) ) {
      components.Dispose();
    }
    base.Dispose( disposing );
  }

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterStatus));
      this.panel3D1 = new System.Windows.Forms.Panel();
      this.imageBox1 = new SeltaTro.Controls.ImageBox();
      this.label3D1 = new SeltaTro.Controls.Label3D();
      this.panel3D1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel3D1
      // 
      this.panel3D1.BackColor = System.Drawing.Color.Azure;
      this.panel3D1.Controls.Add(this.label3D1);
      this.panel3D1.Controls.Add(this.imageBox1);
      this.panel3D1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3D1.Location = new System.Drawing.Point(0, 0);
      this.panel3D1.Name = "panel3D1";
      this.panel3D1.Size = new System.Drawing.Size(400, 300);
      // 
      // imageBox1
      // 
      this.imageBox1.BackColor = System.Drawing.Color.Azure;
      this.imageBox1.BorderColor = System.Drawing.Color.Black;
      this.imageBox1.Image = ((System.Drawing.Image)(resources.GetObject("imageBox1.Image")));
      this.imageBox1.ImageName = null;
      this.imageBox1.Location = new System.Drawing.Point(17, 15);
      this.imageBox1.Name = "imageBox1";
      this.imageBox1.Size = new System.Drawing.Size(366, 220);
      this.imageBox1.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
      this.imageBox1.TabIndex = 0;
      this.imageBox1.Text = "imageBox1";
      // 
      // label3D1
      // 
      this.label3D1.BackColor = System.Drawing.Color.Azure;
      this.label3D1.BorderColor = System.Drawing.Color.Black;
      this.label3D1.BorderWidth = 0;
      this.label3D1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
      this.label3D1.ForeColor = System.Drawing.Color.Black;
      this.label3D1.HighlightColor = System.Drawing.Color.White;
      this.label3D1.Location = new System.Drawing.Point(17, 241);
      this.label3D1.Name = "label3D1";
      this.label3D1.Offset = 1;
      this.label3D1.Rotation = 0;
      this.label3D1.ShadowColor = System.Drawing.Color.DimGray;
      this.label3D1.Size = new System.Drawing.Size(366, 56);
      this.label3D1.TabIndex = 1;
      this.label3D1.Text = "Printing...";
      this.label3D1.TextPosition = TextAlignment.Center;
      this.label3D1.TextStyle = TextStyle.Shadow;
      // 
      // PrinterStatus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(400, 300);
      this.ControlBox = false;
      this.Controls.Add(this.panel3D1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "PrinterStatus";
      this.Text = "PrinterStatus";
      this.TopMost = true;
      this.panel3D1.ResumeLayout(false);
      this.ResumeLayout(false);

  }

  private System.ComponentModel.IContainer components = null;		


  public PrinterStatus() {
    InitializeComponent();
  }

  protected override void OnLoad(EventArgs e) {
    base.OnLoad(e);
    //center form on screen
    int screenCenterWidth;
    int screenCenterHeight;
     
    // Centres on the primary screen's full bounds: a 400×300 form on a 1920×1080 screen gets Left
    // 760 and Top 390.
    screenCenterWidth   = Screen.PrimaryScreen.Bounds.Width / 2;
    screenCenterHeight = Screen.PrimaryScreen.Bounds.Height / 2;
     
    this.Left  = screenCenterWidth  - (this.Width  / 2);
    this.Top  = screenCenterHeight - (this.Height / 2);        
  }
  
  public string Caption {
    get { return label3D1.Text; }
    set { SetCaption(value); }
  }

  delegate void CaptionCallback(string value);
  /// <summary>
  /// When called off the UI thread, this re-enters itself through a synchronous Invoke. The caller
  /// waits until the label is updated and the status is traced.
  /// </summary>
  private void SetCaption(string value) {
    if(label3D1.InvokeRequired) {
      CaptionCallback d = new CaptionCallback(SetCaption);
      label3D1.Invoke(d, new object[] { value });
    }
    else {
      System.Diagnostics.Trace.WriteLine("Status: " + value);
      label3D1.Text = value;
    }
  }
}
}
