/*
 * Keeps three axle weigher settings in LocalSettings under the "AxleWeigher" section, with
 * defaults of 30, 5 and 5000 when nothing is stored. When the panel is shown, it copies the stored
 * values into its labels. Clicking a label opens a value dialog seeded with the stored value, and
 * the result goes only into the label. Saving parses each label, with empty text falling back to
 * its default. A parse error shows its message and stops the save, so fields written before it
 * stay written.
 */
using System;
using System.Windows.Forms;

using SeltaTro;
using SeltaTro.Utility;
using SeltaTro.Controls;
using SeltaTro.Template.Forms;

namespace AxleWeigher.Admin
{
  public partial class AxleSettings : AdminPanel
  {
    /// <summary>
    /// The static accessors read or write the file each time, so other code, such as the weighing
    /// loop, sees a saved value on its next read.
    /// </summary>
    public static int FinalTime
    {
      get { return LocalSettings.ReadInt("Final", "AxleWeigher", 30); }
      set { LocalSettings.WriteInt("Final", "AxleWeigher", value); }
    }

    public static int SettleTime
    {
      get { return LocalSettings.ReadInt("Settle", "AxleWeigher", 5); }
      set { LocalSettings.WriteInt("Settle", "AxleWeigher", value); }
    }

    public static double Threshold
    {
      get { return LocalSettings.ReadDouble("Threshold", "AxleWeigher", 5000); }
      set { LocalSettings.WriteDouble("Threshold", "AxleWeigher", value); }
    }

    public AxleSettings()
    {
      InitializeComponent();
    }

    private void AxleSettings_OnShown()
    {
      lblFinal.Text = FinalTime.ToString();
      lblSettle.Text = SettleTime.ToString();
      lblThreshold.Text = Threshold.ToString();
    }

    private void AxleSettings_OnSave()
    {
      try
      {
        FinalTime = String.IsNullOrEmpty(lblFinal.Text) ? 30 : Convert.ToInt32(lblFinal.Text);
        SettleTime = String.IsNullOrEmpty(lblSettle.Text) ? 5 : Convert.ToInt32(lblSettle.Text);
        Threshold = String.IsNullOrEmpty(lblThreshold.Text) ? 5000.0 : Convert.ToDouble(lblThreshold.Text);
      }
      catch (Exception x)
      {
        MessageBox.Show(x.Message);
      }
    }

    private void lblSettle_Click(object sender, EventArgs e)
    {
      int value = SettleTime;

      // When the dialog is cancelled the label keeps its text, and that text is what a later save
      // writes.
      if (frmDialog.Instance.GetIntegerValue("Settle Time", ref value) == DialogResult.OK)
        lblSettle.Text = value.ToString();
    }

    private void lblThreshold_Click(object sender, EventArgs e)
    {
      double value = Threshold;

      if (frmDialog.Instance.GetNumericValue("Axle Threshold", ref value) == DialogResult.OK)
        lblThreshold.Text = value.ToString();
    }

    private void lblFinal_Click(object sender, EventArgs e)
    {
      int value = FinalTime;

      if (frmDialog.Instance.GetIntegerValue("Final Time", ref value) == DialogResult.OK)
        lblFinal.Text = value.ToString();
    }
  }
}
