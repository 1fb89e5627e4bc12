/*
 * Edits one step row of a sequence inside a popup panel. Three header buttons hold the step
 * number, variable name and caption. An action picked through two gallery dialogs decides which of
 * four option buttons appear and which step columns they edit. The caller sets Step before the
 * panel is shown; OnShown copies the row into the buttons and calls RefreshPanel, which records
 * the action in SelectedAction that the four Option click handlers switch on, so RefreshPanel has
 * to run before those clicks mean anything. Every handler writes straight into the Step row, and
 * some choices also insert or delete rows in the Sequences and Items tables through the session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SeltaTro.Data;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Template.Data;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin
{
    public partial class StepEditor : Controls.PopupPanel
    {
        /// <summary>
        /// Comparison symbols for MathCompare. The step's Value column stores an index into this
        /// array, not the symbol; for example, 2 means "&lt;=". Reordering the array would make
        /// existing rows display a different operator.
        /// </summary>
        private string[] Comparisons = new string[] { "==", "<", "<=", ">", ">=", "!=" };
        /// <summary>
        /// Action code last passed to RefreshPanel; the four Option click handlers switch on it. It
        /// holds the int default until RefreshPanel first runs.
        /// </summary>
        int SelectedAction;
        /// <summary>
        /// Backing field for Step. The setter stores the row reference, so each change a handler
        /// makes lands directly in the caller's row; OnSave writes nothing.
        /// </summary>
        DataRow tm;

        /// <summary>
        /// Builds the designer controls only. Step must be assigned before the panel is shown,
        /// otherwise OnShown returns without filling any button.
        /// </summary>
        public StepEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The step row being edited. Handlers index it by names such as StepId, Variable, Caption,
        /// Action, Value, ValueMember, DisplayMember, Filter, Table, OnSuccess, OnFail and Oid, and
        /// a column name the row's table lacks makes the DataRow indexer throw.
        /// </summary>
        public System.Data.DataRow Step
        {
            get { return tm; }
            set { tm = value; }
        }

        /// <summary>
        /// Edits the step caption through the string dialog, seeded with the current button text.
        /// Cancel returns before anything changes; any other result writes the new text to both the
        /// button and the Caption column.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing row is reported before the dialog opens, so there is no edit with
                // nowhere to store it.
                if (null == Step)
                {
                    ErrorDialog.ShowError("Step mising");
                    return;
                }

                string sCaption = button3.Text;
                if (frmDialog.Instance.GetStringValue("Caption", ref sCaption) == System.Windows.Forms.DialogResult.Cancel)
                    return;
                // Button and column are written together, so the display keeps matching the stored
                // value.
                button3.Text = sCaption;
                Step["Caption"] = sCaption;
            }
            catch (Exception ex)
            {
                // Dialog failures and row errors, such as a missing Caption column, are shown to
                // the user instead of escaping the click handler.
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Edits the variable name. When the caption button is still empty, the name is also copied
        /// into Caption, so a new step gets a caption without a second edit. For example, entering
        /// "Weight" with no caption sets both Variable and Caption to "Weight".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == Step)
                {
                    ErrorDialog.ShowError("Step mising");
                    return;
                }

                string sVar = button2.Text;
                if (frmDialog.Instance.GetStringValue("Variable Name", ref sVar) == System.Windows.Forms.DialogResult.Cancel)
                    return;
                button2.Text = sVar;
                Step["Variable"] = sVar;
                // This tests the button text, not the row, so the default also applies when
                // OnShown found Caption to be DBNull or an empty string.
                if (string.IsNullOrEmpty(button3.Text))
                {
                    Step["Caption"] = sVar;
                    button3.Text = sVar;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Edits the step number with the numeric dialog and stores it in StepId as a double. The
        /// popup caption is rebuilt as "Step n" to match.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == Step)
                {
                    ErrorDialog.ShowError("Step mising");
                    return;
                }

                double StepNumber = Convert.ToDouble(button1.Text);
                // Cancel returns before any of the three updates below, so the button, the caption
                // and StepId stay in step.
                if (frmDialog.Instance.GetNumericValue("Step Number", ref StepNumber) == DialogResult.Cancel)
                    return;

                // Update the button caption
                button1.Text = StepNumber.ToString();

                // Update the popup caption
                this.Caption = string.Format("Step {0}", StepNumber);

                // Update the step number
                Step["StepId"] = StepNumber;
            }
            catch (Exception ex)
            {
                // Reports parse failures as well as dialog and row errors.
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Handler for the panel's OnShown event. It copies StepId, Variable and Caption into the
        /// three header buttons, treating DBNull as empty text, then lays out the option area for
        /// the stored action. A null Step leaves the panel as it is.
        /// </summary>
        private void StepEditor_OnShown()
        {
            try
            {
                if (null == Step)
                    return;

                // update the Step number which is shown in the caption
                button1.Text = Step["StepId"].ToString();

                // Update the popup caption
                this.Caption = string.Format("Step {0}", button1.Text);

                // Get the "Variable" value
                if (Step.IsNull("Variable"))
                    button2.Text = string.Empty;
                else
                    button2.Text = Step["Variable"].ToString();

                // Get the "Caption" value
                if (Step.IsNull("Caption"))
                    button3.Text = string.Empty;
                else
                    button3.Text = Step["Caption"].ToString();

                // A step with no Action yet is laid out as Abort, which has no options, so all
                // four option buttons are hidden; the Action column itself is not written here.
                // RefreshPanel also replaces the "Step n" caption set above with the action's
                // caption.
                if (Step.IsNull("Action"))
                    RefreshPanel(Actions.Abort);
                else
                    RefreshPanel(Convert.ToInt32(Step["Action"]));
            }
            catch (Exception ex)
            {
                // Conversion errors, such as an Action value that is not an integer, end up here.
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Picks a new action in two steps: a category gallery, then an action gallery for that
        /// category. A negative result from either step means no choice was made, and nothing
        /// changes.
        /// </summary>
        private void imageBox1_Click(object sender, EventArgs e)
        {
            try
            {
                int Category = ChooseCategory();
                if (Category < 0)
                    return;
                int Action = ChooseAction(Category);
                if (Action < 0)
                    return;

                // The panel is laid out before Action is written; RefreshPanel does not read
                // Action but may write defaults, such as Value for MathCompare or SetOutput.
                // Columns written for a previous action stay in the row, and the new layout shows
                // whatever they hold.
                RefreshPanel(Action);
                Step["Action"] = Action;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }


        /// <summary>
        /// Shows the eight categories in a gallery and returns the chosen code, or -1. The codes
        /// are the case labels ChooseAction switches on; for example, picking "Math" returns 6, and
        /// ChooseAction then lists the math actions. Rows are sorted by caption, not by code.
        /// </summary>
        private int ChooseCategory()
        {
            using (DataTable dt = new DataTable())
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Value", typeof(int));
                dt.Rows.Add(new object[] { "Config", 5 });
                dt.Rows.Add(new object[] { "Flow", 4 });
                dt.Rows.Add(new object[] { "I/O", 2 });
                dt.Rows.Add(new object[] { "Math", 6 });
                dt.Rows.Add(new object[] { "Prompts", 0 });
                dt.Rows.Add(new object[] { "Scales", 3 });
                dt.Rows.Add(new object[] { "Strings", 7 });
                dt.Rows.Add(new object[] { "Vars", 1 });

                // A non-null gallery result is converted to the int category code.
                object oResult = frmDialog.Instance.ShowGallery(dt, "Category", "Caption", "Value");
                if (null != oResult)
                    return Convert.ToInt32(oResult);
            }
            // Reached when the gallery returns null; callers treat any negative value as "no
            // choice".
            return -1;
        }

        /// <summary>
        /// Fills a gallery with the actions of one category, using Actions constants as the row
        /// values, and returns the chosen action code or -1. Category codes match ChooseCategory;
        /// an unknown code reports "Not implemented" and returns -1 without showing a gallery.
        /// </summary>
        private int ChooseAction(int Category)
        {
            using (DataTable dt = new DataTable())
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Value", typeof(int));

                // Gallery captions do not always match the constant names. "Dialog" maps to
                // Actions.MessageBox and "Pick List" to Actions.List, and RefreshPanel and the
                // click handlers switch on those constant names.
                switch (Category)
                {
                    case 0: // Prompts
                        dt.Rows.Add(new object[] { "Alpha Kb", Actions.AlphaKb });
                        dt.Rows.Add(new object[] { "Confirmation", Actions.Confirmation });
                        dt.Rows.Add(new object[] { "Dialog", Actions.MessageBox });
                        dt.Rows.Add(new object[] { "Dynamic Gallery", Actions.Dynamic });
                        dt.Rows.Add(new object[] { "Gallery", Actions.Gallery });
                        dt.Rows.Add(new object[] { "Hide Idle Message", Actions.HideMsg });
                        dt.Rows.Add(new object[] { "Menu", Actions.Menu });
                        dt.Rows.Add(new object[] { "Number Kb", Actions.NumberKb });
                        dt.Rows.Add(new object[] { "Pick List", Actions.List });
                        dt.Rows.Add(new object[] { "Show Idle Message", Actions.ShowMsg });
                        break;
                    case 1: // Vars
                        dt.Rows.Add(new object[] { "Assign", Actions.SetVar });
                        dt.Rows.Add(new object[] { "Clear", Actions.ClearVar });
                        dt.Rows.Add(new object[] { "Get Next Id", Actions.GetId });
                        dt.Rows.Add(new object[] { "Is Set", Actions.IsSet });
                        dt.Rows.Add(new object[] { "Load", Actions.LoadVar });
                        dt.Rows.Add(new object[] { "Lookup", Actions.Lookup });
                        dt.Rows.Add(new object[] { "Lookup Row", Actions.LookupRow });
                        dt.Rows.Add(new object[] { "Save", Actions.SaveVar });
                        dt.Rows.Add(new object[] { "Set Next Id", Actions.SetId });
                        break;
                    case 2: // I/O
                        dt.Rows.Add(new object[] { "Activate Setpoint", Actions.ActivateSetpoint });
                        dt.Rows.Add(new object[] { "Aux Print", Actions.AuxPrint });
                        dt.Rows.Add(new object[] { "Deactivate Setpoint", Actions.DeactivateSetpoint });
                        dt.Rows.Add(new object[] { "Disable Tx", Actions.DisableTx });
                        dt.Rows.Add(new object[] { "Enable Tx", Actions.EnableTx });
                        dt.Rows.Add(new object[] { "Green Light", Actions.GreenLight });
                        dt.Rows.Add(new object[] { "Hide Weight", Actions.HideWeight });
                        dt.Rows.Add(new object[] { "Is Active", Actions.IsActive });
                        dt.Rows.Add(new object[] { "Print", Actions.Print });
                        dt.Rows.Add(new object[] { "Red Light", Actions.RedLight });
                        dt.Rows.Add(new object[] { "Send Mail", Actions.SendMail });
                        dt.Rows.Add(new object[] { "Send Tx", Actions.SendTx });
                        dt.Rows.Add(new object[] { "Set Output", Actions.SetOutput });
                        dt.Rows.Add(new object[] { "Show Weight", Actions.ShowWeight });
                        dt.Rows.Add(new object[] { "Update Active", Actions.UpdateActive });
                        dt.Rows.Add(new object[] { "Update Inactive", Actions.UpdateInactive });
                        break;
                    case 3: // Scales
                        dt.Rows.Add(new object[] { "Auto Tare", Actions.AutoTare });
                        dt.Rows.Add(new object[] { "Get Gross", Actions.Gross });
                        dt.Rows.Add(new object[] { "Hires Net", Actions.HiresNet });
                        dt.Rows.Add(new object[] { "Is Stable", Actions.IsStable });
                        dt.Rows.Add(new object[] { "Manual Tare", Actions.ManualTare });
                        dt.Rows.Add(new object[] { "Get Net", Actions.Net });
                        dt.Rows.Add(new object[] { "Get Tare", Actions.Tare });
                        dt.Rows.Add(new object[] { "Zero Scale", Actions.Zero });
                        break;
                    case 4: // Flow
                        dt.Rows.Add(new object[] { "Abort", Actions.Abort });
                        dt.Rows.Add(new object[] { "Gosub", Actions.Gosub });
                        dt.Rows.Add(new object[] { "Goto", Actions.Goto });
                        dt.Rows.Add(new object[] { "Goto Line", Actions.GotoLine });
                        dt.Rows.Add(new object[] { "Return", Actions.Return });
                        break;
                    case 5: // Config
                        dt.Rows.Add(new object[] { "Disable Item", Actions.DisableItem });
                        dt.Rows.Add(new object[] { "Enable Item", Actions.EnableItem });
                        break;
                    case 6: // Math
                        dt.Rows.Add(new object[] { "Abs", Actions.MathAbs });
                        dt.Rows.Add(new object[] { "Add", Actions.MathAdd });
                        dt.Rows.Add(new object[] { "Compare", Actions.MathCompare });
                        dt.Rows.Add(new object[] { "Divide", Actions.MathDivide });
                        dt.Rows.Add(new object[] { "Max", Actions.MathMax });
                        dt.Rows.Add(new object[] { "Min", Actions.MathMin });
                        dt.Rows.Add(new object[] { "Multiply", Actions.MathMultiply });
                        dt.Rows.Add(new object[] { "Round", Actions.MathRound });
                        dt.Rows.Add(new object[] { "Subtract", Actions.MathSubtract });
                        dt.Rows.Add(new object[] { "Elapsed Time", Actions.ElapsedTime });
                        break;
                    case 7: // Strings
                        dt.Rows.Add(new object[] { "Length", Actions.StrLength });
                        dt.Rows.Add(new object[] { "Substring", Actions.Substring });
                        dt.Rows.Add(new object[] { "Format", Actions.StrFormat });
                        break;
                    // Any category code other than 0 to 7 lands here.
                    default:
                        ErrorDialog.ShowError("Not implemented");
                        return -1;
                }

                object oResult = frmDialog.Instance.ShowGallery(dt, "Category", "Caption", "Value");
                if (null != oResult)
                    return Convert.ToInt32(oResult);
            }
            return -1;
        }

        /// <summary>
        /// Shows one Step column's stored value on an option button. A null button returns at once,
        /// and a null Step, an empty column name or a DBNull value clears the text. Table,
        /// OnSuccess and OnFail hold Guid keys, which are resolved to the Name of the matching
        /// Tables or Sequences row; any other column is shown with ToString.
        /// </summary>
        private void UpdateButton(Button Option, string ColumnName)
        {
            if (null == Option)
                return;

            if (null == Step || string.IsNullOrEmpty(ColumnName) || Step.IsNull(ColumnName))
            {
                // If this is a new step, make sure the button is empty
                Option.Text = string.Empty;
                return;
            }

            switch (ColumnName)
            {
                case "OnFail":
                case "OnSuccess":
                    {
                        if (Step.IsNull(ColumnName))
                        {
                            Option.Text = string.Empty;
                            break;
                        }
                        // The cast requires a Guid in the column; any other type throws
                        // InvalidCastException, which the calling handler's catch reports. Looking
                        // up Oid in Sequences and finding no row clears the text.
                        Guid oid = (Guid)Step[ColumnName];
                        DataRow dr = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", oid);
                        if (null == dr)
                            Option.Text = String.Empty;
                        else
                            Option.Text = dr["Name"].ToString();
                        break;
                    }
                case "Table":
                    {
                        if (Step.IsNull(ColumnName))
                        {
                            Option.Text = string.Empty;
                            break;
                        }

                        // Same lookup against the Tables table. A Guid.Empty left by ChooseTable
                        // when no table was chosen is looked up like any other key.
                        Guid oid = (Guid)Step[ColumnName];
                        DataRow dr = ZendaliaApplication.Session.FindRecord("Tables", "Oid", oid);
                        if (null == dr)
                            Option.Text = String.Empty;
                        else
                            Option.Text = dr["Name"].ToString();
                        break;
                    }
                default:
                    {
                        // Plain columns such as Value, Filter, ValueMember and DisplayMember are
                        // shown as text; a number stored by EditValue, such as 3.5, shows in its
                        // ToString form.
                        if (Step.IsNull(ColumnName))
                            Option.Text = string.Empty;
                        else
                            Option.Text = Step[ColumnName].ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies one Step column into a button as text, empty for DBNull. Unlike UpdateButton, it
        /// does no null checks and no Guid lookups, so Step must be set.
        /// </summary>
        private void ShowCaption(Button Option, string ColumnName)
        {
            if (Step.IsNull(ColumnName))
                Option.Text = string.Empty;
            else
                Option.Text = Step[ColumnName].ToString();
        }

        /// <summary>
        /// Lets the user pick a template, preselecting the name stored in the column, and writes
        /// the chosen Name to both the column and the button.
        /// </summary>
        private void ChooseTemplate(Button Option, string ColumnName)
        {
            string sTemplate = string.Empty;
            if (!Step.IsNull(ColumnName))
                sTemplate = Step[ColumnName].ToString();

            DataRow dr = TemplateManager.ChooseTemplate(sTemplate);
            if (null == dr)
            {
                // A null choice clears the column and the button to empty strings instead of
                // keeping the previous template.
                Step[ColumnName] = string.Empty;
                Option.Text = string.Empty;
            }
            else
            {
                Step[ColumnName] = dr["Name"];
                Option.Text = dr["Name"].ToString();
            }
        }
        /// <summary>
        /// Reconfigures the option area for an action. It stores the code in SelectedAction, sets
        /// the popup caption from Actions.GetCaption and blanks the four labels; then the action's
        /// case names the labels and fills the buttons from the Step columns they edit. Visibility
        /// is decided last from the label texts, so an action with no case, or a case that sets no
        /// label, hides all four buttons.
        /// </summary>
        private void RefreshPanel(int Action)
        {
            SelectedAction = Action;

            // Update the popup caption
            this.Caption = Actions.GetCaption(Action);

            // Clear all option captions
            lblOption1.Text = string.Empty;
            lblOption2.Text = string.Empty;
            lblOption3.Text = string.Empty;
            lblOption4.Text = string.Empty;

            // Fill in new caption for each custom button
            switch (Action)
            {
                // Actions with no options: their labels stay empty, so every option button is
                // hidden.
                case Actions.ClearVar:
                case Actions.LoadVar:
                case Actions.SaveVar:
                case Actions.Abort:
                case Actions.SelectScale:
                case Actions.RedLight:
                case Actions.GreenLight:
                case Actions.Return:
                case Actions.HideMsg:
                    break;

                case Actions.AlphaKb:
                case Actions.NumberKb:
                    // Alpha Kb, Number Kb
                    {
                        lblOption1.Text = "Table";
                        lblOption2.Text = "Field";
                        lblOption3.Text = "Filter";
                        lblOption4.Text = "On Fail";

                        // Table is a Guid key; UpdateButton shows it as the table's name.
                        UpdateButton(Option1, "Table"); // filled from database
                        UpdateButton(Option2, "ValueMember");
                        UpdateButton(Option3, "Filter");
                        // Option4 shows no stored value; clicking it opens the OnFail step list
                        // through EditSteps, hence the fixed "Steps" text.
                        Option4.Text = "Steps";

                        break;
                    }
                // Send Mail reuses generic columns. Option1 picks a template into Value, the
                // recipient is kept in Filter and the subject in ValueMember.
                case Actions.SendMail:
                    {
                        // Send Mail
                        lblOption1.Text = "Transmit";
                        lblOption2.Text = "Send To";
                        lblOption3.Text = "Subject";

                        UpdateButton(Option1, "Value");
                        UpdateButton(Option2, "Filter");
                        UpdateButton(Option3, "ValueMember");
                        break;
                    }
                // The setpoint number lives in DisplayMember; Option1_Click edits it with the
                // numeric dialog.
                case Actions.ActivateSetpoint:
                case Actions.DeactivateSetpoint:
                    {
                        // Activate Setpoint, Deactivate Setpoint
                        lblOption1.Text = "Setpoint";
                        UpdateButton(Option1, "DisplayMember");
                        break;
                    }
                // The setpoint is in DisplayMember, and the two weights are in ValueMember and
                // Value.
                case Actions.UpdateActive:
                case Actions.UpdateInactive:
                    {
                        // Update Active, Update Inactive
                        lblOption1.Text = "Setpoint";
                        lblOption2.Text = "Weight 1";
                        lblOption3.Text = "Weight 2";
                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "ValueMember");
                        UpdateButton(Option3, "Value");
                        break;
                    }
                // For every scale action, the scale name is free text kept in Value.
                case Actions.Gross:
                case Actions.Tare:
                case Actions.Net:
                case Actions.HiresNet:
                case Actions.AutoTare:
                case Actions.ManualTare:
                case Actions.Zero:
                    {
                        // GetGross 15  Get Gross by Scale Id or name
                        // GetTare 16  Get Tare by Scale Id or name
                        // GetNet 17  Get Net by Scale Id or name
                        // HiresNet 18  Get Hires Net By Scale Id or name
                        // AutoTare 19  Do Auto Tare By Scale Id or name
                        // ManualTare 20  Do Manual Tare by Scale Id or name
                        // ZeroScale 21  Zero Scale by Scale Id or name
                        lblOption1.Text = "Scale Name";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                // Option1 shows no stored value; clicking it rebuilds the step's Items rows
                // through ChooseColumns.
                case Actions.Confirmation:
                    {
                        lblOption1.Text = "Variables";
                        Option1.Text = "Choose";
                        break;
                    }
                // The menu item is kept in Value and edited numerically, so the column ends up
                // holding a double.
                case Actions.EnableItem:
                case Actions.DisableItem:
                    {
                        // EnableItem 51  Enable menu item
                        // DisableItem 52  Disable menu item
                        lblOption1.Text = "Item";
                        UpdateButton(Option1, "Value"); // menu item name
                        break;
                    }
                // Table goes in Table, the display column name in DisplayMember, the filter text
                // in Filter, and the macro sequence key in OnSuccess, which UpdateButton shows by
                // name.
                case Actions.Gallery:
                case Actions.List:
                case Actions.Dynamic:
                    {
                        // Gallery 2  Execute Gallery
                        // PickList 3  Execute PickList
                        // DynamicGallery 4  Execute DynamicPickList
                        lblOption1.Text = "Table";
                        lblOption2.Text = "Display Column";
                        lblOption3.Text = "Filter";
                        lblOption4.Text = "Button Macro";

                        UpdateButton(Option1, "Table");
                        UpdateButton(Option2, "DisplayMember");
                        UpdateButton(Option3, "Filter");
                        UpdateButton(Option4, "OnSuccess"); // Macro Name
                        break;
                    }
                // The two time operands are kept as text in DisplayMember and ValueMember.
                case Actions.ElapsedTime:
                    {
                        // Elapsed Time
                        lblOption1.Text = "Time 1";
                        lblOption2.Text = "Time 2";

                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "ValueMember");
                        break;
                    }
                // The sequence name is typed as text into ValueMember, not chosen from the
                // Sequences table.
                case Actions.GetId:
                case Actions.SetId:
                    {
                        // GetNextSequenceId 42  Get the next sequential number from a named sequence
                        // SetNextSequenceId 43  Set the next sequential number to the value of a named sequence
                        lblOption1.Text = "Name";
                        UpdateButton(Option1, "ValueMember");
                        break;
                    }
                // The target sequence's Guid goes in OnSuccess; ChooseSequence picks it and
                // UpdateButton shows its name.
                case Actions.Goto:
                case Actions.Gosub:
                    {
                        // Goto 25, Gosub 26
                        lblOption1.Text = "Macro";
                        UpdateButton(Option1, "OnSuccess");
                        break;
                    }
                // The line number is entered through the string dialog, so Value holds text, not a
                // number.
                case Actions.GotoLine:
                    {
                        lblOption1.Text = "Line Number";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                case Actions.Iif:
                    {
                        lblOption1.Text = "Comparison";
                        lblOption2.Text = "Value";
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";
                        break;
                    }

                // Option2's label stays empty, so that button is hidden. Option3 and Option4 open
                // the OnSuccess and OnFail step lists.
                case Actions.IsActive:
                    {
                        // Is Active
                        lblOption1.Text = "Input";
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";
                        UpdateButton(Option1, "DisplayMember");
                        Option3.Text = "Steps";
                        Option4.Text = "Steps";
                        break;
                    }

                // Both option labels 1 and 2 stay empty, so only the two branch buttons are shown:
                // Option3 for OnSuccess steps and Option4 for OnFail steps.
                case Actions.IsSet:
                    {
                        // Is Set
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";
                        Option3.Text = "Steps";
                        Option4.Text = "Steps";
                        break;
                    }

                // The scale name is kept in Value, along with the two branch step lists.
                case Actions.IsStable:
                    {
                        // Is Stable
                        lblOption1.Text = "Scale Name";
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";
                        Option3.Text = "Steps";
                        Option4.Text = "Steps";
                        UpdateButton(Option1, "Value");
                        break;
                    }

                // "Key value" is the DisplayMember column and "Column returned" is ValueMember;
                // the click handlers fill both through ChooseColumn from the selected table.
                case Actions.Lookup:
                    {
                        // select 22 select query
                        lblOption1.Text = "Table";
                        lblOption2.Text = "Key value";
                        lblOption3.Text = "Filter";
                        lblOption4.Text = "Column returned";
                        UpdateButton(Option1, "Table");
                        UpdateButton(Option2, "DisplayMember");
                        UpdateButton(Option3, "Filter");
                        UpdateButton(Option4, "ValueMember");
                        break;
                    }

                // Same as Lookup but with no returned column, so Option4 is hidden.
                case Actions.LookupRow:
                    {
                        // Lookup a database row using a filter
                        lblOption1.Text = "Table";
                        lblOption2.Text = "Key value";
                        lblOption3.Text = "Filter";
                        UpdateButton(Option1, "Table");
                        UpdateButton(Option2, "DisplayMember");
                        UpdateButton(Option3, "Filter");
                        break;
                    }

                // The single operand is kept as text in DisplayMember.
                case Actions.MathAbs:
                    {
                        lblOption1.Text = "Operand 1";
                        UpdateButton(Option1, "DisplayMember");
                        break;
                    }
                // Operand 1 is in DisplayMember and Operand 2 in ValueMember; Round shares this
                // two-operand layout.
                case Actions.MathAdd:
                case Actions.MathDivide:
                case Actions.MathMultiply:
                case Actions.MathSubtract:
                case Actions.MathMin:
                case Actions.MathMax:
                case Actions.MathRound:
                    {
                        lblOption1.Text = "Operand 1";
                        lblOption2.Text = "Operand 2";
                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "ValueMember");
                        break;
                    }

                // Value holds an index into Comparisons, and the compared value sits in
                // ValueMember. A null Value is set to 0 here, so the button shows "==" and the row
                // gains that default even if the user changes nothing.
                case Actions.MathCompare:
                    {
                        lblOption1.Text = "Comparison";
                        lblOption2.Text = "Value";
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";

                        Option3.Text = "Steps";
                        Option4.Text = "Steps";

                        // compare
                        if (Step.IsNull("Value"))
                            Step["Value"] = 0;
                        // An index outside 0 to 5 makes the array lookup throw, and the caller's
                        // catch reports it.
                        int Comparison = Convert.ToInt32(Step["Value"]);
                        Option1.Text = Comparisons[Comparison];

                        UpdateButton(Option2, "ValueMember");
                        break;
                    }
                // Option1 opens ButtonManager on the whole Step row instead of editing one column.
                case Actions.Menu:
                    {
                        // Menu
                        lblOption1.Text = "Items";
                        Option1.Text = "Edit";
                        break;
                    }
                // The message text is kept in Value; Option2 opens ButtonManager for the dialog's
                // buttons.
                case Actions.MessageBox:
                    {
                        // Dialog
                        lblOption1.Text = "Message";
                        lblOption2.Text = "Buttons";
                        Option2.Text = "Edit Buttons";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                // These actions store a template name in Value, picked by ChooseTemplate.
                case Actions.Print:
                case Actions.StrFormat:
                case Actions.AuxPrint:
                    {
                        // Print 47, Format 59, Aux Print 72
                        lblOption1.Text = "Template";
                        UpdateButton(Option1, "Value"); // template name
                        break;
                    }
                // The key is in ValueMember, the name in DisplayMember and the value in Value.
                // ChooseAction does not offer these actions, so this layout appears only for rows
                // whose stored Action is already one of them.
                case Actions.ReadString:
                case Actions.ReadInt:
                case Actions.ReadDouble:
                case Actions.ReadBoolean:
                    {
                        lblOption1.Text = "Key";
                        lblOption2.Text = "Name";
                        lblOption3.Text = "Value";

                        UpdateButton(Option1, "ValueMember");
                        UpdateButton(Option2, "DisplayMember");
                        UpdateButton(Option3, "Value");
                        break;
                    }
                // The transmit name is kept in ValueMember and picked by ChooseTransmit.
                case Actions.SendTx:
                case Actions.EnableTx:
                case Actions.DisableTx:
                    {
                        // Send Tx 44, Enable Tx 68, Disable Tx 69
                        lblOption1.Text = "Transmit";
                        UpdateButton(Option1, "ValueMember");
                        break;
                    }
                // The output number is in DisplayMember and the state in Value, as "ON" or "OFF".
                case Actions.SetOutput:
                    {
                        // Set Output
                        lblOption1.Text = "Output";
                        lblOption2.Text = "State";
                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "Value");
                        // An empty state is defaulted to "ON" and written to the row at once, so
                        // merely showing a SetOutput step with no state changes the row.
                        if (string.IsNullOrEmpty(Option2.Text))
                        {
                            Option2.Text = "ON";
                            Step["Value"] = "ON";
                        }
                        break;
                    }
                // The assigned value is kept as text in Value.
                case Actions.SetVar:
                    {
                        // Assign
                        lblOption1.Text = "Value";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                // The idle message text is kept in Filter.
                case Actions.ShowMsg:
                    {
                        // Show Idle Message
                        lblOption1.Text = "Message";
                        UpdateButton(Option1, "Filter");
                        break;
                    }
                case Actions.StrLength:
                    {
                        // Get the length of a string
                        lblOption1.Text = "String";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                // The source string is kept in Value, the start in DisplayMember and the length in
                // ValueMember; Option2 stays hidden.
                case Actions.Substring:
                    {
                        // Get a substring of a given string
                        lblOption1.Text = "String";
                        lblOption3.Text = "Start";
                        lblOption4.Text = "Length";
                        UpdateButton(Option1, "Value");
                        UpdateButton(Option3, "DisplayMember");
                        UpdateButton(Option4, "ValueMember");
                        break;
                    }
                // Same Key and Name columns as the read actions, but with no Value button.
                case Actions.WriteString:
                case Actions.WriteInt:
                case Actions.WriteDouble:
                case Actions.WriteBoolean:
                    {
                        lblOption1.Text = "Key";
                        lblOption2.Text = "Name";
                        UpdateButton(Option1, "ValueMember");
                        UpdateButton(Option2, "DisplayMember");
                        break;
                    }
            }

            // Setup the Layout for the option buttons
            lblOption1.Visible = !string.IsNullOrEmpty(lblOption1.Text);
            lblOption2.Visible = !string.IsNullOrEmpty(lblOption2.Text);
            lblOption3.Visible = !string.IsNullOrEmpty(lblOption3.Text);
            lblOption4.Visible = !string.IsNullOrEmpty(lblOption4.Text);

            Option1.Visible = !string.IsNullOrEmpty(lblOption1.Text);
            Option2.Visible = !string.IsNullOrEmpty(lblOption2.Text);
            Option3.Visible = !string.IsNullOrEmpty(lblOption3.Text);
            Option4.Visible = !string.IsNullOrEmpty(lblOption4.Text);
        }

        /// <summary>
        /// Picks a column of the step's table for one Step column. The Table Guid and the current
        /// column text go to ColumnManager.ChooseColumn, and the text it returns is written to both
        /// the button and the column. A step with no table is refused with a message.
        /// </summary>
        public void ChooseColumn(Button Option, string ColumnName)
        {
            if (Step.IsNull("Table"))
            {
                // This step is based on a table.  First you need to pick a table.
                ErrorDialog.ShowError("Please select a table first");
                return;
            }

            // The cast requires a Guid. A Guid.Empty left by ChooseTable is not DBNull, so it
            // passes the check above and is handed on as is.
            Guid oid = (Guid)Step["Table"];

            // A DBNull column becomes an empty string before being passed as the current choice.
            Option.Text = ColumnManager.ChooseColumn(oid, Step[ColumnName].ToString());
            Step[ColumnName] = Option.Text;
        }

        /// <summary>
        /// Lets the user pick a table, preselecting the name on the button, and stores the chosen
        /// row's Oid in Table and its Name on the button. A null result stores Guid.Empty and
        /// clears the button.
        /// </summary>
        private void ChooseTable(Button Option)
        {
            DataRow dr = TableManager.ChooseTable(Option.Text);
            if (null == dr)
            {
                Step["Table"] = Guid.Empty;
                Option.Text = string.Empty;
            }
            else
            {
                Step["Table"] = dr["Oid"];
                Option.Text = dr["Name"].ToString();
            }
        }

        /// <summary>
        /// Picks a sequence with no preselection and stores its Oid in the given column and its
        /// Name on the button. A null result writes Guid.Empty and clears the button.
        /// </summary>
        private void ChooseSequence(Button Option, string ColumnName)
        {
            DataRow dr = SequenceManager.ChooseSequence(null);
            if (null == dr)
            {
                Step[ColumnName] = Guid.Empty;
                Option.Text = string.Empty;
            }
            else
            {
                Step[ColumnName] = dr["Oid"];
                Option.Text = dr["Name"].ToString();
            }
        }

        /// <summary>
        /// Edits one text column through the string dialog, seeded from the button text. The button
        /// and the column change only on OK; any other result keeps both.
        /// </summary>
        private void EditText(Button Option, string ColumnName, string Caption)
        {
            string sText = Option.Text;
            if (frmDialog.Instance.GetStringValue(Caption, ref sText) == DialogResult.OK)
            {
                Option.Text = sText;
                Step[ColumnName] = sText;
            }
        }

        private void EditValue(Button Option, string Caption, string ColumnName)
        {
            double val = 0.0;
            if (!string.IsNullOrEmpty(Option.Text))
                val = Convert.ToDouble(Option.Text);

            if (frmDialog.Instance.GetNumericValue(Caption, ref val) == DialogResult.OK)
            {
                Option.Text = val.ToString();
                Step[ColumnName] = val;
            }
        }

        /// <summary>
        /// Opens the step list of the sequence whose Guid is in the given column. When the column
        /// is DBNull, a Sequences row with a fresh Oid is inserted and the Oid is written to the
        /// column before the list opens, so the branch sequence exists even if no steps are added.
        /// </summary>
        private void EditSteps(string ColumnName)
        {
            Guid oid;

            if (Step.IsNull(ColumnName))
            {
                oid = Guid.NewGuid();
                ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] (Oid) VALUES (@Param1)", oid);
                Step[ColumnName] = oid;
            }
            else
                oid = (Guid)Step[ColumnName];

            // The popup's result is not checked; the sequence key stays in the column either way,
            // and the panel is disposed when the popup returns.
            using (StepManager ButtonDlg = new StepManager())
            {
                ButtonDlg.SequenceId = oid;
                ButtonDlg.Caption = "Steps";
                PopupDlg.ShowPanel(ButtonDlg);
            }
        }

        /// <summary>
        /// Lists the comparison symbols with their array index as the value. The chosen index goes
        /// into Value and its symbol onto Option1, matching how RefreshPanel reads Value for
        /// MathCompare; for example, picking "&gt;" stores 3. A null result changes nothing.
        /// </summary>
        public void ChooseMathComparison()
        {
            // Compare
            using (DataTable dt = new DataTable("Items"))
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Value", typeof(int));

                for (int i = 0; i < Comparisons.Length; i++)
                {
                    dt.Rows.Add(new object[] { Comparisons[i], i });
                }

                object oResult = frmDialog.Instance.ShowGallery(dt, "Comparison", "Caption", "Value");
                if (null == oResult)
                    return;
                int NewValue = Convert.ToInt32(oResult);
                Step["Value"] = NewValue;
                Option1.Text = Comparisons[NewValue];
            }
        }

        /// <summary>
        /// Rebuilds the Items rows for this step from the columns picked in ColumnChooser. On OK,
        /// every Items row for the step is deleted, then one row is inserted per selected column;
        /// any other result leaves Items untouched.
        /// </summary>
        private void ChooseColumns()
        {
            // Choose the columns that make up a new "row" of values
            using (ColumnChooser ColumnDialog = new ColumnChooser())
            {
                // Step must hold a Guid in Oid; it keys both the chooser and the Items rows.
                Guid step = (Guid)Step["Oid"];
                ColumnDialog.Step = step;

                if (PopupDlg.ShowPanel(ColumnDialog) == DialogResult.OK)
                {
                    // Deleting first makes the insert loop write the full new list, so columns
                    // that were deselected disappear and Index restarts at 0.
                    ZendaliaApplication.Session.ExecSQL("DELETE FROM [Items] WHERE [Step]=@Param1", step);

                    List<string> Selected = ColumnDialog.Selected;
                    for (int i = 0; i < Selected.Count; i++)
                    {
                        string sCmd = "INSERT INTO [Items] ([Oid],[Step],[Index],[Caption],[Value]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5)";

                        // Caption receives the column name, and Value receives the chooser's
                        // caption for it, or the name again if there is none. For example,
                        // selecting Name and Qty, with caption "Quantity" for Qty, inserts (0,
                        // "Name", "Name") and (1, "Qty", "Quantity").
                        string Value = Selected[i];
                        if (ColumnDialog.Captions.ContainsKey(Value))
                        {
                            Value = ColumnDialog.Captions[Selected[i]];
                        }

                        ZendaliaApplication.Session.ExecSQL(sCmd,
                            Guid.NewGuid(),
                            step,
                            i,
                            Selected[i],
                            Value);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the Option1 edit for the current SelectedAction. Each case must write the same
        /// column that RefreshPanel shows on Option1 for that action; actions with no case do
        /// nothing on click.
        /// </summary>
        private void Option1_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case Actions.AlphaKb:
                    case Actions.NumberKb:
                    case Actions.Gallery:
                    case Actions.List:
                    case Actions.Dynamic:
                    case Actions.Lookup:
                    case Actions.LookupRow:
                        // Keyboards, galleries, pick lists and lookups are based on a table
                        ChooseTable(Option1);
                        break;

                    case Actions.Gross:
                    case Actions.Tare:
                    case Actions.Net:
                    case Actions.HiresNet:
                    case Actions.AutoTare:
                    case Actions.ManualTare:
                    case Actions.Zero:
                    case Actions.IsStable:
                        // Scale actions
                        EditText(Option1, "Value", "Scale Name");
                        break;

                    // Confirmation edits the step's Items rows, not a Step column.
                    case Actions.Confirmation:
                        ChooseColumns();
                        break;

                    // The menu item number is edited numerically into Value.
                    case Actions.EnableItem:
                    case Actions.DisableItem:
                        // EnableItem 51  Enable menu item
                        // DisableItem 52  Disable menu item
                        EditValue(Option1, "Menu Item", "Value");
                        break;

                    case Actions.ElapsedTime:
                        // Elapsed Time
                        EditText(Option1, "DisplayMember", "Time 1");
                        break;

                    case Actions.GetId:
                    case Actions.SetId:
                        // GetNextSequenceId 42  Get the next sequential number from a named sequence
                        // SetNextSequenceId 43  Set the next sequential number to the value of a named sequence
                        EditText(Option1, "ValueMember", "Name");
                        break;

                    // The input number is edited numerically into DisplayMember.
                    case Actions.IsActive:
                        // Is Active
                        EditValue(Option1, "Input", "DisplayMember");
                        break;

                    case Actions.MathAbs:
                    case Actions.MathAdd:
                    case Actions.MathDivide:
                    case Actions.MathMultiply:
                    case Actions.MathSubtract:
                    case Actions.MathMin:
                    case Actions.MathMax:
                    case Actions.MathRound:
                        // Abs, Add, Divide, Multiply, Subtract, Min, Max, Round
                        EditText(Option1, "DisplayMember", "Operand 1");
                        break;

                    case Actions.MathCompare:
                        ChooseMathComparison();
                        break;

                    // Send Mail also picks its template into Value here, although its label reads
                    // "Transmit".
                    case Actions.Print:
                    case Actions.StrFormat:
                    case Actions.SendMail:
                    case Actions.AuxPrint:
                        ChooseTemplate(Option1, "Value");
                        break;

                    case Actions.ActivateSetpoint:
                    case Actions.DeactivateSetpoint:
                    case Actions.UpdateActive:
                    case Actions.UpdateInactive:
                        // Activate, Deactivate, Update Active, Update Inactive setpoint
                        EditValue(Option1, "Setpoint", "DisplayMember");
                        break;

                    case Actions.SetOutput:
                        // Set the state of an output
                        EditValue(Option1, "Output", "DisplayMember");
                        break;

                    case Actions.SetVar:
                        // Assign
                        EditText(Option1, "Value", "Value");
                        break;

                    case Actions.ShowMsg:
                        // Show Idle Message
                        EditText(Option1, "Filter", "Message");
                        break;

                    case Actions.Substring:
                    case Actions.StrLength:
                        // Substring, Length
                        EditText(Option1, "Value", "String");
                        break;

                    case Actions.Goto:
                    case Actions.Gosub:
                        // Goto, Gosub
                        ChooseSequence(Option1, "OnSuccess"); // macro name
                        break;

                    case Actions.GotoLine:
                        // Goto by line
                        EditText(Option1, "Value", "Line Number");
                        break;

                    // ButtonManager receives the whole Step row and edits its buttons itself;
                    // Option1 keeps its fixed "Edit" text afterwards.
                    case Actions.Menu:
                        using (ButtonManager bm = new ButtonManager())
                        {
                            bm.Caption = "Items";
                            bm.Step = Step;
                            PopupDlg.ShowPanel(bm);
                        }
                        break;

                    case Actions.MessageBox:
                        // Dialog
                        EditText(Option1, "Value", "Message");
                        break;

                    // Read and write actions share the Key column, ValueMember.
                    case Actions.ReadString:
                    case Actions.WriteString:
                    case Actions.ReadInt:
                    case Actions.WriteInt:
                    case Actions.ReadDouble:
                    case Actions.WriteDouble:
                    case Actions.ReadBoolean:
                    case Actions.WriteBoolean:
                        EditText(Option1, "ValueMember", "Key");
                        break;

                    case Actions.SendTx:
                    case Actions.EnableTx:
                    case Actions.DisableTx:
                        // Send Tx, Enable Tx, Disable Tx
                        ChooseTransmit();
                        break;

                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Picks a transmit by name, preselecting the one stored in ValueMember. On a null result,
        /// the row and the button keep their values, unlike ChooseTable and ChooseSequence, which
        /// clear them.
        /// </summary>
        private void ChooseTransmit()
        {
            string name = string.Empty;
            if (!Step.IsNull("ValueMember"))
                name = Step["ValueMember"].ToString();

            DataRow dr = TransmitManager.ChooseTransmit(name);
            if (null != dr)
            {
                name = dr["Name"].ToString();
                Step["ValueMember"] = name;
                Option1.Text = name;
            }
        }

        /// <summary>
        /// Runs the Option2 edit for the current action. Galleries and lookups choose a column of
        /// the step's table into DisplayMember; keyboards and math actions take typed text into
        /// ValueMember.
        /// </summary>
        private void Option2_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case Actions.AlphaKb:
                    case Actions.NumberKb:
                        // Alpha Kb, Number Kb
                        EditText(Option2, "ValueMember", lblOption2.Text);
                        break;

                    case Actions.Gallery:
                    case Actions.List:
                    case Actions.Dynamic:
                    case Actions.Lookup:
                    case Actions.LookupRow:
                        // Galleries, pick lists and lookups
                        ChooseColumn(Option2, "DisplayMember");
                        break;

                    case Actions.IsSet:
                        EditSteps("OnFail");
                        break;

                    // Toggles the state: "OFF" becomes "ON", and any other text, including empty,
                    // becomes "OFF". The button and Value are written together.
                    case Actions.SetOutput:
                        // Set output
                        if (Option2.Text == "OFF")
                        {
                            Option2.Text = "ON";
                            Step["Value"] = "ON";
                        }
                        else
                        {
                            Option2.Text = "OFF";
                            Step["Value"] = "OFF";
                        }
                        break;

                    case Actions.MathAbs:
                    case Actions.MathAdd:
                    case Actions.MathDivide:
                    case Actions.MathMultiply:
                    case Actions.MathSubtract:
                    // For MathCompare, this edits the compared value in ValueMember, shown under
                    // the "Value" label.
                    case Actions.MathCompare:
                    case Actions.MathMin:
                    case Actions.MathMax:
                    case Actions.MathRound:
                        EditText(Option2, "ValueMember", "Operand 2");
                        break;

                    case Actions.UpdateActive:
                    case Actions.UpdateInactive:
                        // Update Active, Update Inactive
                        EditText(Option2, "ValueMember", lblOption2.Text);
                        break;

                    case Actions.ReadString:
                    case Actions.WriteString:
                    case Actions.ReadInt:
                    case Actions.WriteInt:
                    case Actions.ReadDouble:
                    case Actions.WriteDouble:
                    case Actions.ReadBoolean:
                    case Actions.WriteBoolean:
                        EditText(Option2, "DisplayMember", "Name");
                        break;

                    case Actions.ElapsedTime:
                        // Elapsed Time
                        EditText(Option2, "ValueMember", "Time 2");
                        break;

                    case Actions.SendMail:
                        // Send Mail
                        EditText(Option2, "Filter", "Send To");
                        break;

                    // Opens ButtonManager on the whole Step row to edit the dialog's buttons.
                    case Actions.MessageBox:
                        // Dialog
                        using (ButtonManager bm = new ButtonManager())
                        {
                            bm.Caption = "Buttons";
                            bm.Step = Step;
                            PopupDlg.ShowPanel(bm);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs the Option3 edit for the current action: filter text for table-based actions, the
        /// OnSuccess step list for branch actions, and text columns for the rest.
        /// </summary>
        private void Option3_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case Actions.AlphaKb:
                    case Actions.NumberKb:
                    case Actions.Gallery:
                    case Actions.List:
                    case Actions.Dynamic:
                    case Actions.Lookup:
                    case Actions.LookupRow:
                        EditText(Option3, "Filter", lblOption3.Text);
                        break;

                    case Actions.SendMail:
                        // Send Mail
                        EditText(Option3, "ValueMember", lblOption3.Text);
                        break;

                    // The true-branch steps live in OnSuccess; EditSteps creates the sequence the
                    // first time.
                    case Actions.IsSet:
                    case Actions.IsActive:
                    case Actions.MathCompare:
                    case Actions.IsStable:
                        EditSteps("OnSuccess");
                        break;

                    case Actions.ReadString:
                    case Actions.WriteString:
                    case Actions.ReadInt:
                    case Actions.WriteInt:
                    case Actions.ReadDouble:
                    case Actions.WriteDouble:
                    case Actions.ReadBoolean:
                    case Actions.WriteBoolean:
                        EditText(Option3, "Value", "Value");
                        break;

                    case Actions.UpdateActive:
                    case Actions.UpdateInactive:
                        // Update Active, Update Inactive
                        EditText(Option3, "Value", lblOption3.Text);
                        break;

                    case Actions.Substring:
                        EditText(Option3, "DisplayMember", "Start");
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs the Option4 edit for the current action: the OnFail step list for keyboards and
        /// branch actions, the macro sequence for galleries, and the returned column for Lookup.
        /// </summary>
        private void Option4_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case Actions.AlphaKb:
                    case Actions.NumberKb:
                    case Actions.IsSet:
                    case Actions.IsActive:
                    case Actions.MathCompare:
                    case Actions.IsStable:
                        EditSteps("OnFail");
                        break;

                    // Gallery macros are picked from existing sequences into OnSuccess, whereas
                    // the branch actions above get their sequences from EditSteps.
                    case Actions.Gallery:
                    case Actions.List:
                    case Actions.Dynamic:
                        // Gallery 2  Execute Gallery
                        // PickList 3  Execute PickList
                        // DynamicGallery 4  Execute DynamicPickList
                        ChooseSequence(Option4, "OnSuccess");
                        break;

                    case Actions.Lookup:
                        // select 22 select query
                        ChooseColumn(Option4, "ValueMember");
                        break;

                    case Actions.Substring:
                        EditText(Option4, "ValueMember", "Length");
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Handler for the panel's OnSave event. Nothing is written here; every handler above has
        /// already written its change into the Step row.
        /// </summary>
        private void StepEditor_OnSave()
        {
        }
    }
}
