/*
 * Drives the sequence engine of the running application through the shared Selta fixture. Each
 * test writes its steps into the Sequences and Steps tables with Selta.Sequence, links follow-up
 * sequences by updating OnSuccess or OnFail with SQL, runs the sequence by name with
 * ZendaliaApplication.ExecuteSequence, and checks the variables, scale values or exceptions it
 * leaves. Variables and the tare of scale A live in the one application all tests share, so tests
 * clear the variables they read and remove the tare and handlers they add.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Template.Forms;
using Xunit;

[CollectionDefinition("Selta")]
public class SeltaCollection : ICollectionFixture<Selta> { }

[Collection("Selta")]
public class SequenceTests
{
    readonly Selta selta;

    public SequenceTests(Selta selta)
    {
        this.selta = selta;
        // xunit builds a new SequenceTests for each test, so Reset here gives every test 20.00 on
        // scale A, an empty error list and no prompt or dialog answers.
        selta.Reset();
    }

    /// <summary>
    /// The database keeps sequences between runs, so each name gets the first six hex digits of a
    /// new Guid and tests never replace each other's sequences.
    /// </summary>
    static string Unique(string name) { return name + Guid.NewGuid().ToString("N").Substring(0, 6); }

    [Fact]
    public void Sequence_RunsItsStepsInOrder_WithTheScaleWeight()
    {
        string name = Unique("WEIGH");
        // Columns per step are Action, Value, Variable, DisplayMember, ValueMember: A is set to 5,
        // B gets A plus 3, and W gets the gross of scale A, so B is 8 and W is the 20 loaded by
        // Reset.
        selta.Sequence(name,
            new object[] { Actions.SetVar, "5", "A" },
            new object[] { Actions.MathAdd, null, "B", "A", "3" },
            new object[] { Actions.Gross, "A", "W" });
        ZendaliaApplication.ExecuteSequence(name);
        Assert.Equal(8.0, Convert.ToDouble(ZendaliaApplication.GetValue("B")));
        Assert.Equal(20.0, Convert.ToDouble(ZendaliaApplication.GetValue("W")));
    }

    [Fact]
    public void Compare_RunsTheSuccessOrFailSequence()
    {
        Guid yes = selta.Sequence(Unique("YES"), new object[] { Actions.SetVar, "Y", "R" });
        Guid no = selta.Sequence(Unique("NO"), new object[] { Actions.SetVar, "N", "R" });
        string name = Unique("CMP");
        Guid cmp = selta.Sequence(name, new object[] { Actions.MathCompare, Comparisons.GreaterThan.ToString(), "W", null, "15" });
        // Links the compare step to the two one-step sequences by their Oids: with W at 20 the
        // test 20 > 15 passes and R becomes "Y"; with W at 10 it fails and R becomes "N".
        ZendaliaApplication.Session.ExecSQL("UPDATE [Steps] SET [OnSuccess]=@Param1, [OnFail]=@Param2 WHERE [Sequence]=@Param3", yes, no, cmp);
        ZendaliaApplication.SetValue("W", 20);
        ZendaliaApplication.ExecuteSequence(name);
        Assert.Equal("Y", ZendaliaApplication.GetValue("R"));
        ZendaliaApplication.SetValue("W", 10);
        ZendaliaApplication.ExecuteSequence(name);
        Assert.Equal("N", ZendaliaApplication.GetValue("R"));
    }

    [Fact]
    public void Steps_CallJumpTestAndWorkOnText()
    {
        Guid sub = selta.Sequence(Unique("SUB"), new object[] { Actions.SetVar, "CALLED", "SUB" });
        Guid unset = selta.Sequence(Unique("UNSET"), new object[] { Actions.SetVar, "YES", "UNSET" });
        string name = Unique("STEPS");
        Guid seq = selta.Sequence(name,
            new object[] { Actions.SetVar, "ABCDE", "S" },
            new object[] { Actions.StrLength, "S", "L" },
            new object[] { Actions.Substring, "S", "PART", "1", "10" },
            new object[] { Actions.Gosub },
            new object[] { Actions.GotoLine, "7" },
            new object[] { Actions.SetVar, "X", "SKIPPED" },
            new object[] { Actions.MathRound, null, "R", "3.14159", "2" },
            new object[] { Actions.IsSet, null, "NOTHING" },
            new object[] { Actions.SetVar, "5", "TW" },
            new object[] { Actions.ManualTare, "A", "TW" },
            new object[] { Actions.Net, "A", "N" });
        // Step 4 (Gosub) calls the SUB sequence through its OnSuccess, and step 8 (IsSet on
        // NOTHING) runs UNSET through its OnFail when the variable is not set.
        ZendaliaApplication.Session.ExecSQL("UPDATE [Steps] SET [OnSuccess]=@Param1 WHERE [Sequence]=@Param2 AND [StepId]=4", sub, seq);
        ZendaliaApplication.Session.ExecSQL("UPDATE [Steps] SET [OnFail]=@Param1 WHERE [Sequence]=@Param2 AND [StepId]=8", unset, seq);
        // Variables persist in the shared application, so these two are cleared to keep earlier
        // runs from setting them.
        ZendaliaApplication.ClearVariable("SKIPPED");
        ZendaliaApplication.ClearVariable("NOTHING");
        try
        {
            ZendaliaApplication.ExecuteSequence(name);
        }
        finally
        {
            ScaleManager.ClearTare("A");
        }
        // Traced: "ABCDE" has length 5; Substring from 1 with length 10 gives "BCDE"; GotoLine 7
        // jumps over step 6, leaving SKIPPED unset; 3.14159 rounded to 2 places is 3.14.
        Assert.Equal(5, ZendaliaApplication.GetValue("L"));
        Assert.Equal("BCDE", ZendaliaApplication.GetValue("PART"));
        Assert.Equal("CALLED", ZendaliaApplication.GetValue("SUB"));
        Assert.Null(ZendaliaApplication.GetValue("SKIPPED"));
        Assert.Equal(3.14, ZendaliaApplication.GetValue("R"));
        Assert.Equal("YES", ZendaliaApplication.GetValue("UNSET"));
        // Net of scale A after a manual tare of TW = 5 on the 20 kg load: 20 − 5 = 15, compared to
        // 2 decimal places.
        Assert.Equal(15.0, Convert.ToDouble(ZendaliaApplication.GetValue("N")), 2);
    }

    [Fact]
    public void Sequence_StopsOnAbortAndUnknownSteps()
    {
        Assert.Equal("Sequence 'NONE' not found", Assert.Throws<Exception>(() => ZendaliaApplication.ExecuteSequence("NONE")).Message);
        string bad = Unique("BAD");
        selta.Sequence(bad, new object[] { 999 });
        Assert.Equal("Step Id 999 not implemented", Assert.Throws<Exception>(() => ZendaliaApplication.ExecuteSequence(bad)).Message);
        string abort = Unique("ABORT");
        selta.Sequence(abort, new object[] { Actions.Abort }, new object[] { Actions.SetVar, "X", "AFTER" });
        ZendaliaApplication.ClearVariable("AFTER");
        // Abort throws EAbort out of ExecuteSequence and the step after it never runs, so AFTER
        // stays cleared.
        Assert.Throws<EAbort>(() => ZendaliaApplication.ExecuteSequence(abort));
        Assert.Null(ZendaliaApplication.GetValue("AFTER"));
    }

    [Fact]
    public void GotoLine_ToAReturnStep_EndsTheSequence()
    {
        string name = Unique("GOTOEND");
        selta.Sequence(name,
            new object[] { Actions.GotoLine, "3" },
            new object[] { Actions.SetVar, "X", "SKIPPED" },
            new object[] { Actions.Return },
            new object[] { Actions.SetVar, "X", "AFTER" });
        ZendaliaApplication.ClearVariable("SKIPPED");
        ZendaliaApplication.ClearVariable("AFTER");
        // GotoLine 3 lands on the Return step, which ends the sequence: neither step 2 nor step 4
        // runs.
        ZendaliaApplication.ExecuteSequence(name);
        Assert.Null(ZendaliaApplication.GetValue("SKIPPED"));
        Assert.Null(ZendaliaApplication.GetValue("AFTER"));
    }

    [Fact]
    public void Prompt_TakesTheOperatorsEntry()
    {
        string name = Unique("ASK");
        selta.Sequence(name, new object[] { Actions.AlphaKb, null, "TRUCK" });
        ZendaliaApplication.ClearVariable("TRUCK");
        // The operator answers on the prompt's on-screen keys, which show their labels.
        Task run = Task.Run(() => ZendaliaApplication.ExecuteSequence(name));
        Assert.True(Finger.Inked(Finger.Key(selta, Keypad(), "A")));
        foreach (string key in new[] { "A", "B", "1", "ENTER" })
            Finger.Tap(Finger.Key(selta, Keypad(), key));
        // ExecuteSequence blocks until the prompt is answered, hence the worker task; Wait with a
        // 10 s limit returns false if it still waits, so a lost key fails here instead of hanging.
        Assert.True(run.Wait(10000));
        Assert.Equal("AB1", ZendaliaApplication.GetValue("TRUCK"));
        // A second run cancelled from the keypad: the prompt aborts, the task faults, and Wait
        // throws an AggregateException wrapping EAbort.
        run = Task.Run(() => ZendaliaApplication.ExecuteSequence(name));
        Finger.Tap(Finger.Key(selta, Keypad(), "CANCEL"));
        Assert.IsType<EAbort>(Assert.Throws<AggregateException>(() => run.Wait(10000)).InnerException);
    }

    /// <summary>At a prompt shown after another panel, keys typed on a keyboard (pointer on the entry box) arrive once, also after a tap on the box.</summary>
    [Fact]
    public void Prompt_TakesKeysTypedOnAKeyboardOnce()
    {
        string name = Unique("TYPED");
        selta.Sequence(name, new object[] { Actions.Confirmation }, new object[] { Actions.NumberKb, null, "N" });
        Task run = Task.Run(() => ZendaliaApplication.ExecuteSequence(name));
        Keypad();
        // OK is the left one of the confirmation's two buttons.
        Finger.Tap(Centre(Selta.Field(Selta.Field(frmDialog.Instance, "confirmation"), "buttonBar1"), 4));
        Keypad();
        Point entry = Centre(Selta.Field(Selta.Field(frmDialog.Instance, "keyboard"), "editBox1"), 2);
        Finger.Type(entry, "7");
        Finger.Tap(entry);
        // The tap between "7" and "8" must neither repeat nor drop a key: N ends as 78, the
        // carriage return ending the entry.
        Finger.Type(entry, "8\r");
        Assert.True(run.Wait(10000));
        Assert.Equal(78.0, ZendaliaApplication.GetValue("N"));
    }

    /// <summary>The screen point at 1/part of the control's width, half its height.</summary>
    Point Centre(object control, int part)
    {
        Point p = Point.Empty;
        // PointToScreen runs on the UI thread through Selta.Ui; e.g. a control 200 wide and 40
        // high with part 4 gives client point (50, 20) before translation.
        selta.Ui(() => { Control c = (Control)control; p = c.PointToScreen(new Point(c.Width / part, c.Height / 2)); });
        return p;
    }

    /// <summary>The keypad of the open prompt window.</summary>
    internal static SeltaTro.Controls.CustomKeyboard Keypad()
    {
        Selta.WaitFor(() => frmDialog.Instance.Visible);
        System.Threading.Thread.Sleep(500);
        return (SeltaTro.Controls.CustomKeyboard)Selta.Field(Selta.Field(frmDialog.Instance, "keyboard"), "customKeyboard1");
    }

    [Fact]
    public void Variables_AreRaisedAskedForAndSaved()
    {
        List<string> changed = new List<string>();
        ZendaliaApplication.VariableDelegate onChanged = (n, v) => changed.Add(n + "=" + v);
        // The handler answers only the name "ASKED", yet GetValue("asked") gets 42, so the engine
        // passes the name upper-cased.
        ZendaliaApplication.VarRequestHandler onNeeded = args => { if (args.Name == "ASKED") args.Value = 42; };
        ZendaliaApplication.OnVariableChanged += onChanged;
        ZendaliaApplication.OnVariableNeeded += onNeeded;
        try
        {
            ZendaliaApplication.SetValue("OPERATOR", "ANN");
            Assert.Contains("OPERATOR=ANN", changed);
            Assert.Equal(42, ZendaliaApplication.GetValue("asked"));
            // SaveValue keeps ANN, so LoadValue returns it after OPERATOR has been set to BOB.
            ZendaliaApplication.SaveValue("OPERATOR");
            ZendaliaApplication.SetValue("OPERATOR", "BOB");
            Assert.Equal("ANN", ZendaliaApplication.LoadValue("OPERATOR"));
        }
        finally
        {
            // The events are static, so handlers left attached would also see the variables of
            // later tests.
            ZendaliaApplication.OnVariableChanged -= onChanged;
            ZendaliaApplication.OnVariableNeeded -= onNeeded;
        }
    }

    [Fact]
    public void Variables_DottedNameOverAPlainOrClearedValue_IsNotFound()
    {
        ZendaliaApplication.SetValue("PLAIN", "ANN");
        Assert.Null(ZendaliaApplication.GetValue("PLAIN.NAME"));
        ZendaliaApplication.ClearVariable("PLAIN");
        Assert.Null(ZendaliaApplication.GetValue("PLAIN.NAME"));
    }

    int dropped;
    void Changed(string Name, object Value) { if (Name == "DROPPED") dropped++; }
    void Needed(SeltaTro.Serial.VarRequestArguments args) { if (args.Name == "DROPPED") dropped++; }

    /// <summary>A widget removes its handlers with new delegates of the same methods when it closes.</summary>
    [Fact]
    public void Variables_HandlersRemovedThroughNewDelegates_AreNoLongerCalled()
    {
        ZendaliaApplication.OnVariableChanged += new ZendaliaApplication.VariableDelegate(Changed);
        ZendaliaApplication.OnVariableNeeded += new ZendaliaApplication.VarRequestHandler(Needed);
        // New delegates over the same instance method compare equal to the added ones, so -=
        // removes them and neither SetValue nor GetValue of DROPPED reaches Changed or Needed.
        ZendaliaApplication.OnVariableChanged -= new ZendaliaApplication.VariableDelegate(Changed);
        ZendaliaApplication.OnVariableNeeded -= new ZendaliaApplication.VarRequestHandler(Needed);
        ZendaliaApplication.SetValue("DROPPED", 1);
        ZendaliaApplication.GetValue("DROPPED");
        Assert.Equal(0, dropped);
    }

    [Fact]
    public void ScaleManager_ReadsAndTaresTheScale()
    {
        selta.Devices.Load("12.50");
        Assert.Equal(12.5, ScaleManager.Gross("A"), 2);
        // AutoTare takes the 12.5 gross as the tare, leaving a net of 0; ClearTare removes it
        // again for later tests.
        ScaleManager.AutoTare("A");
        Assert.Equal(12.5, ScaleManager.Tare("A"), 2);
        Assert.Equal(0, ScaleManager.Net("A"), 2);
        ScaleManager.ClearTare("A");
        Assert.Equal(0, ScaleManager.Gross("Q"));
    }
}
