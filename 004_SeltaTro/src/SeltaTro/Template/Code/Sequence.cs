/*
 * Runs database-defined step sequences. A Sequences row owns Steps rows, and each step has an
 * action code plus loosely typed columns (Caption, Variable, Value, DisplayMember, ValueMember,
 * Filter, Table, OnSuccess, OnFail) whose meaning depends on the action. Execute moves onto the
 * dialog's thread and loads the sequence. StartSequence then walks the steps in StepId order
 * through DoStep, whose handlers read and write the global variable store, drive scales, dialogs
 * and outputs, or run other sequences in new instances. Afterwards the variables are saved to the
 * sequence's table and its template is printed, unless an EAbort ends the run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using SeltaTro.Garvevo;
using SeltaTro.Components;
using SeltaTro.Data;
using SeltaTro.Forms;
using SeltaTro.Serial;
using static SeltaTro.Serial.UniPort;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;
using zendalia.Panels;

namespace SeltaTro.Template.Code
{
    /// <summary>
    /// Each instance holds one run's state in sequence, steps and index, so nested sequences are
    /// always started on a new instance and never disturb the caller's position. Only the printer
    /// and the menu event are shared between instances.
    /// </summary>
    public class Sequence
    {
        /// <summary>
        /// Signature for menu-state notifications: the menu Index from the step and whether that
        /// entry is now enabled.
        /// </summary>
        public delegate void MenuItemHandler(int Item, bool Enabled);
        /// <summary>
        /// Static backing field, so a subscriber hears changes made by any Sequence instance.
        /// ChangeItemState raises it only after the Menu table update succeeds.
        /// </summary>
        private static MenuItemHandler _onMenuItemCHange;
        public static event MenuItemHandler OnMenuItemCHange
        {
            add { _onMenuItemCHange += value; }
            remove { _onMenuItemCHange -= value; }
        }

        /// <summary>
        /// Set to the shared dialog at the start of each run. The gallery, list, numeric and text
        /// entry steps prompt through it.
        /// </summary>
        private frmDialog dialog;
        private DataRow sequence;
        private DataTable steps;
        /// <summary>
        /// Row position in steps. StartSequence advances it, DoGotoLine moves it to a target row,
        /// and a Return run through DoStep sets it to the row count so the loop ends.
        /// </summary>
        private int index;
        /// <summary>
        /// One printer for all instances. Each print call sets its mode, host, port, baud, bits,
        /// parity and model from settings before opening it, so nothing carries over between the
        /// main and auxiliary printers.
        /// </summary>
        private static Printer printer;

        /// <summary>
        /// Gives an empty string before any sequence is loaded or when Name is null, so trace lines
        /// and error texts can use it at any point.
        /// </summary>
        public string Name
        {
            get
            {
                if (sequence == null || sequence.IsNull("Name"))
                    return string.Empty;
                return sequence["Name"].ToString();
            }
        }
        /// <summary>
        /// These two delegates let the Execute overloads re-enter themselves through Control.Invoke
        /// when they are called off the dialog's thread.
        /// </summary>
        delegate void ExecByNameDelegate(string Name);
        delegate void ExecDelegate(Guid Oid);

        /// <summary>
        /// The shared printer is created lazily by the first instance only. Later instances reuse
        /// it without adding another variable handler.
        /// </summary>
        public Sequence()
        {
            if (printer == null)
            {
                printer = new Printer();
                printer.OnVarNeeded += new StringFormatter.VarCmdHandler(printer_OnVarNeeded);
            }
        }

        /// <summary>
        /// Supplies template variables from the global store. It uses only its argument and the
        /// store, so it makes no difference which instance's handler the printer holds.
        /// </summary>
        void printer_OnVarNeeded(VarRequestArguments args)
        {
            args.Value = ZendaliaApplication.GetValue(args.Name);
        }



        // The .NET Framework's Control.Invoke rethrows the sequence's own exception (EAbort, a
        // missing sequence); Mono wraps it in a TargetInvocationException. Unwrapped here so that
        // callers on other threads see the same exceptions on both.
        static void InvokeOnDialog(Delegate method, object argument)
        {
            try
            {
                frmDialog.Instance.Invoke(method, argument);
            }
            catch (System.Reflection.TargetInvocationException error)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error.GetBaseException()).Throw();
            }
        }

        /// <summary>
        /// Called off the UI thread, this runs itself again on the dialog's thread and blocks until
        /// the whole sequence finishes. Its exceptions come back through InvokeOnDialog. The lookup
        /// is by the sequence's Name column, and an unknown name throws before any step runs.
        /// </summary>
        public void Execute(string Name)
        {
            if (frmDialog.Instance.InvokeRequired)
            {
                InvokeOnDialog(new ExecByNameDelegate(Execute), Name);
                return;
            }

            Trace.WriteLine(string.Format("Start Sequence '{0}'", Name));
            // The loaded row stays in the sequence field for the whole run. Name, SaveRecord,
            // PrintTemplate and DoGoto all read it from there.
            sequence = ZendaliaApplication.Session.FindRecord("Sequences", "Name", Name);
            if (sequence == null)
                throw new Exception(string.Format("Sequence '{0}' not found", Name));

            StartSequence();
        }

        /// <summary>
        /// Same flow as the name overload, but the lookup is by Oid. This is the path used by
        /// Gosub, DoIsSet, menus and message-box buttons, which only store sequence Oids.
        /// </summary>
        public void Execute(Guid Oid)
        {
            if (frmDialog.Instance.InvokeRequired)
            {
                InvokeOnDialog(new ExecDelegate(Execute), Oid);
                return;
            }

            sequence = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", Oid);
            if (sequence == null)
                throw new Exception(string.Format("Sequence '{0}' not found", Oid));

            StartSequence();
        }

        /// <summary>
        /// Runs the loaded sequence's steps, then saves and prints. Any exception from a step,
        /// EAbort included, leaves the try block, so SaveRecord and PrintTemplate are skipped and
        /// the exception reaches the caller.
        /// </summary>
        private void StartSequence()
        {
            try
            {
                if (!string.IsNullOrEmpty(Name))
                    Trace.WriteLine(string.Format(">{0}", Name));

                dialog = frmDialog.Instance;
                // StepId order is execution order. The step rows are read once, so step rows
                // changed during the run are not seen until the next Execute.
                steps = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Steps] WHERE [Sequence]=@Param1 ORDER BY [StepId]", sequence["Oid"]);
                index = 0;
                while (index < steps.Rows.Count)
                {
                    DataRow step = steps.Rows[index];
                    // Rows with a null Action are skipped here. DoStep's own missing-action check
                    // is therefore reached only when DoGotoLine jumps to such a row.
                    if (step.IsNull("Action"))
                    {
                        index++;
                        continue;
                    }

                    int action = Convert.ToInt32(step["Action"]);
                    // Return stops the loop but still falls through to saving and printing
                    // below. An EAbort thrown by a step skips both.
                    if (action == Actions.Return)
                        break;

                    DoStep(step);
                    // index is incremented after DoStep, so a jump lands one past its target. With
                    // StepIds 10, 20, 30, 40 and a GotoLine at row 0 aimed at 30, step 30 runs
                    // inside DoGotoLine and the loop resumes at 40. A target earlier in the list
                    // makes the steps after it run again.
                    index++;
                }

                // Saving runs before printing, so the printed template is formatted after the
                // variables have been written back to the record.
                SaveRecord();
                PrintTemplate();
            }
            finally
            {
                // The finally block writes the matching exit trace even when a step throws, so
                // traces stay paired for nested sequences.
                if (!string.IsNullOrEmpty(Name))
                    Trace.WriteLine(string.Format("<{0}", Name));
            }
        }


        /// <summary>
        /// Assigns a variable from the step's Value column. A bracketed keyword produces a
        /// generated value; anything else is looked up as a variable name, falling back to the text
        /// itself.
        /// </summary>
        private void DoAssign(DataRow Step, string Variable)
        {
            string input = string.Empty;
            object value = null;

            try
            {
                // A missing step, a null Value or a blank target variable makes the step do
                // nothing rather than fail.
                if (Step == null || Step.IsNull("Value") || string.IsNullOrEmpty(Variable))
                    return;

                input = Step["Value"].ToString();
                if (input.StartsWith("[") && input.EndsWith("]"))
                {
                    // Brackets are trimmed and the keyword is upper-cased, so "[now]" and "[NOW]"
                    // behave the same. An unrecognised keyword stores the text "??".
                    input = input.Trim('[', ']').ToUpper();
                    switch (input)
                    {
                        case "DATE":
                            ZendaliaApplication.SetValue(Variable, DateTime.Now.Date);
                            break;
                        case "NEWID":
                            ZendaliaApplication.SetValue(Variable, Guid.NewGuid());
                            break;
                        case "NOW":
                            ZendaliaApplication.SetValue(Variable, DateTime.Now);
                            break;
                        default:
                            ZendaliaApplication.SetValue(Variable, "??");
                            break;
                    }
                    return;
                }

                // DBNull leaves the target unchanged. An unknown name stores the raw text, so
                // Value "ABC" with no such variable stores "ABC". Any other value is copied across
                // as its own object.
                value = ZendaliaApplication.GetValue(input);
                if (value != DBNull.Value)
                {
                    if (value == null)
                        ZendaliaApplication.SetValue(Variable, input);
                    else
                        ZendaliaApplication.SetValue(Variable, value);
                }
            }
            catch (Exception x)
            {
                // The trace names the target and the input before rethrowing, so a failing
                // assignment still stops the sequence.
                Trace.WriteLine(string.Format("Assign Error: '{0}'={1}", Variable, input));
                throw x;
            }
        }

        /// <summary>
        /// Compares the numeric value of Variable with a second operand and branches to OnSuccess
        /// or OnFail. Value holds the operator code and ValueMember holds the second operand.
        /// </summary>
        private void DoMathComparison(DataRow Step, string Variable)
        {
            if (Step.IsNull("ValueMember") || Step.IsNull("Value"))
                throw new Exception("Missing Value");

            object value = ZendaliaApplication.GetValue(Variable);
            if (value == null)
                throw new Exception(string.Format("'{0}' is not set", Variable));

            double value1 = Convert.ToDouble(value);
            double value2 = 0;
            string input = Step["ValueMember"].ToString();
            value = ZendaliaApplication.GetValue(input);
            // ValueMember is tried as a variable name first, then parsed as a literal. For
            // example, "100" with no such variable compares against 100.
            if (value == null)
                value2 = Convert.ToDouble(input);
            else
                value2 = Convert.ToDouble(value);
            int op = Convert.ToInt32(Step["Value"]);
            bool result = false;

            switch (op)
            {
                case Comparisons.LessThan:
                    result = value1 < value2;
                    break;
                case Comparisons.LessEqualThan:
                    result = value1 <= value2;
                    break;
                case Comparisons.GreaterThan:
                    result = value1 > value2;
                    break;
                case Comparisons.GreaterEqualThan:
                    result = value1 >= value2;
                    break;
                case Comparisons.NotEqualTo:
                    result = value1 != value2;
                    break;
                // An unknown or zero operator code falls through to equality, so a mistyped
                // operator still produces an equals test.
                default:
                    result = value1 == value2;
                    break;
            }

            if (result)
                OnSuccess(Step);
            else
                OnFail(Step);
        }

        /// <summary>
        /// Stores in Variable the absolute difference in seconds between two times. DisplayMember
        /// and ValueMember name the variables holding them, and each may be a DateTime or a string
        /// that DateTime.Parse accepts.
        /// </summary>
        private void DoElapsedTime(DataRow Step, string Variable)
        {
            if (Step.IsNull("DisplayMember"))
                throw new Exception("Missing Time 1");
            if (Step.IsNull("ValueMember"))
                throw new Exception("Missing Time 2");

            string name = Step["DisplayMember"].ToString();
            object value = ZendaliaApplication.GetValue(name);
            if (value is string)
            {
                value = DateTime.Parse((string)value);
            }
            // Any other stored type, or an unset variable, makes this cast throw.
            DateTime timeA = (DateTime)value;

            name = Step["ValueMember"].ToString();
            value = ZendaliaApplication.GetValue(name);
            if (value is string)
            {
                value = DateTime.Parse((string)value);
            }
            DateTime timeB = (DateTime)value;

            TimeSpan tspan;
            // The order of the two times does not matter; the later one is always subtracted from
            // the earlier.
            if (timeB > timeA)
            {
                tspan = timeB.Subtract(timeA);
            }
            else
            {
                tspan = timeA.Subtract(timeB);
            }

            // Whole seconds are rebuilt from the span's parts and milliseconds are dropped. For 1
            // day, 2 hours, 3 minutes and 4 seconds, the result is 4 + 180 + 7200 + 86400 = 93784.
            double result = (double)(tspan.Seconds + (tspan.Minutes * 60) + (tspan.Hours * 60 * 60) + (tspan.Days * 60 * 60 * 24));
            ZendaliaApplication.SetValue(Variable, result);
        }

        /// <summary>
        /// Handles every arithmetic action code. DisplayMember is the first operand and ValueMember
        /// the second. Each operand is a variable's value, or else the column text parsed as a
        /// number.
        /// </summary>
        private void DoMath(DataRow Step, int Action, string Variable)
        {
            if (Step.IsNull("DisplayMember"))
                throw new Exception("Missing Operand 1");

            double operand1 = 0;
            double operand2 = 0;

            string input = Step["DisplayMember"].ToString();
            object value = ZendaliaApplication.GetValue(input);
            // An unknown name is parsed as a literal. If DisplayMember is "WEIGHT" holding 12.5
            // and ValueMember is "2" with no such variable, MathMultiply stores 25.
            if (value == null)
                operand1 = Convert.ToDouble(input);
            else
                operand1 = Convert.ToDouble(value);

            // MathAbs uses only the first operand, so its step may leave ValueMember empty.
            if (Action != Actions.MathAbs)
            {
                if (Step.IsNull("ValueMember"))
                    throw new Exception("Missing Operand 2");

                input = Step["ValueMember"].ToString();
                value = ZendaliaApplication.GetValue(input);
                if (value == null)
                    operand2 = Convert.ToDouble(input);
                else
                    operand2 = Convert.ToDouble(value);
            }

            switch (Action)
            {
                case Actions.MathAbs:
                    ZendaliaApplication.SetValue(Variable, Math.Abs(operand1));
                    break;
                case Actions.MathAdd:
                    ZendaliaApplication.SetValue(Variable, operand1 + operand2);
                    break;
                case Actions.MathDivide:
                    // This is double division, so a zero divisor yields infinity or NaN instead of
                    // throwing.
                    ZendaliaApplication.SetValue(Variable, operand1 / operand2);
                    break;
                case Actions.MathMax:
                    if (operand1 > operand2)
                        ZendaliaApplication.SetValue(Variable, operand1);
                    else
                        ZendaliaApplication.SetValue(Variable, operand2);
                    break;
                case Actions.MathMin:
                    if (operand1 < operand2)
                        ZendaliaApplication.SetValue(Variable, operand1);
                    else
                        ZendaliaApplication.SetValue(Variable, operand2);
                    break;
                case Actions.MathMultiply:
                    ZendaliaApplication.SetValue(Variable, operand1 * operand2);
                    break;
                case Actions.MathRound:
                    // The digit count is cut, not rounded, to an int: an operand2 of 2.7 rounds to
                    // 2 decimals.
                    ZendaliaApplication.SetValue(Variable, Math.Round(operand1, (int)operand2));
                    break;
                case Actions.MathSubtract:
                    ZendaliaApplication.SetValue(Variable, operand1 - operand2);
                    break;
                default:
                    // Reached only if DoStep routes a code here without a matching case below; the
                    // message carries the code.
                    throw new Exception(string.Format("Unrecognized Math Action {0}", Action));
            }
        }

        /// <summary>
        /// A caption starting with "[" names a variable, and brackets are trimmed from both ends.
        /// For "[OPERATOR]", the value of OPERATOR is shown. When the variable is unset, the
        /// bracketed text is shown unchanged.
        /// </summary>
        private string GetCaption(string Caption)
        {
            if (Caption.StartsWith("["))
            {
                string key = Caption.Trim('[', ']');
                object value = ZendaliaApplication.GetValue(key);
                if (value == null)
                    return Caption;
                return value.ToString();
            }
            return Caption;
        }

        /// <summary>
        /// Dispatches one step by its Action code. Caption and Variable are read once here and
        /// passed to the handlers that need them; the other handlers read their own columns from
        /// the row.
        /// </summary>
        private void DoStep(DataRow Step)
        {
            // Shows an error and returns instead of throwing, so a GotoLine onto a row with no
            // action lets the sequence continue.
            if (Step == null || Step.IsNull("Action"))
            {
                ErrorDialog.ShowError(string.Format("Action not defined in sequence '{0}', step {1}", Name, Step["StepId"]));
                return;
            }

            int id = Convert.ToInt32(Step["StepId"]);
            int action = Convert.ToInt32(Step["Action"]);
            string caption = string.Empty;
            string variable = string.Empty;

            if (!Step.IsNull("Caption"))
            {
                // Captions are resolved before the trace so the log shows the text the user saw.
                caption = GetCaption(Step["Caption"].ToString());
            }
            if (!Step.IsNull("Variable"))
            {
                variable = Step["Variable"].ToString();
            }
            Trace.WriteLine(string.Format("*Step {0}, Action {1}, Caption {2}, Variable {3}", id, Actions.GetCaption(action), caption, variable));

            switch (action)
            {
                case Actions.Abort:
                    // Throwing stops this sequence and, because nested sequences run inline, every
                    // calling sequence as well. Only DoPicklist catches it.
                    throw new EAbort();
                case Actions.ActivateSetpoint:
                    DoSetpoint(Step, true);
                    break;
                case Actions.DeactivateSetpoint:
                    DoSetpoint(Step, false);
                    break;
                case Actions.AlphaKb:
                    DoStringEntry(Step, caption, variable);
                    break;
                case Actions.AutoTare:
                    DoAutoTare(Step);
                    break;
                case Actions.Confirmation:
                    DoConfirmation(Step);
                    break;
                case Actions.DisableItem:
                    ChangeItemState(Step, false);
                    break;
                case Actions.DisableTx:
                    SetTxStatus(Step, false);
                    break;
                case Actions.EnableItem:
                    ChangeItemState(Step, true);
                    break;
                case Actions.EnableTx:
                    SetTxStatus(Step, true);
                    break;
                case Actions.NumberKb:
                    DoNumericEntry(Step, caption, variable);
                    break;
                // A cleared variable is removed both from memory and from the stored Variables
                // table.
                case Actions.ClearVar:
                    {
                        ClearValue(variable);
                        break;
                    }
                case Actions.Dynamic:
                    {
                        DoDynamicEntry(Step, caption, variable);
                        break;
                    }
                case Actions.ElapsedTime:
                    DoElapsedTime(Step, variable);
                    break;
                case Actions.Gallery:
                    DoGallery(Step, caption, variable);
                    break;
                case Actions.GetId:
                    DoGetId(Step, variable);
                    break;
                case Actions.Gosub:
                    DoGosub(Step);
                    break;
                case Actions.GreenLight:
                    // The traffic light is set directly on the shared ScaleManager and needs no
                    // scale name.
                    ScaleManager.LightState = Controls.TrafficLight.LightState.Green;
                    break;
                case Actions.Goto:
                    DoGoto(Step);
                    break;
                case Actions.Gross:
                    DoGross(Step, variable);
                    break;
                case Actions.HideMsg:
                    MsgDlg.Instance.HideMessage();
                    break;
                case Actions.HiresNet:
                    DoHiresNet(Step, variable);
                    break;
                case Actions.IsActive:
                    DoIsActive(Step);
                    break;
                case Actions.IsSet:
                    DoIsSet(Step, variable);
                    break;
                case Actions.IsStable:
                    DoIsStable(Step);
                    break;
                case Actions.List:
                    DoPicklist(Step, caption, variable);
                    break;
                case Actions.LoadVar:
                    // Replaces the in-memory value with the stored one for the same name.
                    ZendaliaApplication.SetValue(variable, ZendaliaApplication.LoadValue(variable));
                    break;
                case Actions.Lookup:
                    DoLookup(Step, variable);
                    break;
                case Actions.LookupRow:
                    DoLookupRow(Step, variable);
                    break;
                case Actions.ManualTare:
                    DoManualTare(Step, variable);
                    break;
                case Actions.MathAbs:
                case Actions.MathAdd:
                case Actions.MathDivide:
                case Actions.MathMultiply:
                case Actions.MathSubtract:
                case Actions.MathMin:
                case Actions.MathMax:
                case Actions.MathRound:
                    DoMath(Step, action, variable);
                    break;
                case Actions.MathCompare:
                    DoMathComparison(Step, variable);
                    break;
                case Actions.Menu:
                    ShowMenu(Step, variable);
                    break;
                case Actions.MessageBox:
                    DoMessageBox(Step, caption, variable);
                    break;
                case Actions.Net:
                    DoNet(Step, variable);
                    break;
                case Actions.Print:
                    DoPrint(Step);
                    break;
                case Actions.AuxPrint:
                    DoAuxPrint(Step);
                    break;
                case Actions.RedLight:
                    ScaleManager.LightState = Controls.TrafficLight.LightState.Red;
                    break;
                case Actions.SaveVar:
                    ZendaliaApplication.SaveValue(variable);
                    break;
                case Actions.SetId:
                    DoSetId(Step, variable);
                    break;
                case Actions.SelectScale:
                    DoSelectScale(Step, variable);
                    break;
                case Actions.SendMail:
                    DoSendMail(Step);
                    break;
                case Actions.SendTx:
                    DoTransmit(Step);
                    break;
                case Actions.SetOutput:
                    DoSetOutput(Step);
                    break;
                case Actions.SetVar:
                    DoAssign(Step, variable);
                    break;
                case Actions.ShowMsg:
                    ShowIdleMessage(Step, variable);
                    break;
                case Actions.StrFormat:
                    FormatString(Step, variable);
                    break;
                case Actions.StrLength:
                    DoStrLength(Step, variable);
                    break;
                case Actions.Substring:
                    DoSubstring(Step, variable);
                    break;
                case Actions.Tare:
                    DoTare(Step, variable);
                    break;
                case Actions.Zero:
                    DoZero(Step);
                    break;
                case Actions.GotoLine:
                    DoGotoLine(Step);
                    break;
                case Actions.UpdateActive:
                case Actions.UpdateInactive:
                    UpdateSetpoint(Step, action);
                    break;
                case Actions.HideWeight:
                    ucMain.Instance.HideWeight(null);
                    break;
                case Actions.ShowWeight:
                    ucMain.Instance.ShowWeight();
                    break;
                // StartSequence breaks before running a Return row, so this case runs only when
                // DoGotoLine jumps onto one. Setting index to the row count ends the loop after
                // the increment.
                case Actions.Return:
                    index = steps.Rows.Count;
                    break;
                default:
                    // An unknown action throws a plain Exception instead of EAbort. The caller
                    // sees it as an error, and the save and print are still skipped.
                    throw new Exception(string.Format("Step Id {0} not implemented", action));
            }
        }

        /// <summary>
        /// Updates a setpoint's two weights. DisplayMember names the setpoint directly or through a
        /// variable. ValueMember and Value are numbers or variable names. The action chooses the
        /// active or inactive weights, and any null column skips the step silently.
        /// </summary>
        private void UpdateSetpoint(DataRow Step, int Action)
        {
            if (Step.IsNull("DisplayMember") || Step.IsNull("ValueMember") || Step.IsNull("Value"))
                return;

            string name1 = Step["DisplayMember"].ToString();
            string name2 = Step["ValueMember"].ToString();

            object value = ZendaliaApplication.GetValue(name1);
            if (value != null)
            {
                // The setpoint name is resolved through the store when possible. An unknown name
                // is used as typed.
                name1 = value.ToString();
            }
            value = ZendaliaApplication.GetValue(name2);
            if (value == null)
                value = name2;
            double value2 = Convert.ToDouble(value);

            name2 = Step["Value"].ToString();
            value = ZendaliaApplication.GetValue(name2);
            if (value == null)
                value = name2;
            double value3 = Convert.ToDouble(value);

            if (Action == SeltaTro.Template.Code.Actions.UpdateActive)
                ScaleManager.UpdateActiveWeight(name1, value2, value3);
            else
                ScaleManager.UpdateInactiveWeight(name1, value2, value3);
        }

        /// <summary>
        /// DisplayMember is used literally as the setpoint name; unlike UpdateSetpoint, it is not
        /// resolved through a variable.
        /// </summary>
        private void DoSetpoint(DataRow Step, bool State)
        {
            if (Step.IsNull("DisplayMember"))
                return;

            string name = Step["DisplayMember"].ToString();
            if (State)
                ScaleManager.ActivateSetpoint(name);
            else
                ScaleManager.DeactivateSetpoint(name);
        }

        /// <summary>
        /// Runs OnSuccess when the scale named by Value is stable, otherwise OnFail. Either
        /// sequence may be unset, and then nothing runs.
        /// </summary>
        private void DoIsStable(DataRow Step)
        {
            if (Step.IsNull("Value"))
                return;

            // GetScale may throw for an invalid name or unset scale variable, which fails the
            // step.
            string scale = GetScale(Step["Value"].ToString());
            bool value = ScaleManager.IsStable(scale);

            Guid sequence = Guid.Empty;

            if (value)
            {
                if (!Step.IsNull("OnSuccess"))
                    sequence = (Guid)Step["OnSuccess"];
            }
            else
            {
                if (!Step.IsNull("OnFail"))
                    sequence = (Guid)Step["OnFail"];
            }

            if (sequence != Guid.Empty)
            {
                Gosub(sequence);
            }
        }

        /// <summary>
        /// Formats the template named by Value and mails it. Filter gives the account and
        /// ValueMember the profile; each is a literal or the name of a variable, looked up
        /// upper-cased. A missing template or empty account skips sending.
        /// </summary>
        private void DoSendMail(DataRow Step)
        {
            if (Step.IsNull("Value"))
                return;

            StringBuilder Template = new StringBuilder();
            string templateName = Step["Value"].ToString();
            DataRow templateRow = ZendaliaApplication.Session.FindRecord("Templates", "Name", templateName);
            if (templateRow == null || templateRow.IsNull("Template"))
            {
                return;
            }
            using (StringFormatter Formatter = new StringFormatter())
            {
                Formatter.OnVarNeeded += printer_OnVarNeeded;
                // The template is split on carriage returns and each piece is formatted
                // separately.
                string[] formatLines = templateRow["Template"].ToString().Split('\r');
                foreach (string Line in formatLines)
                {
                    // A piece that fails to format is dropped from the mail instead of stopping
                    // the step.
                    try
                    {
                        string lineOut = Formatter.ProcessLine(Line, null);
                        Template.Append(lineOut);
                    }
                    catch
                    {
                    }
                }
            }
            // Carriage returns left by formatting are removed before sending.
            string text = Template.ToString().Replace("\r", "");

            string emailAccount = string.Empty;
            string profile = string.Empty;
            if (!Step.IsNull("Filter"))
            {
                emailAccount = Step["Filter"].ToString();
            }
            // The account text is looked up as an upper-cased variable name. If that variable is
            // set, its value replaces the literal.
            object value = ZendaliaApplication.GetValue(emailAccount.ToUpper());
            if (value != null)
            {
                emailAccount = value.ToString();
            }
            if (!Step.IsNull("ValueMember"))
            {
                profile = Step["ValueMember"].ToString();
                value = ZendaliaApplication.GetValue(profile.ToUpper());
                if (value != null)
                {
                    profile = value.ToString();
                }
            }
            if (string.IsNullOrEmpty(emailAccount))
                return;

            ScaleManager.SendMail(emailAccount, profile, text, (List<string>)null);
        }

        /// <summary>
        /// Jumps to the row whose StepId equals Value and runs it immediately. A Value that matches
        /// no row does nothing, and the loop simply carries on.
        /// </summary>
        private void DoGotoLine(DataRow Step)
        {
            if (Step.IsNull("Value") || string.IsNullOrEmpty(Step["Value"].ToString()))
                throw new Exception("Line number not specified in Goto Line");

            // Value is a StepId, not a row position. StepIds 10, 20 and 30 with Value 20 select
            // row 1.
            int lineNumber = Convert.ToInt32(Step["Value"]);

            for (int i = 0; i < steps.Rows.Count; i++)
            {
                DataRow row = steps.Rows[i];
                int stepId = Convert.ToInt32(row["StepId"]);
                if (stepId == lineNumber)
                {
                    index = i;
                    // The target runs through DoStep directly, so a Return target ends the
                    // sequence there rather than at the loop's break.
                    DoStep(steps.Rows[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Stores in Variable the text of the template named by Value. A null Value or a missing or
        /// empty template stores an empty string.
        /// </summary>
        private void FormatString(DataRow Step, string Variable)
        {
            if (Step.IsNull("Value"))
            {
                ZendaliaApplication.SetValue(Variable, string.Empty);
            }
            else
            {
                StringBuilder Template = new StringBuilder();
                string templateName = Step["Value"].ToString();
                DataRow templateRow = ZendaliaApplication.Session.FindRecord("Templates", "Name", templateName);

                if (templateRow == null || templateRow.IsNull("Template"))
                {
                    ZendaliaApplication.SetValue(Variable, string.Empty);
                }
                else
                {
                    using (StringFormatter Formatter = new StringFormatter())
                    {
                        Formatter.OnVarNeeded += printer_OnVarNeeded;
                        string[] formatLines = templateRow["Template"].ToString().Split('\r');
                        string line;
                        foreach (string Line in formatLines)
                        {
                            // Unlike DoSendMail, a line that fails to format propagates and fails
                            // the step. Each formatted line is followed by a newline.
                            line = Formatter.ProcessLine(Line, null);
                            Template.AppendLine(line);
                        }
                    }
                ZendaliaApplication.SetValue(Variable, Template.ToString());
                }
            }
        }

        /// <summary>
        /// Shows the step's Items as a gallery with Caption as text and Value as result. The chosen
        /// value is stored in Variable if one is given, and the matching items' sequences are run.
        /// </summary>
        private void ShowMenu(DataRow Step, string Variable)
        {
            Guid parent = (Guid)Step["Oid"];
            using (DataTable items = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Items] WHERE [Step]=@Param1", parent))
            {
                string title = "SELECT ONE";

                if (!Step.IsNull("Caption"))
                    title = Step["Caption"].ToString();

                // A null result means nothing was chosen. The step then ends without an abort and
                // runs no item sequence.
                object value = frmDialog.Instance.ShowGallery(items, title, "Caption", "Value");
                if (value != null)
                {
                    if (!string.IsNullOrEmpty(Variable))
                        ZendaliaApplication.SetValue(Variable, value);
                    // Every item whose Value text equals the choice runs its Sequence, so
                    // duplicate values run several sequences in row order.
                    foreach (DataRow item in items.Rows)
                    {
                        if (item.IsNull("Value") || item.IsNull("Sequence"))
                            continue;

                        string targetValue = item["Value"].ToString();
                        if (targetValue == value.ToString())
                        {
                            Guid sequence = (Guid)item["Sequence"];
                            Gosub(sequence);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows an idle message. It uses the Variable's value when the step names one, otherwise
        /// the Filter text; if both are empty, a fixed text is shown.
        /// </summary>
        private void ShowIdleMessage(DataRow Step, string Variable)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(Variable))
            {
                if (!Step.IsNull("Filter"))
                    msg = Step["Filter"].ToString();
            }
            else
                msg = ZendaliaApplication.GetValue(Variable).ToString();

            if (string.IsNullOrEmpty(msg))
                MsgDlg.Instance.ShowMessage("Now this is just sad");
            else
            {
                MsgDlg.Instance.ShowMessage(msg);
            }
        }

        /// <summary>
        /// Returns a variable's value as display text, or null when the variable is unset, DBNull
        /// or named by an empty string. The name is upper-cased before lookup.
        /// </summary>
        private object GetDisplayValue(string Variable)
        {
            if (string.IsNullOrEmpty(Variable))
                return null;

            string name = Variable.ToUpper();
            object value = ZendaliaApplication.GetValue(name);
            if (value == null || value == DBNull.Value)
            {
                Trace.WriteLine(string.Format("No value assigned to '{0}'", name));
                return null;
            }

            // A stored row shows its table's DisplayField when Tables defines one and the row has
            // a value there; otherwise it shows the row's Oid.
            if (value is DataRow)
            {
                Trace.WriteLine(string.Format("Value for '{0}' is a DataRow", name));
                DataRow row = (DataRow)value;
                DataRow table = ZendaliaApplication.Session.FindRecord("Tables", "Name", row.Table.TableName);
                if (table == null || table.IsNull("DisplayField"))
                {
                    Trace.WriteLine(string.Format("Use Oid of DataRow for '{0}'", name));
                    value = row["Oid"];
                }
                else
                {
                    string displayField = table["DisplayField"].ToString();
                    Trace.WriteLine(string.Format("Use '{0}' for DataRow {1}", displayField, name));
                    if (string.IsNullOrEmpty(displayField) || row.IsNull(displayField))
                        value = row["Oid"];
                    else
                        value = row[displayField];
                }
            }

            if (value == null)
                return null;

            if (value is DateTime)
            {
                Trace.WriteLine(string.Format("Value '{0}' is a DateTime", name));
                // DateTimes are shown as month/day/year with a 12-hour clock and AM/PM; all other
                // values use ToString.
                return string.Format("{0:MM/dd/yyyy hh:mm tt}", value);
            }

            Trace.WriteLine(string.Format("Convert '{0}' to a string", name));
            return value.ToString();
        }

        /// <summary>
        /// Lists the variables named by this step's Items (ordered by Index) with their current
        /// values for the user to confirm. Confirming runs OnSuccess. Rejecting runs OnFail, then
        /// aborts.
        /// </summary>
        private void DoConfirmation(DataRow Step)
        {
            List<string> captions = new List<string>();
            List<string> values = new List<string>();

            Guid parent = (Guid)Step["Oid"];
            DataTable items = ZendaliaApplication.Session.GetRecords("SELECT [Caption],[Value] FROM [Items] WHERE [Step]=@Param1 ORDER BY [Index]", parent);
            foreach (DataRow item in items.Rows)
            {
                if (item.IsNull("Caption"))
                    continue;

                string caption = item["Caption"].ToString();
                // Items whose variable is unset are left off the list entirely, so the user
                // confirms only values that exist.
                object displayValue = GetDisplayValue(caption);
                if (displayValue == null)
                {
                    continue;
                }

                // The label is the item's Value passed through GetCaption, so "[LABEL]" shows a
                // variable's text. Without a Value, the variable name itself is the label.
                if (item.IsNull("Value"))
                {
                    captions.Add(caption);
                }
                else
                {
                    string id = item["Value"].ToString();
                    object txt = GetCaption(id);
                    if (txt == null)
                    {
                        captions.Add(caption);
                    }
                    else
                    {
                        captions.Add(txt.ToString());
                    }
                }

                if (displayValue is DataRow)
                {
                    DataRow row = (DataRow)displayValue;
                    DataRow tableRow = ZendaliaApplication.Session.FindRecord("Tables", "Name", caption);
                    if (tableRow == null || tableRow.IsNull("DisplayField"))
                        displayValue = string.Empty;
                    else
                    {
                        string dispField = tableRow["DisplayField"].ToString();
                        if (row.Table.Columns.IndexOf(dispField) < 0)
                            displayValue = string.Empty;
                        else
                            displayValue = row[dispField].ToString();
                    }
                }

                if (displayValue == null)
                    values.Add(string.Empty);
                else
                    values.Add(displayValue.ToString());
            }

            string title = string.Empty;
            if (!Step.IsNull("Caption"))
                title = Step["Caption"].ToString();
            // The captions and values lists grow together, so index i of one always matches index
            // i of the other.
            if (frmDialog.Instance.ConfrimEntries(title, captions.ToArray(), values.ToArray()))
            {
                OnSuccess(Step);
            }
            else
            {
                OnFail(Step);
                // OnFail runs before the abort, so its sequence still executes even though this
                // sequence then stops.
                throw new EAbort();
            }
        }

        /// <summary>
        /// Enables or disables the menu entry whose Index is the step's Value, in the Menu table.
        /// Subscribers are then notified. Failures are traced only, so the sequence continues.
        /// </summary>
        void ChangeItemState(DataRow Step, bool State)
        {
            try
            {
                if (Step.IsNull("Value"))
                    return;

                int index = Convert.ToInt32(Step["Value"]);
                ZendaliaApplication.Session.ExecSQL("UPDATE [Menu] SET [IsEnabled]=@Param1 WHERE [Index]=@Param2", State, index);
                if (_onMenuItemCHange != null)
                {
                    _onMenuItemCHange(index, State);
                }
            }
            catch (Exception x)
            {
                Trace.WriteLine(x.ToString());
            }
        }

        /// <summary>
        /// Stores the length of the text of the variable named by Value. An unset variable gives 0.
        /// </summary>
        void DoStrLength(DataRow Step, string Variable)
        {
            object value = ZendaliaApplication.GetValue(Step["Value"].ToString());
            if (value == null)
                ZendaliaApplication.SetValue(Variable, 0);
            else
                ZendaliaApplication.SetValue(Variable, value.ToString().Length);
        }

        /// <summary>
        /// Reads a column as an int: it is a variable's value when the text names one, otherwise
        /// the text is parsed. A null column gives 0, and a column "5" with no such variable gives
        /// 5.
        /// </summary>
        int GetIntValue(DataRow Step, string ColumnName)
        {
            if (Step.IsNull(ColumnName))
                return 0;
            object value = ZendaliaApplication.GetValue(Step[ColumnName].ToString());
            if (value == null)
                return Convert.ToInt32(Step[ColumnName]);
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Stores in Variable a substring of the variable named by Value. DisplayMember gives the
        /// start and ValueMember the length. A null column, a length below 1, an unset or empty
        /// source, or a start past the end stores "?".
        /// </summary>
        void DoSubstring(DataRow Step, string Variable)
        {
            if (Step.IsNull("DisplayMember") || Step.IsNull("ValueMember") || Step.IsNull("Value"))
            {
                ZendaliaApplication.SetValue(Variable, "?");
                return;
            }

            int length = GetIntValue(Step, "ValueMember");
            if (length < 1)
            {
                ZendaliaApplication.SetValue(Variable, "?");
                return;
            }

            int start = GetIntValue(Step, "DisplayMember");
            string name = Step["Value"].ToString();
            object obj = ZendaliaApplication.GetValue(name);

            if (obj == null)
            {
                ZendaliaApplication.SetValue(Variable, "?");
                return;
            }

            string value = obj.ToString();
            if (string.IsNullOrEmpty(value) || start >= value.Length)
            {
                ZendaliaApplication.SetValue(Variable, "?");
                return;
            }

            // The length is clamped to the text. With "ABCDEF", start 2 and length 10, the length
            // becomes 4 and "CDEF" is stored.
            if ((start + length) > value.Length)
                length = (value.Length - start);
            value = value.Substring(start, length);
            ZendaliaApplication.SetValue(Variable, value);
        }

        /// <summary>
        /// Prints the template named by Value on the main printer. The copy count comes from the
        /// Variable column, as a variable or a literal. A missing template skips the print.
        /// </summary>
        void DoPrint(DataRow Step)
        {
            if (Step.IsNull("Value"))
                return;

            string templateName = Step["Value"].ToString();
            DataRow template = ZendaliaApplication.Session.FindRecord("Templates", "Name", templateName);

            if (template == null)
                return;

            // Ticket/Copies (default 1) is kept when the Variable column is null or cannot be
            // converted, since conversion errors are swallowed.
            int copies = LocalSettings.ReadInt("Ticket", "Copies", 1);
            if (!Step.IsNull("Variable"))
            {
                try
                {
                    templateName = Step["Variable"].ToString();
                    object value = ZendaliaApplication.GetValue(templateName);
                    if (value == null)
                        copies = Convert.ToInt32(templateName);
                    else
                        copies = Convert.ToInt32(value);
                }
                catch
                {
                }
            }

            PrintTemplate(template, copies);
        }

        /// <summary>
        /// Same as DoPrint but sends the ticket to the auxiliary printer settings.
        /// </summary>
        void DoAuxPrint(DataRow Step)
        {
            if (Step.IsNull("Value"))
                return;

            string templateName = Step["Value"].ToString();
            DataRow template = ZendaliaApplication.Session.FindRecord("Templates", "Name", templateName);

            if (template == null)
                return;

            int copies = LocalSettings.ReadInt("Ticket", "Copies", 1);
            if (!Step.IsNull("Variable"))
            {
                try
                {
                    templateName = Step["Variable"].ToString();
                    object value = ZendaliaApplication.GetValue(templateName);
                    if (value == null)
                        copies = Convert.ToInt32(templateName);
                    else
                        copies = Convert.ToInt32(value);
                }
                catch
                {
                }
            }

            AuxPrintTemplate(template, copies);
        }

        /// <summary>
        /// ValueMember names the transmission that Transmitter runs once.
        /// </summary>
        void DoTransmit(DataRow Step)
        {
            if (Step.IsNull("ValueMember"))
                return;

            Transmitter.Execute(Step["ValueMember"].ToString());
        }

        /// <summary>
        /// Turns the cyclic sending of the transmission named by ValueMember on or off.
        /// </summary>
        void SetTxStatus(DataRow Step, bool State)
        {
            if (Step.IsNull("ValueMember"))
                return;

            Transmitter.SetCyclic(Step["ValueMember"].ToString(), State);
        }

        void DoGetId(DataRow Step, string Variable)
        {
            if (string.IsNullOrEmpty("ValueMember") || string.IsNullOrEmpty(Variable))
                return;

            // ValueMember names the table. The repository's next id for it is stored in Variable
            // as an int.
            string tableName = Step["ValueMember"].ToString();
            int id = ZendaliaApplication.Repository.GetNextId(tableName);
            ZendaliaApplication.SetValue(Variable, id);
        }

        void DoSetId(DataRow Step, string Variable)
        {
            if (string.IsNullOrEmpty("ValueMember") || string.IsNullOrEmpty(Variable))
                return;

            // The next id for the ValueMember table is set from the variable's value; an unset
            // variable leaves the counter unchanged.
            string tableName = Step["ValueMember"].ToString();
            object value = ZendaliaApplication.GetValue(Variable);
            if (value != null)
                ZendaliaApplication.Repository.SetNextId(tableName, Convert.ToInt32(value));
        }

        /// <summary>
        /// Runs OnFail when the variable is unset or its text is empty, otherwise OnSuccess. The
        /// sequence runs inline in a new instance, just as Gosub does.
        /// </summary>
        void DoIsSet(DataRow Step, string Variable)
        {
            object value = ZendaliaApplication.GetValue(Variable);
            Guid sequence = Guid.Empty;

            if (value == null || value.ToString() == string.Empty)
            {
                if (!Step.IsNull("OnFail"))
                    sequence = (Guid)Step["OnFail"];
            }
            else
            {
                if (!Step.IsNull("OnSuccess"))
                    sequence = (Guid)Step["OnSuccess"];
            }

            if (sequence != Guid.Empty)
            {
                Sequence s = new Sequence();
                s.Execute(sequence);
            }
        }

        void DoAutoTare(DataRow Step)
        {
            if (Step.IsNull("Value"))
                return;

            // Value names the scale directly, through a variable, or as empty or "SCALE?" for the
            // selected scale; see GetScale.
            string scale = GetScale(Step["Value"].ToString());
            ScaleManager.AutoTare(scale);
        }

        /// <summary>
        /// Resolves a scale name in three ways. An empty name or "SCALE?" gives the selected scale
        /// from the Scale/Selected setting (default "A"). A valid scale name is returned as given.
        /// Any other name is read as a variable holding the scale name. "B" returns "B" when valid.
        /// </summary>
        private string GetScale(string ScaleName)
        {
            if (string.IsNullOrEmpty(ScaleName) || (ScaleName.ToUpper() == "SCALE?"))
            {
                string name = LocalSettings.ReadString("Scale", "Selected", "A");

                if (ScaleManager.IsValidName(name))
                {
                    return name;
                }

                // A selected-scale setting that ScaleManager rejects throws instead of falling
                // back to another scale.
                throw new Exception(string.Format("Scale name '{0}' not valid.", name));
            }

            if (ScaleManager.IsValidName(ScaleName))
                return ScaleName;

            object value = ZendaliaApplication.GetValue(ScaleName);
            if (value == null)
                throw new Exception("Scale name not set");
            return value.ToString();
        }


        /// <summary>
        /// Stores the gross reading of the resolved scale. A null Value or blank Variable skips the
        /// step without reading the scale.
        /// </summary>
        void DoGross(DataRow Step, string Variable)
        {
            if (Step.IsNull("Value") || string.IsNullOrEmpty(Variable))
                return;

            string scale = GetScale(Step["Value"].ToString());
            ZendaliaApplication.SetValue(Variable, ScaleManager.Gross(scale));
        }

        /// <summary>
        /// Stores the high-resolution net reading of the resolved scale, with the same skip rules
        /// as DoGross.
        /// </summary>
        void DoHiresNet(DataRow Step, string Variable)
        {
            if (Step.IsNull("Value") || string.IsNullOrEmpty(Variable))
                return;

            string scale = GetScale(Step["Value"].ToString());
            ZendaliaApplication.SetValue(Variable, ScaleManager.HiResNet(scale));
        }

        void DoIsActive(DataRow Step)
        {
            if (Step.IsNull("DisplayMember"))
                return;

            string input = Step["DisplayMember"].ToString();
            // DisplayMember names the input. True runs OnSuccess, false runs OnFail, and an unset
            // branch runs nothing.
            bool result = ScaleManager.ReadInput(input);

            Guid sequence = Guid.Empty;

            if (result)
            {
                if (!Step.IsNull("OnSuccess"))
                    sequence = (Guid)Step["OnSuccess"];
            }
            else
            {
                if (!Step.IsNull("OnFail"))
                    sequence = (Guid)Step["OnFail"];
            }

            if (sequence != Guid.Empty)
            {
                Gosub(sequence);
            }
        }

        /// <summary>
        /// Sets the scale's tare from the number in Variable. An unset variable leaves the tare
        /// unchanged, and text that is not a number throws.
        /// </summary>
        void DoManualTare(DataRow Step, string Variable)
        {
            if (Step.IsNull("Value") || string.IsNullOrEmpty(Variable))
                return;

            string scale = GetScale(Step["Value"].ToString());
            object value = ZendaliaApplication.GetValue(Variable);
            if (value != null)
                ScaleManager.SetTareWeight(scale, Convert.ToDouble(value));
        }

        /// <summary>
        /// Stores the net reading of the resolved scale, with the same skip rules as DoGross.
        /// </summary>
        void DoNet(DataRow Step, string Variable)
        {
            if (Step.IsNull("Value") || string.IsNullOrEmpty(Variable))
                return;

            string scale = GetScale(Step["Value"].ToString());
            ZendaliaApplication.SetValue(Variable, ScaleManager.Net(scale));
        }

        void DoSelectScale(DataRow Step, string Variable)
        {
            // The current choice in "SCALE?" is passed to ScaleManager.SelectScale, with "A" when
            // unset. The result goes to Variable, or back into "SCALE?" when no Variable is given.
            string name = (string)ZendaliaApplication.GetValue("SCALE?");
            if (name == null)
                name = ScaleManager.SelectScale("A");
            else
                name = ScaleManager.SelectScale(name);

            if (string.IsNullOrEmpty(Variable))
                ZendaliaApplication.SetValue("SCALE?", name);
            else
                ZendaliaApplication.SetValue(Variable, name);
        }

        void DoSetOutput(DataRow Step)
        {
            if (Step.IsNull("DisplayMember") || Step.IsNull("Value"))
                return;

            string name = Step["DisplayMember"].ToString();
            string value = Step["Value"].ToString();
            // Only the exact upper-case text "ON" switches the output on; any other Value switches
            // it off.
            ScaleManager.SetOutput(name, value == "ON");
        }

        void DoTare(DataRow Step, string Variable)
        {
            if (Step.IsNull("Value") || string.IsNullOrEmpty(Variable))
                return;

            string scale = GetScale(Step["Value"].ToString());
            ZendaliaApplication.SetValue(Variable, ScaleManager.Tare(scale));
        }

        void DoZero(DataRow Step)
        {
            if (Step.IsNull("Value"))
                return;

            string scale = GetScale(Step["Value"].ToString());
            ScaleManager.Zero(scale);
        }

        private void ClearValue(string Variable)
        {
            // Clears the in-memory value and deletes the saved copy, so both the current value and
            // the stored one are gone.
            ZendaliaApplication.SetValue(Variable, null);
            ZendaliaApplication.Repository.session.ExecSQL("DELETE FROM [Variables] WHERE [Name]=@Param1", Variable);
        }

        /// <summary>
        /// Lets the user pick a row of the step's table. A short table is shown as a gallery and a
        /// long one as a searchable list; the chosen value goes to Variable. An empty or missing
        /// table skips the step, and a cancel aborts.
        /// </summary>
        private void DoDynamicEntry(DataRow Step, string Caption, string Variable)
        {
            if (Step.IsNull("DisplayMember"))
                return;

            DataTable table = GetData(Step);
            if (table == null || table.Rows.Count < 1)
                return;

            string macroName = string.Empty;
            if (!Step.IsNull("OnSuccess"))
            {
                macroName = GetMacroName((Guid)Step["OnSuccess"]);
            }
            string fieldName = Step["DisplayMember"].ToString();
            object currentValue = ZendaliaApplication.GetValue(Variable);
            // The Dynamic/Size setting (default 30) sets the switch point. With 30, a 12-row table
            // shows a gallery and a 30-row table shows a list.
            if (table.Rows.Count < LocalSettings.ReadInt("Dynamic", "Size", 30))
            {
                currentValue = dialog.ShowGallery(table, Caption, fieldName, null, currentValue);
            }
            else
            {
                // The list preselects the current value's display text. It also gets the OnSuccess
                // sequence's name, as in DoPicklist.
                currentValue = dialog.ShowList(table, Caption, fieldName, null, GetDisplayMember(Step, currentValue), macroName);
            }

            // With an OnSuccess sequence, a null result runs that sequence instead of aborting;
            // the variable keeps its old value.
            if (currentValue == null && !string.IsNullOrEmpty(macroName))
            {
                OnSuccess(Step);
                return;
            }

            if (currentValue != null)
                ZendaliaApplication.SetValue(Variable, currentValue);
            else
                throw new EAbort();
        }

        /// <summary>
        /// Same as DoDynamicEntry's gallery branch, without a size check or OnSuccess handling; a
        /// null result always aborts.
        /// </summary>
        private void DoGallery(DataRow Step, string Caption, string Variable)
        {
            if (Step.IsNull("DisplayMember"))
                return;

            DataTable table = GetData(Step);
            if (table == null || table.Rows.Count < 1)
                return;

            string fieldName = Step["DisplayMember"].ToString();
            object currentValue = ZendaliaApplication.GetValue(Variable);
            currentValue = dialog.ShowGallery(table, Caption, fieldName, null, currentValue);
            if (currentValue != null)
                ZendaliaApplication.SetValue(Variable, currentValue);
            else
                throw new EAbort();
        }

        private void DoGosub(DataRow Step)
        {
            // Gosub is simply an unconditional run of the OnSuccess sequence.
            OnSuccess(Step);
        }

        /// <summary>
        /// Runs another sequence to completion before returning. A new instance keeps this run's
        /// steps and index intact, but an EAbort from the nested sequence propagates through this
        /// one too.
        /// </summary>
        private void Gosub(Guid Sequence)
        {
            Sequence newSequence = new Sequence();
            newSequence.Execute(Sequence);
        }

        /// <summary>
        /// OnFail and OnSuccess do nothing when the branch column is null.
        /// </summary>
        private void OnFail(DataRow Step)
        {
            if (Step.IsNull("OnFail"))
                return;
            Gosub((Guid)Step["OnFail"]);
        }

        private void OnSuccess(DataRow Step)
        {
            if (Step.IsNull("OnSuccess"))
                return;
            Gosub((Guid)Step["OnSuccess"]);
        }

        /// <summary>
        /// Transfers control to the OnSuccess sequence and never returns to this one. The record is
        /// saved first because the EAbort that follows skips StartSequence's own save and print.
        /// The abort also reaches whatever sequence called this one.
        /// </summary>
        private void DoGoto(DataRow Step)
        {
            if (sequence != null && !sequence.IsNull("Table"))
                SaveRecord();

            DoGosub(Step);
            throw new EAbort();
        }

        /// <summary>
        /// Builds and runs a query for the rows of the step's table whose key column equals a key
        /// value. The key column is DisplayMember (default Oid); Filter conditions are added after
        /// it. Returns null when the table or key value is missing.
        /// </summary>
        private DataTable GetLookupData(DataRow Step, string Variable)
        {
            //get associated directory table
            DataRow table = ZendaliaApplication.Session.FindRecord("Tables", "Oid", Step["Table"]);
            if (table == null)
                return null;

            string keyName = "Oid";
            string displayName;

            //get lookup key name
            if (!Step.IsNull("DisplayMember"))
            {
                displayName = Step["DisplayMember"].ToString();
                if (!string.IsNullOrEmpty(displayName))
                    keyName = displayName;
            }

            object keyValue = null;

            // If Variable already exists in the store, its own value is the key. Otherwise Caption
            // must name the variable holding the key, and a missing Caption throws.
            if (ZendaliaApplication.Variables.ContainsKey(Variable))
            {
                keyValue = ZendaliaApplication.GetValue(Variable);
            }
            else
            {
                if (Step.IsNull("Caption"))
                    throw new Exception("Key value not specified");
                string varName = Step["Caption"].ToString();
                keyValue = ZendaliaApplication.GetValue(varName);
                if (keyValue is DataRow)
                    keyValue = ((DataRow)keyValue)["Oid"];
            }

            if (keyValue == null)
                return null;

            // A stored row supplies the key column's value. When the key column is Oid, a
            // looked-up row therefore matches itself.
            if (keyValue is DataRow)
            {
                DataRow row = (DataRow)keyValue;
                keyValue = row[keyName];
            }

            if (keyValue == null)
                return null;

            List<object> args = new List<object>();
            args.Add(keyValue);

            // The key is always @Param1, and inactive rows are excluded.
            string sql = string.Format("SELECT * FROM [{0}] WHERE [ISACTIVE]=1 AND [{1}]=@Param1", table["Name"], keyName);

            if (!Step.IsNull("Filter"))
            {
                string condition = Step["Filter"].ToString();
                if (!string.IsNullOrEmpty(condition))
                {
                    // Filter names such as @GROUP become @Param2, @Param3 and so on, because
                    // numbering starts after the key already in args.
                    SubstituteParameters(ref condition, args);
                    sql = string.Format("{0} AND ({1})", sql, condition);
                }
            }

            return ZendaliaApplication.Repository.session.GetRecords(sql, args.ToArray());
        }

        /// <summary>
        /// Step:0  Table:Guid -> table name where to search
        /// Step:0  Caption:string -> variable name to be looked up
        /// Step:0  DisplayMember:string -> key field name, default is Oid
        /// Step:0  ValueMember:string -> column to return, the whole row when not set
        /// Step:0  Filter:string -> extra condition on the rows searched
        /// </summary>        
        private void DoLookup(DataRow Step, string Variable)
        {
            // No match leaves Variable unchanged. More than one match shows an error and aborts,
            // so lookups must identify a single row.
            if (Step.IsNull("Table"))
                return;

            DataTable table = GetLookupData(Step, Variable);
            if (table == null || table.Rows.Count < 1)
                return;

            if (table.Rows.Count > 1)
            {
                ErrorDialog.ShowError(string.Format("Macro '{0}' step '{1}': Lookup returned more than one value", Name, Step["StepId"]));
                throw new EAbort();
            }

            // Without ValueMember, the whole row is stored, so later steps and SaveRecord can use
            // its Oid or any of its columns.
            if (Step.IsNull("ValueMember") || string.IsNullOrEmpty(Step["ValueMember"].ToString()))
            {
                ZendaliaApplication.SetValue(Variable, table.Rows[0]);
                return;
            }

            string columnName = Step["ValueMember"].ToString();
            if (table.Columns.IndexOf(columnName) < 1)
            {
                ZendaliaApplication.SetValue(Variable, table.Rows[0]);
                return;
            }

            DataRow row = table.Rows[0];
            // A null column in the found row leaves the variable's previous value in place.
            if (!row.IsNull(columnName))
            {
                ZendaliaApplication.SetValue(Variable, row[columnName]);
            }
        }

        /// <summary>
        /// Same lookup and single-row rule as DoLookup, but the found row is always stored whole.
        /// </summary>
        private void DoLookupRow(DataRow Step, string Variable)
        {
            if (Step.IsNull("Table"))
                return;

            DataTable table = GetLookupData(Step, Variable);
            if (table == null || table.Rows.Count < 1)
                return;

            if (table.Rows.Count > 1)
            {
                ErrorDialog.ShowError(string.Format("Macro '{0}' step '{1}': Lookup returned more than one value", Name, Step["StepId"]));
                throw new EAbort();
            }

            DataRow row = table.Rows[0];
            ZendaliaApplication.SetValue(Variable, row);
        }

        /// <summary>
        /// Formats a whole template in one call with variables from the store. The handler is
        /// removed in finally even if formatting throws.
        /// </summary>
        private string FormatString(string Template)
        {
            using (StringFormatter Formatter = new StringFormatter())
            {
                Formatter.OnVarNeeded += formatter_OnVarNeeded;
                try
                {
                    return Formatter.FormatText(Template, null);
                }
                finally
                {
                    Formatter.OnVarNeeded -= formatter_OnVarNeeded;
                }
            }
        }

        void formatter_OnVarNeeded(SeltaTro.Serial.VarRequestArguments args)
        {
            args.Value = ZendaliaApplication.GetValue(args.Name);
        }

        /// <summary>
        /// Shows a message with one button per Item caption. The chosen button's Value goes to
        /// Variable and its Sequence runs. Value either names a template or is literal text.
        /// </summary>
        private void DoMessageBox(DataRow Step, string Caption, string Variable)
        {
            DataTable items = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Items] WHERE [Step]=@Param1 ORDER BY [Index]", Step["Oid"]);
            string text = string.Empty;
            if (!Step.IsNull("Value"))
                text = Step["Value"].ToString();
            DataRow template = ZendaliaApplication.Session.FindRecord("Templates", "Name", text);

            // As literal text, every "@NAME" is replaced with that variable's text. "Net @NET kg"
            // with NET set to 12.5 becomes "Net 12.5 kg". Unset variables leave their placeholders
            // in place.
            if (template == null)
            {
                foreach (string key in ZendaliaApplication.Variables.Keys)
                {
                    object obj = ZendaliaApplication.Variables[key];
                    if (obj == null)
                        continue;
                    string placeholder = string.Format("@{0}", key);
                    text = text.Replace(placeholder, obj.ToString());
                }

            }
            else
            {
                if (template.IsNull("Template"))
                {
                    text = string.Format("Empty template '{0}'", text);
                }
                else
                {
                    text = FormatString(template["Template"].ToString());
                }
            }

            List<string> list = new List<string>();
            foreach (DataRow item in items.Rows)
            {
                if (item.IsNull("Caption"))
                    continue;
                list.Add(item["Caption"].ToString());
            }

            // The dialog returns the caption of the chosen button, and the items are matched back
            // by caption text.
            string variableValue = frmDialog.Instance.ShowMessage(Caption, text, list.ToArray());
            if (!string.IsNullOrEmpty(Variable))
            {
                foreach (DataRow item in items.Rows)
                {
                    if (item.IsNull("Caption") || item.IsNull("Value"))
                        continue;
                    string caption = item["Caption"].ToString();
                    if (caption == variableValue)
                    {
                        ZendaliaApplication.SetValue(Variable, item["Value"].ToString());
                    }
                }
            }

            // Every item with the chosen caption and a Sequence runs it, in Index order, each in
            // its own instance.
            foreach (DataRow item in items.Rows)
            {
                if (item.IsNull("Caption"))
                    continue;
                string caption = item["Caption"].ToString();
                if (caption == variableValue && !item.IsNull("Sequence"))
                {
                    Sequence s = new Sequence();
                    Guid oid = ((Guid)item["Sequence"]);
                    s.Execute(oid);
                }
            }
        }

        /// <summary>
        /// Asks for a number in the entry dialog and stores it in Variable. A cancel aborts.
        /// </summary>
        private void DoNumericEntry(DataRow Step, string Caption, string Variable)
        {
            double defaultValue = 0;

            object value = ZendaliaApplication.GetValue(Variable);
            if (value != null)
            {
                try
                {
                    // The current value seeds the dialog when it converts to a number. A
                    // conversion failure is ignored and leaves 0.
                    defaultValue = Convert.ToDouble(value);
                }
                catch { }
            }

            // A non-null Value replaces the current value as the default, so the step's fixed
            // default wins over the stored variable.
            if (!Step.IsNull("Value"))
                defaultValue = Convert.ToDouble(Step["Value"]);

            if (dialog.GetNumericValue(Caption, ref defaultValue) == System.Windows.Forms.DialogResult.Cancel)
                throw new EAbort();

            ZendaliaApplication.SetValue(Variable, defaultValue);
        }

        /// <summary>
        /// Shows the step's table as a list and stores the chosen value in Variable. When an
        /// OnSuccess sequence exists, its name is passed to the list, and choosing that entry runs
        /// the sequence instead.
        /// </summary>
        private void DoPicklist(DataRow Step, string Caption, string Variable)
        {
            if (Step.IsNull("DisplayMember"))
                return;

            DataTable table = GetData(Step);
            if (table == null || table.Rows.Count < 1)
                return;

            string fieldName = Step["DisplayMember"].ToString();
            object currentValue = ZendaliaApplication.GetValue(Variable);
            string macroName = string.Empty;
            if (!Step.IsNull("OnSuccess"))
            {
                macroName = GetMacroName((Guid)Step["OnSuccess"]);
            }
            currentValue = dialog.ShowList(table, Caption, fieldName, null, GetDisplayMember(Step, currentValue), macroName);

            if (currentValue == null)
            {
                throw new EAbort();
            }

            // The cast to object makes this a reference comparison, so it matches only when
            // ShowList returns the very string it was given.
            if (currentValue == (object)macroName)
            {
                try
                {
                    OnSuccess(Step);
                }
                catch (EAbort)
                {
                    // An abort inside the OnSuccess sequence is caught and traced here, so it does
                    // not stop this sequence.
                    Trace.WriteLine(string.Format("Aborted '{0}'", macroName));
                }
            }
            else
            {
                ZendaliaApplication.SetValue(Variable, currentValue);
            }
        }

        /// <summary>
        /// Returns the Name of the sequence with that Oid, or an empty string when the sequence is
        /// missing or unnamed.
        /// </summary>
        private string GetMacroName(Guid Oid)
        {
            string name = string.Empty;
            DataRow macro = ZendaliaApplication.Session.FindRecord("Sequences", "Oid", Oid);
            if (macro != null && !macro.IsNull("Name"))
            {
                name = macro["Name"].ToString();
            }
            return name;
        }

        /// <summary>
        /// Step:0  Caption:string -> Prompt text 
        /// Step:0  Variable:string -> Repo variable name to be shown in the edit box
        /// Step:0  Value:string -> default text when the variable is not set
        /// </summary>
        private void DoStringEntry(DataRow Step, string Caption, string Variable)
        {
            // The current value is preferred as the default text; Value is used only when the
            // variable is unset.
            string defaultValue = string.Empty;
            object value = ZendaliaApplication.GetValue(Variable);
            if (value == null)
            {
                if (!Step.IsNull("Value"))
                    defaultValue = Step["Value"].ToString();
            }
            else
                defaultValue = value.ToString();
            if (dialog.GetStringValue(Caption, ref defaultValue) == System.Windows.Forms.DialogResult.Cancel)
                throw new EAbort();
            // An empty entry leaves the variable unchanged instead of clearing it.
            if (!string.IsNullOrEmpty(defaultValue))
                ZendaliaApplication.SetValue(Variable, defaultValue);
        }

        /// <summary>
        /// Returns the DisplayMember text of the table row whose Oid equals Value, for preselecting
        /// a list. Any missing piece gives an empty string.
        /// </summary>
        private string GetDisplayMember(DataRow Step, object Value)
        {
            if (Step.IsNull("Table") || Step.IsNull("DisplayMember") || Value == null)
                return string.Empty;

            DataRow table = ZendaliaApplication.Session.FindRecord("Tables", "Oid", Step["Table"]);
            if (table == null)
                return string.Empty;

            string name = table["Name"].ToString();
            string field = Step["DisplayMember"].ToString();

            DataRow row = ZendaliaApplication.Repository.session.FindRecord(name, "Oid", Value);
            if (row == null || row.IsNull(field))
                return string.Empty;

            return row[field].ToString();
        }

        /// <summary>
        /// Descending order applies only when GALLERY_SORT_ORDER exists and equals 1. Conversion
        /// errors are traced and give ascending order.
        /// </summary>
        private bool DescendingOrder()
        {
            try
            {
                if (ZendaliaApplication.Variables.ContainsKey("GALLERY_SORT_ORDER"))
                {
                    int value = Convert.ToInt32(ZendaliaApplication.GetValue("GALLERY_SORT_ORDER"));
                    return (value == 1);
                }

            }
            catch (Exception x)
            {
                Trace.WriteLine(x.ToString());
            }
            return false;
        }

        /// <summary>
        /// Builds a query for the active rows of the step's table, ordered by DisplayMember, with
        /// Filter conditions added as parameters. Returns null when Table or DisplayMember is null
        /// or the table is unknown.
        /// </summary>
        private DataTable GetData(DataRow Step)
        {
            if (Step.IsNull("Table") || Step.IsNull("DisplayMember"))
                return null;

            DataRow table = ZendaliaApplication.Session.FindRecord("Tables", "Oid", Step["Table"]);
            if (table == null)
                return null;

            string display = Step["DisplayMember"].ToString();

            // For table "Tickets", DisplayMember "Name" and Filter "[Group]=@GROUP", the query
            // becomes "SELECT * FROM [Tickets] WHERE [ISACTIVE]=1 AND ([Group]=@Param1) ORDER BY
            // [Name]".
            string sql = string.Format("SELECT * FROM [{0}]", table["Name"]);
            List<object> Parameters = new List<object>();

            if (Step.IsNull("Filter"))
                sql = string.Format("{0} WHERE [ISACTIVE]=1", sql);
            else
            {
                string condition = Step["Filter"].ToString();
                if (string.IsNullOrEmpty(condition))
                    sql = string.Format("{0} WHERE [ISACTIVE]=1", sql);
                else
                {
                    SubstituteParameters(ref condition, Parameters);
                    sql = string.Format("{0} WHERE [ISACTIVE]=1 AND ({1})", sql, condition);
                }
            }

            if (DescendingOrder())
            {
                sql = string.Format("{0} ORDER BY [{1}] DESC", sql, display);
            }
            else
            {
                sql = string.Format("{0} ORDER BY [{1}]", sql, display);
            }

            return ZendaliaApplication.Repository.session.GetRecords(sql, Parameters.ToArray());
        }

        void SubstituteParameters(ref string SQL, List<object> Parameters)
        {
            string txt1 = SQL;
            string name;
            int parameterNumber = Parameters.Count + 1;
            object value;

            // For "[Group]=@GROUP AND [Size]=@SIZE" with an empty list, pass one takes "GROUP" (up
            // to the space) and pass two takes "SIZE" (up to the end). The result is
            // "[Group]=@Param1 AND [Size]=@Param2".
            while (txt1.IndexOf('@') > 0)
            {
                int i = txt1.IndexOf('@');
                txt1 = txt1.Substring(i + 1, txt1.Length - i - 1);
                // A name runs to the next space. Any other character directly after it, such as
                // ")", becomes part of the name that is looked up and replaced.
                i = txt1.IndexOf(' ');
                if (i < 0)
                    name = txt1;
                else
                    name = txt1.Substring(0, i);

                value = ZendaliaApplication.GetValue(name);
                if (value == null)
                    Parameters.Add(DBNull.Value);
                else
                {
                    if (value is DataRow)
                    {
                        DataRow row = (DataRow)value;
                        Parameters.Add(row["Oid"]);
                    }
                    else
                        Parameters.Add(value);
                }

                // The remaining text is cut to start at the space that ended the name, so the next
                // pass searches only after this placeholder.
                if (i < 0)
                    txt1 = string.Empty;
                else
                    txt1 = txt1.Substring(i, txt1.Length - name.Length);
                string ph1 = string.Format("@{0}", name);
                string ph2 = string.Format("@Param{0}", parameterNumber++);
                SQL = SQL.Replace(ph1, ph2);
            }
        }

        /// <summary>
        /// Prints the sequence's own template, referenced by Oid in its Template column, on the
        /// main printer and then the auxiliary one. A missing or empty template skips both.
        /// </summary>
        void PrintTemplate()
        {
            if (sequence == null || sequence.IsNull("Template"))
                return;

            DataRow template = ZendaliaApplication.Session.FindRecord("Templates", "Oid", sequence["Template"]);
            if (template == null || template.IsNull("Template"))
                return;

            // The auxiliary print runs in finally, so it is tried even when the main print throws.
            // Its own errors are only traced, while a main-printer error still propagates
            // afterwards.
            try
            {
                PrintTemplate(template);
            }
            finally
            {
                try
                {
                    AuxPrintTemplate(template);
                }
                catch (Exception x)
                {
                    Trace.WriteLine(x.ToString());
                }
            }
        }

        /// <summary>
        /// Copies come from the TicketCopies variable when set, otherwise from Ticket/Copies
        /// (default 1).
        /// </summary>
        void AuxPrintTemplate(DataRow template)
        {
            int copies = LocalSettings.ReadInt("Ticket", "Copies", 1);
            object value = ZendaliaApplication.GetValue("TicketCopies");
            if (value != null)
                copies = Convert.ToInt32(value);

            AuxPrintTemplate(template, copies);
        }

        /// <summary>
        /// Configures the shared printer from the AuxPrinter settings, then prints Header, the body
        /// and Footer as one ticket.
        /// </summary>
        void AuxPrintTemplate(DataRow template, int Copies)
        {
            // The body is read first because the template parameter is reused below for the Header
            // and Footer rows.
            string body = template["Template"].ToString();

            if (LocalSettings.ReadInt("AuxPrinter", "Mode", 0) == 0)
                printer.Mode = UniPort.PortMode.COM;
            else
                printer.Mode = UniPort.PortMode.TCP;
            printer.Host = LocalSettings.ReadString("AuxPrinter", "Host", string.Empty);
            printer.Port = LocalSettings.ReadInt("AuxPrinter", "Port", 2);
            // The setting is an index: 0 gives 300 baud up to 8, which gives 57600 (the default);
            // any other value gives 115200.
            switch (LocalSettings.ReadInt("AuxPrinter", "Baud", 8))
            {
                case 0:
                    printer.Baud = BaudRate.br300;
                    break;
                case 1:
                    printer.Baud = BaudRate.br600;
                    break;
                case 2:
                    printer.Baud = BaudRate.br1200;
                    break;
                case 3:
                    printer.Baud = BaudRate.br2400;
                    break;
                case 4:
                    printer.Baud = BaudRate.br4800;
                    break;
                case 5:
                    printer.Baud = BaudRate.br9600;
                    break;
                case 6:
                    printer.Baud = BaudRate.br19200;
                    break;
                case 7:
                    printer.Baud = BaudRate.br38400;
                    break;
                case 8:
                    printer.Baud = BaudRate.br57600;
                    break;
                default:
                    printer.Baud = BaudRate.br115200;
                    break;
            }
            // Bits 0 gives 8 data bits and anything else gives 7. Parity 1 is odd, 2 is even, and
            // anything else is none.
            if (LocalSettings.ReadInt("AuxPrinter", "Bits", 0) == 0)
                printer.DataBits = DataWidth.db8;
            else
                printer.DataBits = DataWidth.db7;
            switch (LocalSettings.ReadInt("AuxPrinter", "Parity", 0))
            {
                case 1:
                    printer.Parity = Parity.odd;
                    break;
                case 2:
                    printer.Parity = Parity.even;
                    break;
                default:
                    printer.Parity = Parity.none;
                    break;
            }

            printer.SelectPrinter(LocalSettings.ReadString("AuxPrinter", "Model", "VKP80II"));

            try
            {
                // A port below 1 skips printing. The finally block still calls Close on the
                // printer, which was never opened.
                if (printer.Port < 1)
                    return;

                printer.Open();
                StringBuilder ticket = new StringBuilder();

                // Header and Footer are shared templates found by name. Each is separated from the
                // body by a line holding one space, and is left out when missing or empty.
                template = ZendaliaApplication.Session.FindRecord("Templates", "Name", "Header");
                if (template != null && !template.IsNull("Template"))
                {
                    string header = template["Template"].ToString();
                    if (!string.IsNullOrEmpty(header))
                    {
                        ticket.AppendLine(header);
                        ticket.AppendLine(" ");
                    }
                }
                ticket.AppendLine(body);
                template = ZendaliaApplication.Session.FindRecord("Templates", "Name", "Footer");
                if (template != null && !template.IsNull("Template"))
                {
                    string footer = template["Template"].ToString();
                    if (!string.IsNullOrEmpty(footer))
                    {
                        ticket.AppendLine(" ");
                        ticket.AppendLine(footer);
                    }
                }
                // The whole variable store goes to the printer with the ticket text.
                printer.Print(Copies, ticket.ToString(), ZendaliaApplication.Variables);
            }
            finally
            {
                printer.Close();
            }
        }

        /// <summary>
        /// Same copy rule as the auxiliary overload, but for the main printer.
        /// </summary>
        void PrintTemplate(DataRow template)
        {
            int copies = LocalSettings.ReadInt("Ticket", "Copies", 1);
            object value = ZendaliaApplication.GetValue("TicketCopies");
            if (value != null)
                copies = Convert.ToInt32(value);

            PrintTemplate(template, copies);
        }

        /// <summary>
        /// Identical to AuxPrintTemplate except that all settings come from the Printer section.
        /// </summary>
        void PrintTemplate(DataRow template, int Copies)
        {
            string body = template["Template"].ToString();

            if (LocalSettings.ReadInt("Printer", "Mode", 0) == 0)
                printer.Mode = UniPort.PortMode.COM;
            else
                printer.Mode = UniPort.PortMode.TCP;
            printer.Host = LocalSettings.ReadString("Printer", "Host", string.Empty);
            printer.Port = LocalSettings.ReadInt("Printer", "Port", 2);
            switch (LocalSettings.ReadInt("Printer", "Baud", 8))
            {
                case 0:
                    printer.Baud = BaudRate.br300;
                    break;
                case 1:
                    printer.Baud = BaudRate.br600;
                    break;
                case 2:
                    printer.Baud = BaudRate.br1200;
                    break;
                case 3:
                    printer.Baud = BaudRate.br2400;
                    break;
                case 4:
                    printer.Baud = BaudRate.br4800;
                    break;
                case 5:
                    printer.Baud = BaudRate.br9600;
                    break;
                case 6:
                    printer.Baud = BaudRate.br19200;
                    break;
                case 7:
                    printer.Baud = BaudRate.br38400;
                    break;
                case 8:
                    printer.Baud = BaudRate.br57600;
                    break;
                default:
                    printer.Baud = BaudRate.br115200;
                    break;
            }
            if (LocalSettings.ReadInt("Printer", "Bits", 0) == 0)
                printer.DataBits = DataWidth.db8;
            else
                printer.DataBits = DataWidth.db7;
            switch (LocalSettings.ReadInt("Printer", "Parity", 0))
            {
                case 1:
                    printer.Parity = Parity.odd;
                    break;
                case 2:
                    printer.Parity = Parity.even;
                    break;
                default:
                    printer.Parity = Parity.none;
                    break;
            }
            printer.SelectPrinter(LocalSettings.ReadString("Printer", "Model", "VKP80II"));

            try
            {
                if (printer.Port < 1)
                    return;

                printer.Open();
                StringBuilder ticket = new StringBuilder();

                template = ZendaliaApplication.Session.FindRecord("Templates", "Name", "Header");
                if (template != null && !template.IsNull("Template"))
                {
                    string header = template["Template"].ToString();
                    if (!string.IsNullOrEmpty(header))
                    {
                        ticket.AppendLine(header);
                        ticket.AppendLine(" ");
                    }
                }
                ticket.AppendLine(body);
                template = ZendaliaApplication.Session.FindRecord("Templates", "Name", "Footer");
                if (template != null && !template.IsNull("Template"))
                {
                    string footer = template["Template"].ToString();
                    if (!string.IsNullOrEmpty(footer))
                    {
                        ticket.AppendLine(" ");
                        ticket.AppendLine(footer);
                    }
                }
                printer.Print(Copies, ticket.ToString(), ZendaliaApplication.Variables);
            }
            finally
            {
                printer.Close();
            }
        }

        /// <summary>
        /// Writes variables back to the table linked by the sequence's Table column. The record is
        /// taken from a variable named after the table. If that variable is unset, a new row is
        /// inserted; if it holds a DataRow, that row is updated; any other type is ignored.
        /// </summary>
        void SaveRecord()
        {
            if (sequence == null || sequence.IsNull("Table"))
                return;

            Guid tableId = (Guid)sequence["Table"];
            if (tableId == Guid.Empty)
                return;

            DataRow table = ZendaliaApplication.Session.FindRecord("Tables", "Oid", tableId);
            // A Table Oid that no longer exists in Tables throws, unlike the silent return for no
            // table.
            if (table == null)
                throw new Exception(string.Format("Table not found for sequence '{0}'", Name));

            string tableName = table["Name"].ToString();
            object value = ZendaliaApplication.GetValue(tableName);
            if (value == null)
                InsertRow(table);
            else
            {
                if (value is DataRow)
                {
                    UpdateRow((DataRow)value);
                }
            }
        }

        /// <summary>
        /// Inserts a row with a new Oid and an IsActive flag. It adds one column for every Columns
        /// entry of this table whose same-named variable is set.
        /// </summary>
        void InsertRow(DataRow Table)
        {
            Trace.WriteLine(string.Format("Inserting a new row into table '{0}'", Table["Name"]));
            DataTable columns = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Columns] WHERE [Table]=@Param1", Table["Oid"]);
            string columnNames = "[Oid],[IsActive]";
            string columnValues = "@Param1,@Param2";
            int paramCount = 3;
            List<object> parameters = new List<object>();
            // @Param1 is the new Oid and @Param2 is ISACTIVE (true when unset), so column
            // parameters start at 3.
            parameters.Add(Guid.NewGuid());
            object value = ZendaliaApplication.GetValue("ISACTIVE");
            if (value != null)
                parameters.Add(Convert.ToInt32(value));
            else
                parameters.Add(true);

            Trace.WriteLine("Adding columns");
            foreach (DataRow column in columns.Rows)
            {
                string columnName = column["Name"].ToString();
                value = ZendaliaApplication.GetValue(columnName);
                if (value == null || value == DBNull.Value)
                    continue;

                Trace.WriteLine(value.GetType().ToString());

                Trace.WriteLine(string.Format("Add column '{0}' as param #{1}", columnName, paramCount));
                columnNames = string.Format("{0},[{1}]", columnNames, columnName);
                columnValues = string.Format("{0},@Param{1}", columnValues, paramCount++);

                // Every column value is sent as text, and rows contribute their Oid text.
                if (value is DataRow)
                {
                    DataRow row = (DataRow)value;
                    parameters.Add(row["Oid"].ToString());
                }
                else
                    parameters.Add(value.ToString());
            }

            // With only Weight set in table "Tickets", the statement is "INSERT INTO [Tickets]
            // ([Oid],[IsActive],[Weight]) VALUES (@Param1,@Param2,@Param3)".
            string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", Table["Name"], columnNames, columnValues);
            Trace.WriteLine("Insert SQL: " + sql);

            ZendaliaApplication.Repository.session.ExecSQL(sql, parameters.ToArray());
        }

        /// <summary>
        /// Copies into the row every column whose upper-cased name is a set variable, then applies
        /// the updates for the row's whole table.
        /// </summary>
        void UpdateRow(DataRow Row)
        {
            string variableName;
            foreach (DataColumn column in Row.Table.Columns)
            {
                try
                {
                    variableName = column.ColumnName.ToUpper();
                    if (!ZendaliaApplication.Variables.ContainsKey(variableName))
                        continue;

                    object value = ZendaliaApplication.GetValue(variableName);
                    if (value == null)
                        continue;

                    if (value is DataRow)
                    {
                        DataRow row = (DataRow)value;
                        value = row["Oid"];
                    }

                    // Int columns are converted explicitly. A stored row's Oid or any other value
                    // is assigned as is.
                    if (column.DataType == typeof(int))
                    {
                        value = Convert.ToInt32(value);
                    }

                    Row[column] = value;
                }
                catch (Exception x)
                {
                    // Any failure is rethrown with the column name, so the message shows which
                    // variable could not be written.
                    throw new Exception(string.Format("Error setting column '{0}': {1}", column.ColumnName, x.Message));
                }
            }
            ZendaliaApplication.Repository.session.ApplyUpdates(Row.Table);
        }

        /// <summary>
        /// Builds an UPDATE for the record with the given Oid. It sets every Columns entry of the
        /// table whose variable is set, plus ISACTIVE when that variable is set.
        /// </summary>
        void UpdateRow(DataRow Table, Guid Oid)
        {
            DataTable columns = ZendaliaApplication.Session.GetRecords("SELECT * FROM [Columns] WHERE [Table]=@Param1", Table["Oid"]);
            string SET = string.Empty;
            string WHERE = string.Empty;
            int paramCount = 2;
            List<object> parameters = new List<object>();
            parameters.Add(Oid);

            foreach (DataRow column in columns.Rows)
            {
                string columnName = column["Name"].ToString();
                if (!ZendaliaApplication.Variables.ContainsKey(columnName))
                    continue;

                object value = ZendaliaApplication.GetValue(columnName);
                if (value == null)
                    continue;
                if (value is DataRow)
                {
                    DataRow row = (DataRow)value;
                    parameters.Add(row["Oid"]);
                }
                else
                    parameters.Add(value);

                if (string.IsNullOrEmpty(SET))
                    SET = string.Format("SET [{0}]=@Param{1}", columnName, paramCount++);
                else
                    SET = string.Format("{0},[{1}]=@Param{2}", SET, columnName, paramCount++);
            }

            // ISACTIVE is added last. With Weight and Name set, the clause is "SET
            // [Weight]=@Param2,[Name]=@Param3,[ISACTIVE]=@Param4", and the Oid is @Param1.
            string columnName2 = "ISACTIVE";
            object value2 = ZendaliaApplication.GetValue(columnName2);
            if (value2 != null)
            {
                if (string.IsNullOrEmpty(SET))
                    SET = string.Format("SET [{0}]=@Param{1}", columnName2, paramCount++);
                else
                    SET = string.Format("{0},[{1}]=@Param{2}", SET, columnName2, paramCount++);
                parameters.Add(Convert.ToInt32(value2));
            }

            string sql = string.Format("UPDATE [{0}] {1} WHERE [Oid]=@Param1", Table["Name"], SET, WHERE);
            ZendaliaApplication.Repository.session.ExecSQL(sql, parameters.ToArray());
        }
    }
}
