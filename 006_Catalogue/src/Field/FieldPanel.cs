/*
 * Shows up to seven label and text box rows for Field records read from the repository, and writes
 * edited values back. LoadData fills pFields and binds the first seven records to the rows. Save
 * copies the box text into those same records and updates each one, so it depends on an earlier
 * successful LoadData. Both do nothing unless the field configuration is enabled, and both log
 * exceptions instead of throwing them. SetMaxLength and SetVirtualKeyboard apply one setting to
 * all seven boxes.
 */
using AdvUIControls;
using DBLib;
using Renvaren.UIElements;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Catalogue.Field
{
   public class FieldPanel : UIUserPanel
   {
      /// <summary>
      /// Set by LoadData and read by Save. It stays null until LoadData succeeds.
      /// </summary>
      private List<Field> pFields;
      private IContainer components;
      private UIGridPanel UIGridPanelFields;
      private AdvUILabel uiLabelField1;
      private AdvUITextBox uiTextBoxField1;
      private AdvUILabel uiLabelField2;
      private AdvUITextBox uiTextBoxField2;
      private AdvUILabel uiLabelField3;
      private AdvUITextBox uiTextBoxField3;
      private AdvUILabel uiLabelField4;
      private AdvUITextBox uiTextBoxField4;
      private AdvUILabel uiLabelField5;
      private AdvUITextBox uiTextBoxField5;
      private AdvUILabel uiLabelField6;
      private AdvUITextBox uiTextBoxField6;
      private AdvUILabel uiLabelField7;
      private AdvUITextBox uiTextBoxField7;

      public FieldPanel()
      {
         this.InitializeComponent();
      }

      public void SetMaxLength()
      {
         // All seven boxes share the single length limit that FieldDbMgr exposes.
         this.uiTextBoxField1.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
         this.uiTextBoxField2.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
         this.uiTextBoxField3.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
         this.uiTextBoxField4.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
         this.uiTextBoxField5.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
         this.uiTextBoxField6.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
         this.uiTextBoxField7.MaxLength = FieldDbManager.FieldDbMgr.Value_Max_Length;
      }

      public void SetVirtualKeyboard(AdvKeyboard keyboard)
      {
         this.uiTextBoxField1.SetVirtualKeyboard(keyboard);
         this.uiTextBoxField2.SetVirtualKeyboard(keyboard);
         this.uiTextBoxField3.SetVirtualKeyboard(keyboard);
         this.uiTextBoxField4.SetVirtualKeyboard(keyboard);
         this.uiTextBoxField5.SetVirtualKeyboard(keyboard);
         this.uiTextBoxField6.SetVirtualKeyboard(keyboard);
         this.uiTextBoxField7.SetVirtualKeyboard(keyboard);
      }

      public void LoadData()
      {
         // The `?? false` makes an unset Enabled count as disabled, so the panel keeps its
         // previous state.
         if (Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled ?? false)
         {
            try
            {
               // Rows map by position to records 0 to 6. With fewer than seven records the indexer
               // throws, and the catch logs it. Rows bound before that point keep their new
               // context, and no visibility is updated. Records after the seventh are never shown.
               this.pFields = FieldDbManager.FieldDbMgr.Repository.ToList();
               this.uiLabelField1.DataContext = this.uiTextBoxField1.DataContext = this.pFields[0];
               this.uiLabelField2.DataContext = this.uiTextBoxField2.DataContext = this.pFields[1];
               this.uiLabelField3.DataContext = this.uiTextBoxField3.DataContext = this.pFields[2];
               this.uiLabelField4.DataContext = this.uiTextBoxField4.DataContext = this.pFields[3];
               this.uiLabelField5.DataContext = this.uiTextBoxField5.DataContext = this.pFields[4];
               this.uiLabelField6.DataContext = this.uiTextBoxField6.DataContext = this.pFields[5];
               this.uiLabelField7.DataContext = this.uiTextBoxField7.DataContext = this.pFields[6];
               // A row shows only when its record has label text. For example, a Text of "" or
               // null hides both its label and its box.
               this.uiLabelField1.Visible = this.uiTextBoxField1.Visible = !string.IsNullOrEmpty(this.pFields[0].Text);
               this.uiLabelField2.Visible = this.uiTextBoxField2.Visible = !string.IsNullOrEmpty(this.pFields[1].Text);
               this.uiLabelField3.Visible = this.uiTextBoxField3.Visible = !string.IsNullOrEmpty(this.pFields[2].Text);
               this.uiLabelField4.Visible = this.uiTextBoxField4.Visible = !string.IsNullOrEmpty(this.pFields[3].Text);
               this.uiLabelField5.Visible = this.uiTextBoxField5.Visible = !string.IsNullOrEmpty(this.pFields[4].Text);
               this.uiLabelField6.Visible = this.uiTextBoxField6.Visible = !string.IsNullOrEmpty(this.pFields[5].Text);
               this.uiLabelField7.Visible = this.uiTextBoxField7.Visible = !string.IsNullOrEmpty(this.pFields[6].Text);
            }
            catch (Exception e)
            {
               Log.LogFile.ShowError(e);
            }
         }
      }

      public void Save(IDbCommand command)
      {
         if (Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled ?? false)
         {
            try
            {
               // Takes each box's current text into the matching record before anything is
               // written.
               this.pFields[0].Value = this.uiTextBoxField1.Text;
               this.pFields[1].Value = this.uiTextBoxField2.Text;
               this.pFields[2].Value = this.uiTextBoxField3.Text;
               this.pFields[3].Value = this.uiTextBoxField4.Text;
               this.pFields[4].Value = this.uiTextBoxField5.Text;
               this.pFields[5].Value = this.uiTextBoxField6.Text;
               this.pFields[6].Value = this.uiTextBoxField7.Text;
               // Updates every record in pFields with the caller's command. This includes hidden
               // rows and any records after the seventh, which keep their loaded Value.
               foreach (Field field in this.pFields)
                  FieldDbManager.FieldDbMgr.Repository.Update(field, command);
            }
            catch (Exception e)
            {
               Log.LogFile.ShowError(e);
            }
         }
      }

      /// <summary>
      /// Empties only the boxes. The records change only when a later Save copies this empty text
      /// into them.
      /// </summary>
      public void ClearValue()
      {
         this.uiTextBoxField1.Text = null;
         this.uiTextBoxField2.Text = null;
         this.uiTextBoxField3.Text = null;
         this.uiTextBoxField4.Text = null;
         this.uiTextBoxField5.Text = null;
         this.uiTextBoxField6.Text = null;
         this.uiTextBoxField7.Text = null;
      }

      protected override void Dispose (bool disposing)
      {
         // Only an explicit dispose releases the component container.
         if (disposing && this.components != null)
            this.components.Dispose();
         base.Dispose (disposing);
      }

      /// <summary>
      /// Lays out a grid with seven equal rows, labels in column 0 and text boxes in column 1. The
      /// relative widths of 50 and 100 give the labels one third of the width. The label bindings
      /// use member "Text" and the box bindings use "Value", both resolved against the DataContext
      /// that LoadData assigns.
      /// </summary>
      private void InitializeComponent()
      {
         this.UIGridPanelFields = new UIGridPanel();
         this.uiLabelField1 = new AdvUILabel();
         this.uiTextBoxField1 = new AdvUITextBox();
         this.uiLabelField2 = new AdvUILabel();
         this.uiTextBoxField2 = new AdvUITextBox();
         this.uiLabelField3 = new AdvUILabel();
         this.uiTextBoxField3 = new AdvUITextBox();
         this.uiLabelField4 = new AdvUILabel();
         this.uiTextBoxField4 = new AdvUITextBox();
         this.uiLabelField5 = new AdvUILabel();
         this.uiTextBoxField5 = new AdvUITextBox();
         this.uiLabelField6 = new AdvUILabel();
         this.uiTextBoxField6 = new AdvUITextBox();
         this.uiLabelField7 = new AdvUILabel();
         this.uiTextBoxField7 = new AdvUITextBox();
         this.SuspendLayout();
         this.UIGridPanelFields.CellPadding = new Thickness(3);
         this.UIGridPanelFields.Children.Add(this.uiLabelField1, 0, 0);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField1, 1, 0);
         this.UIGridPanelFields.Children.Add(this.uiLabelField2, 0, 1);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField2, 1, 1);
         this.UIGridPanelFields.Children.Add(this.uiLabelField3, 0, 2);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField3, 1, 2);
         this.UIGridPanelFields.Children.Add(this.uiLabelField4, 0, 3);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField4, 1, 3);
         this.UIGridPanelFields.Children.Add(this.uiLabelField5, 0, 4);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField5, 1, 4);
         this.UIGridPanelFields.Children.Add(this.uiLabelField6, 0, 5);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField6, 1, 5);
         this.UIGridPanelFields.Children.Add(this.uiLabelField7, 0, 6);
         this.UIGridPanelFields.Children.Add(this.uiTextBoxField7, 1, 6);
         this.UIGridPanelFields.Columns.Add(new GridLinePosition(50.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Columns.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 624, 464);
         this.UIGridPanelFields.Name = "UIGridPanelFields";
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.Rows.Add(new GridLinePosition(100.0, GridLineValueType.Relative, true));
         this.UIGridPanelFields.TabIndex = 3;
         this.uiLabelField1.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField1.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField1.Name = "uiLabelField1";
         this.uiLabelField1.TabIndex = 2;
         this.uiTextBoxField1.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField1.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField1.Name = "uiTextBoxField1";
         this.uiTextBoxField1.TabIndex = 3;
         this.uiLabelField2.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField2.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField2.Name = "uiLabelField2";
         this.uiLabelField2.TabIndex = 2;
         this.uiTextBoxField2.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField2.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField2.Name = "uiTextBoxField2";
         this.uiTextBoxField2.TabIndex = 3;
         this.uiLabelField3.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField3.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField3.Name = "uiLabelField3";
         this.uiLabelField3.TabIndex = 2;
         this.uiTextBoxField3.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField3.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField3.Name = "uiTextBoxField3";
         this.uiTextBoxField3.TabIndex = 3;
         this.uiLabelField4.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField4.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField4.Name = "uiLabelField4";
         this.uiLabelField4.TabIndex = 2;
         this.uiTextBoxField4.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField4.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField4.Name = "uiTextBoxField4";
         this.uiTextBoxField4.TabIndex = 3;
         this.uiLabelField5.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField5.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField5.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField5.Name = "uiLabelField5";
         this.uiLabelField5.TabIndex = 2;
         this.uiTextBoxField5.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField5.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField5.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField5.Name = "uiTextBoxField5";
         this.uiTextBoxField5.TabIndex = 3;
         this.uiLabelField6.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField6.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField6.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField6.Name = "uiLabelField6";
         this.uiLabelField6.TabIndex = 2;
         this.uiTextBoxField6.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField6.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField6.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField6.Name = "uiTextBoxField6";
         this.uiTextBoxField6.TabIndex = 3;
         this.uiLabelField7.DataBindings.Add(new ElementBinding("Text", (object) "Text", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiLabelField7.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiLabelField7.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 1, 1, 1, 1, 200, 58);
         this.uiLabelField7.Name = "uiLabelField7";
         this.uiLabelField7.TabIndex = 2;
         this.uiTextBoxField7.DataBindings.Add(new ElementBinding("Text", (object) "Value", DataSourceUpdateMode.OnPropertyChanged, false));
         this.uiTextBoxField7.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
         this.uiTextBoxField7.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 410, 60);
         this.uiTextBoxField7.Name = "uiTextBoxField7";
         this.uiTextBoxField7.TabIndex = 3;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Children.Add(this.UIGridPanelFields);
         this.EnableScroll = false;
         this.Padding = new Thickness(3);
         this.RoundedCornerRadius = 3;
         this.Size = new System.Drawing.Size(630, 470);
         this.ResumeLayout();
      }
   }
}
