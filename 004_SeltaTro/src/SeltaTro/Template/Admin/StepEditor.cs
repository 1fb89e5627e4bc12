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
        /// The order of this array is stored in step rows as an integer index (0 is "==", 5 is
        /// "!="). Reordering or inserting entries changes the meaning of saved Compare steps.
        /// </summary>
        private string[] Comparisons = new string[] { "==", "<", "<=", ">", ">=", "!=" };
        int SelectedAction;
        DataRow tm;

        public StepEditor()
        {
            InitializeComponent();
        }

        public System.Data.DataRow Step
        {
            get { return tm; }
            set { tm = value; }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == Step)
                {
                    ErrorDialog.ShowError("Step mising");
                    return;
                }

                string sCaption = button3.Text;
                if (frmDialog.Instance.GetStringValue("Caption", ref sCaption) == System.Windows.Forms.DialogResult.Cancel)
                    return;
                button3.Text = sCaption;
                Step["Caption"] = sCaption;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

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
                // A step with no caption takes the variable name as its caption, so a step is
                // never left unlabelled once a variable is set. An existing caption is kept.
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
                ErrorDialog.ShowException(ex);
            }
        }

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

                // A step with no action is shown as action 24 (Abort), but "Action" stays null
                // until the user picks one.
                if (Step.IsNull("Action"))
                    RefreshPanel(24);
                else
                    RefreshPanel(Convert.ToInt32(Step["Action"]));
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void imageBox1_Click(object sender, EventArgs e)
        {
            try
            {
                int Category = ChooseCategory();
                // A negative result means the user cancelled the gallery or the category has no
                // actions, so the current action is kept.
                if (Category < 0)
                    return;
                int Action = ChooseAction(Category);
                if (Action < 0)
                    return;

                // The panel is rebuilt before the action is stored. If RefreshPanel throws, for
                // example on a bad Compare index, "Action" is not updated.
                RefreshPanel(Action);
                Step["Action"] = Action;
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }


        /// <summary>
        /// The gallery values are the category numbers that ChooseAction switches on; the list is
        /// in alphabetical order, so its values are not in sequence.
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

                // Returns -1 when the gallery is closed without a choice.
                object oResult = frmDialog.Instance.ShowGallery(dt, "Category", "Caption", "Value");
                if (null != oResult)
                    return Convert.ToInt32(oResult);
            }
            return -1;
        }

        /// <summary>
        /// The values in each gallery are the action codes stored in "Action" and matched by
        /// RefreshPanel and the OptionN_Click handlers. A code added here needs matching cases
        /// there, or its option buttons stay hidden.
        /// </summary>
        private int ChooseAction(int Category)
        {
            using (DataTable dt = new DataTable())
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Value", typeof(int));

                switch (Category)
                {
                    case 0: // Prompts
                        dt.Rows.Add(new object[] { "Alpha Kb", 0 });
                        dt.Rows.Add(new object[] { "Confirmation", 12 });
                        dt.Rows.Add(new object[] { "Dialog", 34 });
                        dt.Rows.Add(new object[] { "Dynamic Gallery", 4 });
                        dt.Rows.Add(new object[] { "Gallery", 2 });
                        dt.Rows.Add(new object[] { "Hide Idle Message", 56 });
                        dt.Rows.Add(new object[] { "Menu", 57 });
                        dt.Rows.Add(new object[] { "Number Kb", 1 });
                        dt.Rows.Add(new object[] { "Pick List", 3 });
                        dt.Rows.Add(new object[] { "Show Idle Message", 55 });
                        break;
                    case 1: // Vars
                        dt.Rows.Add(new object[] { "Assign", 6 });
                        dt.Rows.Add(new object[] { "Clear", 5 });
                        dt.Rows.Add(new object[] { "Get Next Id", 42 });
                        dt.Rows.Add(new object[] { "Is Set", 7 });
                        dt.Rows.Add(new object[] { "Load", 8 });
                        dt.Rows.Add(new object[] { "Lookup", 22 });
                        dt.Rows.Add(new object[] { "Lookup Row", 23 });
                        dt.Rows.Add(new object[] { "Save", 9 });
                        dt.Rows.Add(new object[] { "Set Next Id", 43 });
                        break;
                    case 2: // I/O
                        dt.Rows.Add(new object[] { "Activate Setpoint", 63 });
                        dt.Rows.Add(new object[] { "Aux Print", 72 });
                        dt.Rows.Add(new object[] { "Deactivate Setpoint", 64 });
                        dt.Rows.Add(new object[] { "Disable Tx", 69 });
                        dt.Rows.Add(new object[] { "Enable Tx", 68 });
                        dt.Rows.Add(new object[] { "Green Light", 46 });
                        dt.Rows.Add(new object[] { "Hide Weight", 70 });
                        dt.Rows.Add(new object[] { "Is Active", 14 });
                        dt.Rows.Add(new object[] { "Print", 47 });
                        dt.Rows.Add(new object[] { "Red Light", 45 });
                        dt.Rows.Add(new object[] { "Send Mail", 62 });
                        dt.Rows.Add(new object[] { "Send Tx", 44 });
                        dt.Rows.Add(new object[] { "Set Output", 13 });
                        dt.Rows.Add(new object[] { "Show Weight", 71 });
                        dt.Rows.Add(new object[] { "Update Active", 66 });
                        dt.Rows.Add(new object[] { "Update Inactive", 67 });
                        break;
                    case 3: // Scales
                        dt.Rows.Add(new object[] { "Auto Tare", 19 });
                        dt.Rows.Add(new object[] { "Get Gross", 15 });
                        dt.Rows.Add(new object[] { "Hires Net", 18 });
                        dt.Rows.Add(new object[] { "Is Stable", 61 });
                        dt.Rows.Add(new object[] { "Manual Tare", 20 });
                        dt.Rows.Add(new object[] { "Get Net", 17 });
                        dt.Rows.Add(new object[] { "Get Tare", 16 });
                        dt.Rows.Add(new object[] { "Zero Scale", 21 });
                        break;
                    case 4: // Flow
                        dt.Rows.Add(new object[] { "Abort", 24 });
                        dt.Rows.Add(new object[] { "Gosub", 26 });
                        dt.Rows.Add(new object[] { "Goto", 25 });
                        dt.Rows.Add(new object[] { "Goto Line", 60 });
                        dt.Rows.Add(new object[] { "Return", 48 });
                        break;
                    case 5: // Config
                        dt.Rows.Add(new object[] { "Disable Item", 52 });
                        dt.Rows.Add(new object[] { "Enable Item", 51 });
                        break;
                    case 6: // Math
                        dt.Rows.Add(new object[] { "Abs", 35 });
                        dt.Rows.Add(new object[] { "Add", 36 });
                        dt.Rows.Add(new object[] { "Compare", 40 });
                        dt.Rows.Add(new object[] { "Divide", 37 });
                        dt.Rows.Add(new object[] { "Max", 54 });
                        dt.Rows.Add(new object[] { "Min", 53 });
                        dt.Rows.Add(new object[] { "Multiply", 38 });
                        dt.Rows.Add(new object[] { "Round", 58 });
                        dt.Rows.Add(new object[] { "Subtract", 39 });
                        dt.Rows.Add(new object[] { "Elapsed Time", 65 });
                        break;
                    case 7: // Strings
                        dt.Rows.Add(new object[] { "Length", 50 });
                        dt.Rows.Add(new object[] { "Substring", 49 });
                        dt.Rows.Add(new object[] { "Format", 59 });
                        break;
                    default:
                        // Only categories 0 to 7 have actions; any other value shows an error and
                        // returns -1, as a cancel does.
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
        /// This shows a column's stored value as the button caption. Sequence and table references
        /// are stored as Guids and shown by the Name of the matching record, or blank if no record
        /// matches.
        /// </summary>
        private void UpdateButton(Button Option, string ColumnName)
        {
            if (null == Option)
                return;

            // A missing step, column name or value gives a blank button, so captions left by the
            // previous action never carry over.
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
                        // The column must hold a Guid here; any other type throws
                        // InvalidCastException.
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
                        if (Step.IsNull(ColumnName))
                            Option.Text = string.Empty;
                        else
                            Option.Text = Step[ColumnName].ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Unlike UpdateButton, this has no null checks; Step must be set.
        /// </summary>
        private void ShowCaption(Button Option, string ColumnName)
        {
            if (Step.IsNull(ColumnName))
                Option.Text = string.Empty;
            else
                Option.Text = Step[ColumnName].ToString();
        }

        /// <summary>
        /// Templates are referenced by name, not by Oid. Cancelling the picker clears the stored
        /// name instead of keeping the old one.
        /// </summary>
        private void ChooseTemplate(Button Option, string ColumnName)
        {
            string sTemplate = string.Empty;
            if (!Step.IsNull(ColumnName))
                sTemplate = Step[ColumnName].ToString();

            DataRow dr = TemplateManager.ChooseTemplate(sTemplate);
            if (null == dr)
            {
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
        /// This sets SelectedAction, which the OptionN_Click handlers switch on, so it must run
        /// before any option click is handled. Some actions (13 and 40) also write defaults into
        /// the step row.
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
                // These actions take no parameters, so every option label stays empty and every
                // option button is hidden.
                case 5:
                case 8:
                case 9:
                case 24:
                case 41:
                case 45:
                case 46:
                case 48:
                case 56:
                    break;

                case 0:
                case 1:
                    // Alpha Kb, Number Kb
                    {
                        lblOption1.Text = "Table";
                        lblOption2.Text = "Field";
                        lblOption3.Text = "Filter";
                        lblOption4.Text = "On Fail";

                        UpdateButton(Option1, "Table"); // filled from database
                        UpdateButton(Option2, "ValueMember");
                        UpdateButton(Option3, "Filter");
                        Option4.Text = "Steps";

                        break;
                    }
                case 62:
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
                case 63:
                case 64:
                    {
                        // Activate Setpoint, Deactivate Setpoint
                        lblOption1.Text = "Setpoint";
                        UpdateButton(Option1, "DisplayMember");
                        break;
                    }
                case 66:
                case 67:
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
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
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
                case 12:
                    {
                        lblOption1.Text = "Variables";
                        Option1.Text = "Choose";
                        break;
                    }
                case 51:
                case 52:
                    {
                        // EnableItem 51  Enable menu item
                        // DisableItem 52  Disable menu item
                        lblOption1.Text = "Item";
                        UpdateButton(Option1, "Value"); // menu item name
                        break;
                    }
                case 2:
                case 3:
                case 4:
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
                case 65:
                    {
                        // Elapsed Time
                        lblOption1.Text = "Time 1";
                        lblOption2.Text = "Time 2";

                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "ValueMember");
                        break;
                    }
                case 42:
                case 43:
                    {
                        // GetNextSequenceId 42  Get the next sequential number from a named sequence
                        // SetNextSequenceId 43  Set the next sequential number to the value of a named sequence
                        lblOption1.Text = "Name";
                        UpdateButton(Option1, "ValueMember");
                        break;
                    }
                case 25:
                case 26:
                    {
                        // Goto 25, Gosub 26
                        lblOption1.Text = "Macro";
                        UpdateButton(Option1, "OnSuccess");
                        break;
                    }
                case 60:
                    {
                        lblOption1.Text = "Line Number";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                // Code 33 is not offered by any gallery here, and no click handler has a case for
                // it, so its buttons set no values.
                case 33:
                    {
                        lblOption1.Text = "Comparison";
                        lblOption2.Text = "Value";
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";
                        break;
                    }

                case 14:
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

                case 7:
                    {
                        // Is Set
                        lblOption3.Text = "On True";
                        lblOption4.Text = "On False";
                        Option3.Text = "Steps";
                        Option4.Text = "Steps";
                        break;
                    }

                case 61:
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

                case 22:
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

                case 23:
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

                case 35:
                    {
                        lblOption1.Text = "Operand 1";
                        UpdateButton(Option1, "DisplayMember");
                        break;
                    }
                case 36:
                case 37:
                case 38:
                case 39:
                case 53:
                case 54:
                case 58:
                    {
                        lblOption1.Text = "Operand 1";
                        lblOption2.Text = "Operand 2";
                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "ValueMember");
                        break;
                    }

                case 40:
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
                        // "Value" holds an index into Comparisons, which has entries 0 to 5 ("=="
                        // to "!="). A null value is first set to 0, so a new Compare step starts
                        // as "==" and the row changes simply by being shown. A stored value
                        // outside 0 to 5 throws IndexOutOfRangeException.
                        int Comparison = Convert.ToInt32(Step["Value"]);
                        Option1.Text = Comparisons[Comparison];

                        UpdateButton(Option2, "ValueMember");
                        break;
                    }
                case 57:
                    {
                        // Menu
                        lblOption1.Text = "Items";
                        Option1.Text = "Edit";
                        break;
                    }
                case 34:
                    {
                        // Dialog
                        lblOption1.Text = "Message";
                        lblOption2.Text = "Buttons";
                        Option2.Text = "Edit Buttons";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                case 47:
                case 59:
                case 72:
                    {
                        // Print 47, Format 59, Aux Print 72
                        lblOption1.Text = "Template";
                        UpdateButton(Option1, "Value"); // template name
                        break;
                    }
                case 10:
                case 27:
                case 29:
                case 31:
                    {
                        lblOption1.Text = "Key";
                        lblOption2.Text = "Name";
                        lblOption3.Text = "Value";

                        UpdateButton(Option1, "ValueMember");
                        UpdateButton(Option2, "DisplayMember");
                        UpdateButton(Option3, "Value");
                        break;
                    }
                case 44:
                case 68:
                case 69:
                    {
                        // Send Tx 44, Enable Tx 68, Disable Tx 69
                        lblOption1.Text = "Transmit";
                        UpdateButton(Option1, "ValueMember");
                        break;
                    }
                case 13:
                    {
                        // Set Output
                        lblOption1.Text = "Output";
                        lblOption2.Text = "State";
                        UpdateButton(Option1, "DisplayMember");
                        UpdateButton(Option2, "Value");
                        // A Set Output step with no state is defaulted to "ON" and written to the
                        // row as soon as the panel is shown.
                        if (string.IsNullOrEmpty(Option2.Text))
                        {
                            Option2.Text = "ON";
                            Step["Value"] = "ON";
                        }
                        break;
                    }
                case 6:
                    {
                        // Assign
                        lblOption1.Text = "Value";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                case 55:
                    {
                        // Show Idle Message
                        lblOption1.Text = "Message";
                        UpdateButton(Option1, "Filter");
                        break;
                    }
                case 50:
                    {
                        // Get the length of a string
                        lblOption1.Text = "String";
                        UpdateButton(Option1, "Value");
                        break;
                    }
                case 49:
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
                case 11:
                case 28:
                case 30:
                case 32:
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

        public void ChooseColumn(Button Option, string ColumnName)
        {
            // Only DBNull is caught here; a Guid.Empty left by a cancelled table choice passes
            // this check.
            if (Step.IsNull("Table"))
            {
                // This step is based on a table.  First you need to pick a table.
                ErrorDialog.ShowError("Please select a table first");
                return;
            }

            Guid oid = (Guid)Step["Table"];

            // Step[ColumnName].ToString() on a DBNull value gives an empty string, so a column
            // never chosen before opens with no preselection. The result is stored even when it is
            // empty.
            Option.Text = ColumnManager.ChooseColumn(oid, Step[ColumnName].ToString());
            Step[ColumnName] = Option.Text;
        }

        private void ChooseTable(Button Option)
        {
            DataRow dr = TableManager.ChooseTable(Option.Text);
            if (null == dr)
            {
                // Cancelling the table picker stores Guid.Empty rather than DBNull, so
                // IsNull("Table") stays false and ChooseColumn will go on to use the empty id.
                Step["Table"] = Guid.Empty;
                Option.Text = string.Empty;
            }
            else
            {
                Step["Table"] = dr["Oid"];
                Option.Text = dr["Name"].ToString();
            }
        }

        private void ChooseSequence(Button Option, string ColumnName)
        {
            // The picker always opens with no preselected sequence, even when the column already
            // holds one.
            DataRow dr = SequenceManager.ChooseSequence(null);
            if (null == dr)
            {
                // As with tables, cancelling stores Guid.Empty rather than DBNull, so UpdateButton
                // later looks up that empty id and shows a blank caption.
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
        /// Step is updated only when the dialog returns OK; any other result leaves both the button
        /// and the row unchanged.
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
                // The value is stored as a double even when the column holds text for other
                // actions, for example "Value" and "DisplayMember".
                Step[ColumnName] = val;
            }
        }

        private void EditSteps(string ColumnName)
        {
            Guid oid;

            if (Step.IsNull(ColumnName))
            {
                // A new Guid is only generated when the column is null; a column that holds
                // Guid.Empty (as set by ChooseSequence on cancel) is treated as an existing
                // sequence id.
                oid = Guid.NewGuid();
                // A sub-step sequence is created on first use and its id is written to the step at
                // once, so later clicks reopen the same sequence. The insert runs whether or not
                // the user adds any steps to it.
                ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] (Oid) VALUES (@Param1)", oid);
                Step[ColumnName] = oid;
            }
            else
                oid = (Guid)Step[ColumnName];

            // ShowPanel is taken to run modally, since the manager is disposed when it returns.
            using (StepManager ButtonDlg = new StepManager())
            {
                ButtonDlg.SequenceId = oid;
                ButtonDlg.Caption = "Steps";
                PopupDlg.ShowPanel(ButtonDlg);
            }
        }

        /// <summary>
        /// The gallery row values are the array indices, matching what RefreshPanel reads back from
        /// "Value".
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
                // The stored value is the gallery index, not the operator text; this stays valid
                // only while the Comparisons array keeps its order.
                Step["Value"] = NewValue;
                Option1.Text = Comparisons[NewValue];
            }
        }

        private void ChooseColumns()
        {
            // Choose the columns that make up a new "row" of values
            using (ColumnChooser ColumnDialog = new ColumnChooser())
            {
                // The step row must already hold a Guid in "Oid"; a null value makes this cast
                // throw, and the exception is reported by the caller's handler.
                Guid step = (Guid)Step["Oid"];
                ColumnDialog.Step = step;

                if (PopupDlg.ShowPanel(ColumnDialog) == DialogResult.OK)
                {
                    // Existing item rows for this step are deleted before the new selection is
                    // inserted, so the list is replaced rather than merged; if an insert fails
                    // part way, the step is left with only the rows written so far.
                    ZendaliaApplication.Session.ExecSQL("DELETE FROM [Items] WHERE [Step]=@Param1", step);

                    List<string> Selected = ColumnDialog.Selected;
                    for (int i = 0; i < Selected.Count; i++)
                    {
                        string sCmd = "INSERT INTO [Items] ([Oid],[Step],[Index],[Caption],[Value]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5)";

                        string Value = Selected[i];
                        if (ColumnDialog.Captions.ContainsKey(Value))
                        {
                            // Each item stores the column name as its caption and the chosen
                            // display caption as its value; where no caption was chosen, the
                            // column name is stored in both.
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

        private void Option1_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 22:
                    case 23:
                        // Keyboards, galleries, pick lists and lookups are based on a table
                        ChooseTable(Option1);
                        break;

                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 61:
                        // Scale actions
                        EditText(Option1, "Value", "Scale Name");
                        break;

                    case 12:
                        ChooseColumns();
                        break;

                    // The menu item is edited as a number, while RefreshPanel shows the stored
                    // "Value" as text.
                    case 51:
                    case 52:
                        // EnableItem 51  Enable menu item
                        // DisableItem 52  Disable menu item
                        EditValue(Option1, "Menu Item", "Value");
                        break;

                    case 65:
                        // Elapsed Time
                        EditText(Option1, "DisplayMember", "Time 1");
                        break;

                    case 42:
                    case 43:
                        // GetNextSequenceId 42  Get the next sequential number from a named sequence
                        // SetNextSequenceId 43  Set the next sequential number to the value of a named sequence
                        EditText(Option1, "ValueMember", "Name");
                        break;

                    case 14:
                        // Is Active
                        EditValue(Option1, "Input", "DisplayMember");
                        break;

                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 53:
                    case 54:
                    case 58:
                        // Abs, Add, Divide, Multiply, Subtract, Min, Max, Round
                        EditText(Option1, "DisplayMember", "Operand 1");
                        break;

                    case 40:
                        ChooseMathComparison();
                        break;

                    // Send Mail (62) picks a template for "Value", the field RefreshPanel labels
                    // "Transmit".
                    case 47:
                    case 59:
                    case 62:
                    case 72:
                        ChooseTemplate(Option1, "Value");
                        break;

                    case 63:
                    case 64:
                    case 66:
                    case 67:
                        // Activate, Deactivate, Update Active, Update Inactive setpoint
                        EditValue(Option1, "Setpoint", "DisplayMember");
                        break;

                    case 13:
                        // Set the state of an output
                        EditValue(Option1, "Output", "DisplayMember");
                        break;

                    case 6:
                        // Assign
                        EditText(Option1, "Value", "Value");
                        break;

                    case 55:
                        // Show Idle Message
                        EditText(Option1, "Filter", "Message");
                        break;

                    case 49:
                    case 50:
                        // Substring, Length
                        EditText(Option1, "Value", "String");
                        break;

                    case 25:
                    case 26:
                        // Goto, Gosub
                        ChooseSequence(Option1, "OnSuccess"); // macro name
                        break;

                    case 60:
                        // Goto by line
                        EditText(Option1, "Value", "Line Number");
                        break;

                    // Menu items are edited through the step row passed to ButtonManager, not
                    // through the option's column value.
                    case 57:
                        using (ButtonManager bm = new ButtonManager())
                        {
                            bm.Caption = "Items";
                            bm.Step = Step;
                            PopupDlg.ShowPanel(bm);
                        }
                        break;

                    case 34:
                        // Dialog
                        EditText(Option1, "Value", "Message");
                        break;

                    case 10:
                    case 11:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                        EditText(Option1, "ValueMember", "Key");
                        break;

                    case 44:
                    case 68:
                    case 69:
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
        /// Transmit is stored by name in "ValueMember". Cancelling keeps the previous name, unlike
        /// the table, sequence and template pickers.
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

        private void Option2_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case 0:
                    case 1:
                        // Alpha Kb, Number Kb
                        EditText(Option2, "ValueMember", lblOption2.Text);
                        break;

                    case 2:
                    case 3:
                    case 4:
                    case 22:
                    case 23:
                        // Galleries, pick lists and lookups
                        ChooseColumn(Option2, "DisplayMember");
                        break;

                    // For Is Set, Option2 has no label and stays hidden, so this branch is never
                    // reached.
                    case 7:
                        EditSteps("OnFail");
                        break;

                    case 13:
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

                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 53:
                    case 54:
                    case 58:
                        EditText(Option2, "ValueMember", "Operand 2");
                        break;

                    case 66:
                    case 67:
                        // Update Active, Update Inactive
                        EditText(Option2, "ValueMember", lblOption2.Text);
                        break;

                    case 10:
                    case 11:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                        EditText(Option2, "DisplayMember", "Name");
                        break;

                    case 65:
                        // Elapsed Time
                        EditText(Option2, "ValueMember", "Time 2");
                        break;

                    case 62:
                        // Send Mail
                        EditText(Option2, "Filter", "Send To");
                        break;

                    case 34:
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

        private void Option3_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 22:
                    case 23:
                        EditText(Option3, "Filter", lblOption3.Text);
                        break;

                    case 62:
                        // Send Mail
                        EditText(Option3, "ValueMember", lblOption3.Text);
                        break;

                    // The "On True" steps of these conditional actions are kept in the "OnSuccess"
                    // column, and "On False" in "OnFail".
                    case 7:
                    case 14:
                    case 40:
                    case 61:
                        EditSteps("OnSuccess");
                        break;

                    case 10:
                    case 11:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                        EditText(Option3, "Value", "Value");
                        break;

                    case 66:
                    case 67:
                        // Update Active, Update Inactive
                        EditText(Option3, "Value", lblOption3.Text);
                        break;

                    case 49:
                        EditText(Option3, "DisplayMember", "Start");
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void Option4_Click(object sender, EventArgs e)
        {
            try
            {
                switch (SelectedAction)
                {
                    // For keyboards, "On Fail" shares the "OnFail" column with the false branch of
                    // the conditional actions.
                    case 0:
                    case 1:
                    case 7:
                    case 14:
                    case 40:
                    case 61:
                        EditSteps("OnFail");
                        break;

                    // The gallery button macro is stored as a sequence Guid in "OnSuccess", which
                    // UpdateButton resolves to the sequence name.
                    case 2:
                    case 3:
                    case 4:
                        // Gallery 2  Execute Gallery
                        // PickList 3  Execute PickList
                        // DynamicGallery 4  Execute DynamicPickList
                        ChooseSequence(Option4, "OnSuccess");
                        break;

                    case 22:
                        // select 22 select query
                        ChooseColumn(Option4, "ValueMember");
                        break;

                    case 49:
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
        /// Edits are written to Step as each value changes, so saving has nothing more to do here.
        /// </summary>
        private void StepEditor_OnSave()
        {
        }
    }
}
