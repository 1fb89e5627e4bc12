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
using DBLib.DB;
using Renvaren.UIElements;
using Xunit;

/// <summary>
/// The screens run on DBLib's own [DB] table (DBCfgDbManager) in a SQLite file of a temporary folder.
/// </summary>
public class AdvUIDataManagerTests : IDisposable
{
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "advuidm" + Guid.NewGuid().ToString("N"));
    static DBCfgDbManager Mgr { get { return DBCfgDbManager.DBCfgDbMgr; } }
    string message;

    public AdvUIDataManagerTests()
    {
        Directory.CreateDirectory(Dir);
        var conn = DispatcherManager.Instance.AddConnection("dm", ConnectionTypeEnum.LOCAL_SQLITE, Dir + "/dm");
        var cmd = conn.BeginTransaction();
        Mgr.Init(conn, cmd);
        conn.Commit(true, cmd);
        foreach (var i in "ABC")
            Mgr.Repository.Create(new DBCfg { Instance = i.ToString(), param_DataSource = "ds " + i });
    }

    public void Dispose()
    {
        Ui.Reset();
        DispatcherManager.Instance["dm"].CloseConnection();
        Directory.Delete(Dir, true);
    }

    static void Press(object root, string name) { Ui.Find<UIButton>(root).First(b => b.Name == name).PerformClick(); }
    static AdvUITextBox Box(Form f, int i) { return Ui.Find<AdvUITextBox>(f).ElementAt(i); }

    /// <summary>Closes the next message box, keeping its text.</summary>
    void Answer(DialogResult button)
    {
        Ui.OnNextForm(m => { message = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); Ui.Find<ButtonMessage>(m).First(b => b.Result == button).PerformClick(); });
    }

    static EditorManager<DBCfg> Editor()
    {
        var editor = new EditorManager<DBCfg> { DataManager = Mgr, EditorCaption = "DB", CloseAfterSave = true };
        editor.AddItem(new TextBoxItem { BindingDataMember = "Instance", Key = true });
        editor.AddItem(new TextBoxItem { BindingDataMember = "param_DataSource", Obligatory = true });
        return editor;
    }

    [Fact]
    public void Editor_InsertsRecord_RefusesDuplicateAndEmptyFields()
    {
        var editor = Editor();
        editor.DataSource = new DBCfg();
        Ui.OnNextForm(f =>
        {
            Box(f, 0).Text = "D";
            Answer(DialogResult.OK);
            Press(f, "uiButtonSaveClose");
            Assert.Contains("obligatory", message);
            Box(f, 1).Text = "ds D";
            Press(f, "uiButtonSaveClose");
        });
        Assert.Equal(DialogResult.Yes, editor.ShowDialogWindow());
        Assert.Equal("ds D", Mgr.Repository.Select("WHERE Instance = 'D'").param_DataSource);

        editor = Editor();
        editor.DataSource = new DBCfg();
        Ui.OnNextForm(f =>
        {
            Box(f, 0).Text = "A";
            Box(f, 1).Text = "other";
            Answer(DialogResult.OK);
            Press(f, "uiButtonSaveClose");
            Press(f, "uiButtonClose");
        });
        editor.ShowDialogWindow();
        Assert.Contains("Code already exists", message);
        Assert.Equal("ds A", Mgr.Repository.Select("WHERE Instance = 'A'").param_DataSource);
    }

    [Fact]
    public void List_ShowsPage_AddsThroughEditor_SearchesAndDeletesFound()
    {
        var list = new EditableObjectListManager<DBCfg> { DataManager = Mgr, Caption = "DB", DataTemplate = new UIUserPanel(), SortByValue = "Instance" };
        list.AddItem(new TextBoxItem { BindingDataMember = "Instance", Key = true });
        list.AddItem(new TextBoxItem { BindingDataMember = "param_DataSource" });
        int shown = 0, afterAdd = 0, found = 0;
        Ui.OnNextForm(f =>
        {
            shown = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            Press(f, "TableCMDuiButtonNextCmd");
            Ui.OnNextForm(e => { Box(e, 0).Text = "E"; Box(e, 1).Text = "ds E"; Press(e, "uiButtonSaveClose"); });
            Press(f, "TCuiButtonAdd");
            afterAdd = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            Ui.OnNextForm(s => { Box(s, 0).Text = "E"; Press(s, "uiButtonSaveClose"); });
            Press(f, "TableCMDuiButtonSearch");
            found = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            Ui.OnNextForm(m => { Answer(DialogResult.OK); Ui.Find<ButtonMessage>(m).First(b => b.Result == DialogResult.Yes).PerformClick(); });
            Press(f, "TCuiButtonDelete");
            Press(f, "TableCMDuiButtonClose");
        });
        list.ShowListDialog();
        Assert.Equal(3, shown);
        Assert.Equal(4, afterAdd);
        Assert.Equal(1, found);
        Assert.Equal("Deleted items: 1", message);
        Assert.Equal(new[] { "A", "B", "C" }, Mgr.Repository.ToList().Select(r => r.Instance).OrderBy(s => s).ToArray());
    }

    [Fact]
    public void ScrollDataManager_PagesThroughItems()
    {
        var pages = new ScrollDataManager(12);
        Assert.Equal(3, pages.GetPagesNumber(25));
        Assert.Equal(1, pages.NextPage(25));
        Assert.Equal(2, pages.NextPage(25));
        Assert.Null(pages.NextPage(25));
        Assert.Equal("[3/3]", pages.GetPagesNumberStringFormat(25));
        Assert.Null(pages.LastPage(25));
        Assert.Equal(0, pages.FirstPage());
        Assert.Null(pages.PrevPage());
        Assert.Equal(1, pages.LastPage(24));
        Assert.Equal("[0/0]", new ScrollDataManager(12).GetPagesNumberStringFormat(0));
    }

    [Fact]
    public void CardField_TakesValidScans_WarnsOnOthers()
    {
        var item = new TextBoxItem { BindingDataMember = "Instance", CardPrefix = "ABC", CardFrom = 3, CardLength = 3, CardType = "Neutral", CardInterval = true };
        var box = Ui.Find<AdvUITextBox>(item.UIControl).First();
        item.cardReceived("ABC12345");
        Assert.Equal("123", box.Text);
        Answer(DialogResult.OK);
        item.cardReceived("XYZ999");
        Ui.WaitFor(() => message != null);
        Assert.Contains("Barcode not valid", message);
        Assert.Equal("123", box.Text);
    }
}
