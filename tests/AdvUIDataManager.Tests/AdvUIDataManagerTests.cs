/*
 * Runs the data-manager editor and list screens, their field items and the page arithmetic against
 * a small SQLite catalogue of code/description rows. CodeRepo writes the SQL for a [Codes] table
 * keyed by Code, and Codes wraps it as the data manager the screens bind to. Each test gets a
 * fresh temporary folder and connection seeded with rows A, B and C, which Dispose closes and
 * deletes. Forms are driven by handlers queued with Ui.OnNextForm before the call that opens them.
 * Answer queues a message-box handler that records the box text in the shared message field, which
 * the asserts read.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Messagebox;
using AdvUIDataManager;
using AdvUIDataManager.Editor;
using Form = System.Windows.Forms.Form;
using AdvUIDataManager.List;
using DBLib;
using System.Data;
using Renvaren.UIElements;
using Xunit;

/// <summary>A code/description catalogue as 006 keeps them: [Codes] with a unique Code, errors left to the caller.</summary>
public class CodeRow : DesignPatterns.EditableObject { public string Code { get; set; } public string Description { get; set; } }

/// <summary>
/// Each statement reuses the caller's IDbCommand, so its text and parameters are set again on every
/// call. A duplicate Code breaks the primary key, and that failure is not caught here.
/// </summary>
class CodeRepo : Repository<CodeRow>
{
    public CodeRepo(DispatcherConnection c) : base(c) { }
    public override string TableName { get { return "Codes"; } }
    static int Run(IDbCommand c, string sql, CodeRow r)
    {
        c.CommandText = sql;
        // Cleared because the same command object still carries the parameters of the previous
        // call.
        c.Parameters.Clear();
        foreach (var v in new[] { Tuple.Create("@c", r.Code), Tuple.Create("@d", r.Description) })
        {
            var p = c.CreateParameter();
            p.ParameterName = v.Item1;
            p.Value = (object)v.Item2 ?? DBNull.Value;
            c.Parameters.Add(p);
        }
        // Returns the number of affected rows; e.g. an UPDATE or DELETE for a Code that is not
        // stored returns 0.
        return c.ExecuteNonQuery();
    }
    public override int Create(CodeRow r, IDbCommand c) { return Run(c, "INSERT INTO [Codes] (Code, Description) VALUES (@c, @d)", r); }
    /// <summary>
    /// Only Description can change: Code is the key in the WHERE clause, so a changed code matches
    /// no row.
    /// </summary>
    public override int Update(CodeRow r, IDbCommand c) { return Run(c, "UPDATE [Codes] SET Description = @d WHERE Code = @c", r); }
    public override int Delete(CodeRow r, IDbCommand c) { return Run(c, "DELETE FROM [Codes] WHERE Code = @c", r); }
    public override int? GetPosition(CodeRow r, string sortBy, bool asc, string where, IDbCommand c) { return GetPosition("Code", r.Code, sortBy, asc, where, c); }
    /// <summary>
    /// Description may be NULL in the table, so it is read with as rather than a cast.
    /// </summary>
    protected override CodeRow GetItem(IDataReader r) { return new CodeRow { Code = (string)r["Code"], Description = r["Description"] as string }; }
    protected override int CreateTable(IDbCommand c) { c.CommandText = "CREATE TABLE [Codes] (Code NVARCHAR(20) PRIMARY KEY NOT NULL, Description NVARCHAR(50))"; return c.ExecuteNonQuery(); }
    protected override int CheckTable(IDbCommand c) { return 0; }
}

class Codes : DBLib.DataManager.ADataManager<CodeRow>
{
    CodeRepo repo;
    /// <summary>
    /// The repository exists only after Init, which also creates the table through InitTable; until
    /// then IRepository returns null.
    /// </summary>
    public override void Init(DispatcherConnection c, IDbCommand cmd) { base.Init(c, cmd); repo = new CodeRepo(c); repo.InitTable(cmd); }
    public override IRepository<CodeRow> IRepository { get { return repo; } }
    public override string TableName { get { return "Codes"; } }
    public override string TableKey { get { return "Code"; } }
    public override string TextHeader { get; set; } = "Codes";
    public override CodeRow Create() { return new CodeRow(); }
    /// <summary>The host's printout of the listed rows: here it counts them.</summary>
    public override int Print(string sortBy, bool ascending, string where, IDbCommand command) { return repo.Count(where, command); }
}

/// <summary>
/// The screens run on a code/description catalogue in a SQLite file of a temporary folder.
/// </summary>
public class AdvUIDataManagerTests : IDisposable
{
    /// <summary>
    /// A GUID-named folder per test instance, so each test gets its own database file.
    /// </summary>
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "advuidm" + Guid.NewGuid().ToString("N"));
    readonly Codes Mgr = new Codes();
    /// <summary>
    /// Text of the last message box that an Answer handler closed; tests clear it or poll it.
    /// </summary>
    string message;

    static AdvUIDataManagerTests()
    {
        // The code's messages show as dialogs, as with the default log configuration (display level ERROR),
        // whatever the shared file holds now; the file is put back.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        File.WriteAllText(config, "<Config param_DisplayLVL=\"ERROR\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
    }

    public AdvUIDataManagerTests()
    {
        Directory.CreateDirectory(Dir);
        // The name "dm" is how Dispose finds this connection again in DispatcherManager.
        var conn = DispatcherManager.Instance.AddConnection("dm", ConnectionTypeEnum.LOCAL_SQLITE, Dir + "/dm");
        // The table is created inside a transaction that is committed before any row is inserted.
        var cmd = conn.BeginTransaction();
        Mgr.Init(conn, cmd);
        conn.Commit(true, cmd);
        // Seeds codes A, B and C with descriptions "ds A", "ds B" and "ds C"; the list tests count
        // these three rows.
        foreach (var i in "ABC")
            Mgr.Insert(new CodeRow { Code = i.ToString(), Description = "ds " + i });
    }

    public void Dispose()
    {
        Ui.Reset();
        // The connection is closed before the folder holding its database file is removed.
        DispatcherManager.Instance["dm"].CloseConnection();
        Directory.Delete(Dir, true);
    }

    static void Press(object root, string name) { Ui.Find<UIButton>(root).First(b => b.Name == name).PerformClick(); }
    /// <summary>
    /// Boxes come in order of appearance, so index 0 is Code and 1 is Description, matching the
    /// AddItem order in Editor.
    /// </summary>
    static AdvUITextBox Box(Form f, int i) { return Ui.Find<AdvUITextBox>(f).ElementAt(i); }

    /// <summary>Closes the next message box, keeping its text.</summary>
    void Answer(DialogResult button)
    {
        // Must be called before the action that opens the box. It presses the button whose Result
        // matches, e.g. OK for an error message.
        Ui.OnNextForm(m => { message = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); Ui.Find<ButtonMessage>(m).First(b => b.Result == button).PerformClick(); });
    }

    EditorManager<CodeRow> Editor()
    {
        // CloseAfterSave makes a successful save close the form, which the tests check through
        // f.Visible or the dialog result.
        var editor = new EditorManager<CodeRow> { DataManager = Mgr, EditorCaption = "DB", CloseAfterSave = true };
        // Key marks Code as the record key, and Obligatory makes an empty Description refuse the
        // save.
        editor.AddItem(new TextBoxItem { BindingDataMember = "Code", Key = true });
        editor.AddItem(new TextBoxItem { BindingDataMember = "Description", Obligatory = true });
        return editor;
    }

    [Fact]
    public void Editor_InsertsRecord_RefusesDuplicateAndEmptyFields()
    {
        var editor = Editor();
        string first = null;
        Ui.OnNextForm(f =>
        {
            // Only Code is filled, so the first save is refused for the obligatory Description and
            // the form stays open.
            Box(f, 0).Text = "D";
            Answer(DialogResult.OK);
            Press(f, "DMFORMuiButtonSaveClose");
            first = message;
            // With both fields filled the save succeeds; CloseAfterSave then closes the form, and
            // ShowDialogWindow returns Yes.
            Box(f, 1).Text = "ds D";
            Press(f, "DMFORMuiButtonSaveClose");
            // Closes the form only if the save left it open, so the dialog call returns even when
            // the save fails.
            if (f.Visible) f.Close();
        });
        Assert.Equal(DialogResult.Yes, editor.ShowDialogWindow());
        Assert.Contains("Description: field is obligatory", first);
        Assert.Equal("ds D", Mgr.SelectSingle("WHERE Code = 'D'").Description);

        message = null;
        editor = Editor();
        Ui.OnNextForm(f =>
        {
            // A is already seeded, so the insert is refused with "Code already exists" and row A
            // keeps "ds A".
            Box(f, 0).Text = "A";
            Box(f, 1).Text = "other";
            Answer(DialogResult.OK);
            Press(f, "DMFORMuiButtonSaveClose");
            // Close leaves the editor without saving anything.
            Press(f, "DMFORMuiButtonClose");
        });
        editor.ShowDialogWindow();
        Assert.Contains("Code already exists", message);
        Assert.Equal("ds A", Mgr.SelectSingle("WHERE Code = 'A'").Description);
    }

    [Fact]
    public void Editor_RefusedDuplicateStaysOpenSoTheCodeCanBeCorrected()
    {
        var editor = Editor();
        bool openAfterRefusal = false;
        Ui.OnNextForm(f =>
        {
            Box(f, 0).Text = "A";
            Box(f, 1).Text = "other";
            Answer(DialogResult.OK);
            Press(f, "DMFORMuiButtonSaveClose");
            // DoEvents lets pending messages run, so Visible reflects any close the refusal might
            // have caused.
            Application.DoEvents();
            openAfterRefusal = f.Visible;
            // Only the code is corrected on the same form; the save then stores E with the
            // description typed before.
            Box(f, 0).Text = "E";
            Press(f, "DMFORMuiButtonSaveClose");
            if (f.Visible) f.Close();
        });
        Assert.Equal(DialogResult.Yes, editor.ShowDialogWindow());
        Assert.True(openAfterRefusal);
        Assert.Equal("other", Mgr.SelectSingle("WHERE Code = 'E'").Description);
    }

    [Fact]
    public void Editor_TapAtTextBoxCentre_ReachesThatBox()
    {
        string reached = "";
        Ui.OnNextForm(f =>
        {
            Box(f, 0).MouseDown += (o, e) => reached += "0";
            Box(f, 1).MouseDown += (o, e) => reached += "1";
            // The tap lands at the centre of box 0; only that box may receive MouseDown, so
            // reached ends as "0", not "01" or "1".
            Ui.Tap(Box(f, 0));
            Press(f, "DMFORMuiButtonClose");
        });
        Editor().ShowDialogWindow();
        Assert.Equal("0", reached);
    }

    [Fact]
    public void List_ShowsPage_AddsThroughEditor_SearchesAndDeletesFound()
    {
        var list = new EditableObjectListManager<CodeRow> { DataManager = Mgr, Caption = "DB", DataTemplate = new UIUserPanel(), SortByValue = "Code" };
        list.AddItem(new TextBoxItem { BindingDataMember = "Code", Key = true });
        list.AddItem(new TextBoxItem { BindingDataMember = "Description" });
        int shown = 0, afterAdd = 0, found = 0;
        Ui.OnNextForm(f =>
        {
            // The first page holds the three seeded rows.
            shown = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            // NextCmd moves the command bar to the page holding Add, Delete and Search.
            Press(f, "TableCMDuiButtonNextCmd");
            // Handles the editor that Add opens: it saves code E, raising the list to four rows.
            Ui.OnNextForm(e => { Box(e, 0).Text = "E"; Box(e, 1).Text = "ds E"; Press(e, "DMFORMuiButtonSaveClose"); if (e.Visible) e.Close(); });
            Press(f, "TCuiButtonAdd");
            afterAdd = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            // The search form uses the same field layout; E in the Code box filters the list to
            // one row.
            Ui.OnNextForm(s => { Box(s, 0).Text = "E"; Press(s, "DMFORMuiButtonSaveClose"); });
            Press(f, "TableCMDuiButtonSearch");
            found = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            // Delete first asks for confirmation, answered with Yes. That handler queues Answer
            // for the result box that follows.
            Ui.OnNextForm(m => { Answer(DialogResult.OK); Ui.Find<ButtonMessage>(m).First(b => b.Result == DialogResult.Yes).PerformClick(); });
            Press(f, "TCuiButtonDelete");
            Press(f, "TableCMDuiButtonClose");
        });
        list.ShowListDialog();
        Assert.Equal(3, shown);
        Assert.Equal(4, afterAdd);
        Assert.Equal(1, found);
        // The result box ends with the deleted count. E was the only listed row, so the table is
        // back to A, B and C.
        Assert.EndsWith("Deleted items: 1", message);
        Assert.Equal(new[] { "A", "B", "C" }, Mgr.IRepository.ToList().Select(r => r.Code).OrderBy(s => s).ToArray());
    }

    [Fact]
    public void List_SortsDescending_ExportsCsvToExternFolder()
    {
        // The export is expected at this fixed path; finally deletes the file so later runs start
        // without it.
        string csv = "/FlashDisk/Extern/Codes.csv";
        Directory.CreateDirectory("/FlashDisk/Extern");
        var list = new EditableObjectListManager<CodeRow> { DataManager = Mgr, Caption = "Codes", DataTemplate = new UIUserPanel(), SortByValue = "Code" };
        list.AddItem(new TextBoxItem { BindingDataMember = "Code", Key = true });
        string first = null;
        try
        {
            Ui.OnNextForm(f =>
            {
                Press(f, "TableCMDuiButtonNextCmd");
                // The sort form is answered with Descending, so the first listed code turns from A
                // to C.
                Ui.OnNextForm(s => { Ui.Find<UIRadioButton>(s).First(r => r.Text == "Descending").PerformClick(); Press(s, "DMFORMuiButtonSaveClose"); });
                Press(f, "TCuiButtonSort");
                first = ((CodeRow)Ui.Find<WrapDataView>(f).First().DataSource.Cast<object>().First()).Code;
                // Next2 moves the command bar on to the page with Export and Print.
                Press(f, "TCuiButtonNext2");
                // The box with button Index 0 is the export prompt; its handler queues Answer for
                // the completion message.
                Ui.OnNextForm(m => { Answer(DialogResult.OK); Ui.Find<ButtonMessage>(m).First(b => b.Index == 0).PerformClick(); });
                Press(f, "TCuiButton_ExportCSV");
                // The test waits for the completion message before it closes the list.
                Ui.WaitFor(() => message != null);
                Press(f, "TableCMDuiButtonClose");
            });
            list.ShowListDialog();
            Assert.Equal("C", first);
            Assert.Contains("Export complete", message);
            // The file must hold seeded data, e.g. "ds B" from row B.
            Assert.Contains("ds B", File.ReadAllText(csv));
        }
        finally { File.Delete(csv); }
    }

    [Fact]
    public void ListItem_PicksFromPagedStringList()
    {
        // Five strings at two per page give the pages [a, b], [c, d] and [e].
        var item = new ListItem { StringData = new[] { "a", "b", "c", "d", "e" }, PageItemsNumber = 2 };
        var box = (AdvUITextBox)item.UIControl;
        string[] page = null;
        Ui.OnNextForm(f =>
        {
            var view = Ui.Find<WrapDataView>(f).First();
            // Next moves to the second page, so the data source then holds c and d.
            Press(f, "TableCMDuiButtonNext");
            page = view.DataSource.Cast<string>().ToArray();
            // Waits until the view has rebuilt its two children for the new page before it taps
            // the first one, c.
            Ui.WaitFor(() => view.Children.Count == 2 && (string)((UIControl)view.Children[0]).DataContext == "c");
            Ui.Tap(view.Children[0]);
        });
        // OnClick is protected, so reflection raises it as a tap on the box would; the picker
        // opens, and the handler above runs while it is shown.
        typeof(UIControl).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new UIMouseEventArgs(box) });
        Assert.Equal(new[] { "c", "d" }, page);
        Assert.Equal("c", box.Text);
    }

    [Fact]
    public void DateItem_TakesTheDatePickedInDateForm()
    {
        var item = new DateItem { BindingDataMember = "Code" };
        var box = Ui.Find<AdvUITextBox>(item.UIControl).First();
        // btnOK accepts the date form's initial date, which the asserts expect to be today.
        Ui.OnNextForm(f => Press(f, "btnOK"));
        typeof(UIControl).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { new UIMouseEventArgs(box) });
        Assert.Equal(DateTime.Today, item.DateTimeValue.Date);
        Assert.Equal(DateTime.Today.ToShortDateString(), box.Text);
    }

    [Fact]
    public void ScrollDataManager_PagesThroughItems()
    {
        // At 12 items per page, 25 items make pages 0, 1 and 2, so GetPagesNumber gives 3.
        var pages = new ScrollDataManager(12);
        Assert.Equal(3, pages.GetPagesNumber(25));
        // NextPage returns the new page index, or null when the list is already on the last page.
        Assert.Equal(1, pages.NextPage(25));
        Assert.Equal(2, pages.NextPage(25));
        Assert.Null(pages.NextPage(25));
        // The text counts the current page from 1 over the total, so page 2 of pages 0 to 2 reads
        // [3/3].
        Assert.Equal("[3/3]", pages.GetPagesNumberStringFormat(25));
        // LastPage returns null when the list is already on the last page. FirstPage returns 0,
        // and PrevPage returns null from page 0.
        Assert.Null(pages.LastPage(25));
        Assert.Equal(0, pages.FirstPage());
        Assert.Null(pages.PrevPage());
        // From page 0, 24 items make only pages 0 and 1, so LastPage moves to 1.
        Assert.Equal(1, pages.LastPage(24));
        // With no items the text reads [0/0], not [1/0].
        Assert.Equal("[0/0]", new ScrollDataManager(12).GetPagesNumberStringFormat(0));
    }

    [Fact]
    public void CardField_TakesValidScans_WarnsOnOthers()
    {
        // A scan must start with ABC. The field then takes CardLength 3 characters from index
        // CardFrom 3, so ABC12345 gives 123.
        var item = new TextBoxItem { BindingDataMember = "Code", CardPrefix = "ABC", CardFrom = 3, CardLength = 3, CardType = "Neutral", CardInterval = true };
        var box = Ui.Find<AdvUITextBox>(item.UIControl).First();
        item.cardReceived("ABC12345");
        Assert.Equal("123", box.Text);
        Answer(DialogResult.OK);
        // XYZ999 lacks the prefix, so it is refused with a warning and the box keeps 123.
        item.cardReceived("XYZ999");
        // Waits for the warning box that the Answer above closes.
        Ui.WaitFor(() => message != null);
        Assert.Contains("Barcode not valid", message);
        Assert.Equal("123", box.Text);
    }

    [Fact]
    public void List_PrintsTheListedRows_ReportsHowMany()
    {
        // Print sits on the same command page as Export. Codes.Print returns the count of listed
        // rows, 3 here, and the list reports that count.
        var list = new EditableObjectListManager<CodeRow> { DataManager = Mgr, Caption = "Codes", DataTemplate = new UIUserPanel(), SortByValue = "Code" };
        Ui.OnNextForm(f =>
        {
            Press(f, "TableCMDuiButtonNextCmd");
            Press(f, "TCuiButtonNext2");
            Answer(DialogResult.OK);
            Press(f, "TCuiButtonPrint");
            Press(f, "TableCMDuiButtonClose");
        });
        list.ShowListDialog();
        Assert.Contains("Printed items: 3", message);
    }
}
