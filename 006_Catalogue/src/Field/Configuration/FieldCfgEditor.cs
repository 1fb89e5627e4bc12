/*
 * Shows the field settings dialog. The Enabled switch and two integer length boxes are bound to
 * the configuration row from FieldCfgDbManager, and seven label rows show the text of the first
 * seven fields. Clicking a label header opens Editor for that field and then refreshes the label
 * from the database. The mode flag passed to Show is kept in a static field because the static
 * click handlers have no other way to receive it. Handlers are attached before the dialog opens
 * and detached after it closes.
 */
#region "Using"

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AdvUIDataManager;
using AdvUIDataManager.Editor;
using DBLib;
using DBLib.DataManager;

#endregion

namespace Catalogue.Field.Configuration
{
    public class FieldCfgEditor
    {
        /// <summary>
        /// Every Show call writes this before its dialog opens, and each header handler reads it,
        /// so the handlers see only the latest call's value.
        /// </summary>
        private static bool _ModeDoubleWeighing;

        /// <summary>
        /// Opens the dialog with the double weighing mode off.
        /// </summary>
        public static void Show()
        {
            FieldCfgEditor.Show(false);
        }

        public static void Show(bool ModeDoubleWeighing)
        {
            EditorManager<FieldCfg> editor = new EditorManager<FieldCfg>();
            editor.DataSource = FieldCfgDbManager.FieldCfgDbMgr.Configuration;
            editor.EditorCaption = FieldCfgDbManager.FieldCfgDbMgr.TextHeader;
            // This is the same shared manager that supplied the row, so edits to the row go back
            // through its repository.
            editor.DataManager = FieldCfgDbManager.FieldCfgDbMgr;
            editor.HelpVisible = false;
            editor.RowsNumber = 5;
            _ModeDoubleWeighing = ModeDoubleWeighing;

            SwitchButtonItem itemEnabled = new SwitchButtonItem();
            itemEnabled.BindingDataMember = "Enabled";
            editor.AddItem(itemEnabled);

            TextBoxItem itemTextMaxLength = new TextBoxItem();
            itemTextMaxLength.BindingDataMember = "TextMaxLength";
            // Integer input suits the value, which is stored in an INT column; the value length
            // box below uses the same setting.
            itemTextMaxLength.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            editor.AddItem(itemTextMaxLength);

            TextBoxItem itemValueMaxLength = new TextBoxItem();
            itemValueMaxLength.BindingDataMember = "ValueMaxLength";
            itemValueMaxLength.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer;
            editor.AddItem(itemValueMaxLength);

            // The list must hold at least seven fields, since indexes 0 to 6 are read below; with
            // fewer, ArgumentOutOfRangeException is thrown before the dialog opens.
            List<Field> objHlokovani = FieldDbManager.FieldDbMgr.Repository.ToList();

            LabelItem itemField1 = new LabelItem();
            itemField1.CustomHeaderText = Localization.Resource.txt_Field1;
            // The first text comes from list position 0, while the handler refreshes it from code
            // "1". The two agree only when the list is ordered by code, and the same pairing holds
            // for labels 2 to 7.
            itemField1.Text = objHlokovani[0].Text;
            // Each label gets its own handler, because the handler is what picks the field code.
            itemField1.HeaderClicked += new EventHandler(lblField1_HeaderClicked);
            editor.AddItem(itemField1);

            LabelItem itemField2 = new LabelItem();
            itemField2.CustomHeaderText = Localization.Resource.txt_Field2;
            itemField2.Text = objHlokovani[1].Text;
            itemField2.HeaderClicked += new EventHandler(lblField2_HeaderClicked);
            editor.AddItem(itemField2);

            LabelItem itemField3 = new LabelItem();
            itemField3.CustomHeaderText = Localization.Resource.txt_Field3;
            itemField3.Text = objHlokovani[2].Text;
            itemField3.HeaderClicked += new EventHandler(lblField3_HeaderClicked);
            editor.AddItem(itemField3);

            LabelItem itemField4 = new LabelItem();
            itemField4.CustomHeaderText = Localization.Resource.txt_Field4;
            itemField4.Text = objHlokovani[3].Text;
            itemField4.HeaderClicked += new EventHandler(lblField4_HeaderClicked);
            editor.AddItem(itemField4);

            LabelItem itemField5 = new LabelItem();
            itemField5.CustomHeaderText = Localization.Resource.txt_Field5;
            itemField5.Text = objHlokovani[4].Text;
            itemField5.HeaderClicked += new EventHandler(lblField5_HeaderClicked);
            editor.AddItem(itemField5);

            LabelItem itemField6 = new LabelItem();
            itemField6.CustomHeaderText = Localization.Resource.txt_Field6;
            itemField6.Text = objHlokovani[5].Text;
            itemField6.HeaderClicked += new EventHandler(lblField6_HeaderClicked);
            editor.AddItem(itemField6);

            LabelItem itemField7 = new LabelItem();
            itemField7.CustomHeaderText = Localization.Resource.txt_Field7;
            itemField7.Text = objHlokovani[6].Text;
            itemField7.HeaderClicked += new EventHandler(lblField7_HeaderClicked);
            editor.AddItem(itemField7);

            // Blocks until the dialog closes, so the detaching below runs only afterwards.
            editor.ShowDialogWindow();

            // Removing a newly built delegate works because delegates to the same static method
            // compare equal, so no handler stays attached to the items.
            itemField1.HeaderClicked -= new EventHandler(lblField1_HeaderClicked);
            itemField2.HeaderClicked -= new EventHandler(lblField2_HeaderClicked);
            itemField3.HeaderClicked -= new EventHandler(lblField3_HeaderClicked);
            itemField4.HeaderClicked -= new EventHandler(lblField4_HeaderClicked);
            itemField5.HeaderClicked -= new EventHandler(lblField5_HeaderClicked);
            itemField6.HeaderClicked -= new EventHandler(lblField6_HeaderClicked);
            itemField7.HeaderClicked -= new EventHandler(lblField7_HeaderClicked);
        }

        /// <summary>
        /// Opens the editor for the field with code "1" in the stored mode. The field is then
        /// selected again after the dialog closes, so the label shows any saved change.
        /// </summary>
        private static void lblField1_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("1"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("1").Text;
        }

        /// <summary>
        /// Same steps as the field 1 handler, for code "2".
        /// </summary>
        private static void lblField2_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("2"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("2").Text;
        }

        /// <summary>
        /// Same steps as the field 1 handler, for code "3".
        /// </summary>
        private static void lblField3_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("3"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("3").Text;
        }

        /// <summary>
        /// Same steps as the field 1 handler, for code "4".
        /// </summary>
        private static void lblField4_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("4"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("4").Text;
        }

        /// <summary>
        /// Same steps as the field 1 handler, for code "5".
        /// </summary>
        private static void lblField5_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("5"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("5").Text;
        }

        /// <summary>
        /// Same steps as the field 1 handler, for code "6".
        /// </summary>
        private static void lblField6_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("6"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("6").Text;
        }

        /// <summary>
        /// Same steps as the field 1 handler, for code "7".
        /// </summary>
        private static void lblField7_HeaderClicked(object sender, EventArgs e)
        {
            Editor objEditor = new Editor(FieldDbManager.FieldDbMgr.Repository.SelectByCode("7"), _ModeDoubleWeighing);
            objEditor.ShowDialog();
            objEditor.Dispose();
            ((LabelItem)sender).UIControl.Text = FieldDbManager.FieldDbMgr.Repository.SelectByCode("7").Text;
        }
    }
}
