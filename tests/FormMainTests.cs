/*
 * xUnit tests that drive FormMain through its private controls, fetched with Support.Field, while
 * Support.Answering returns the text of every message shown during an action. The demo state is
 * written to general before the form is built, because the constructor is where starts are counted
 * and the demo messages appear. xUnit makes a new instance for each test, and Dispose releases the
 * form that test opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using MiraVia;
using NameDataCSVMaker;
using Xunit;

public class FormMainTests : IDisposable
{
    private FormMain form;

    public FormMainTests()
    {
        DBManager.setInfo("master.sdf", "data.sdf", "");
    }

    public void Dispose()
    {
        if (form != null) form.Dispose();
    }

    private List<string> Open(string demoMode, string runCount)
    {
        General.regist("DEMO_MODE", demoMode);
        General.regist("DEMO_ALLOW_RUN_COUNT", runCount);
        // The form is assigned inside the action, so the field is set while the constructor's
        // messages are being captured.
        List<string> said = Support.Answering(() => form = new FormMain());
        form.Show();
        return said;
    }

    private List<string> OutputCSV(string path)
    {
        // The path given to Answering is where the CSV then appears, and the tests read it back
        // from there.
        return Support.Answering(() => Support.Field<Button>(form, "buttonOutputCSV").PerformClick(), path);
    }

    private static Dictionary<string, string> Names(string sql)
    {
        // Each key joins the first two columns with a comma and each value is the last column, so
        // for sei the value repeats the yomi and for mei it is the gender; a duplicate pair would
        // make ToDictionary throw.
        return new DBManagerData().query(sql).Rows.Cast<DataRow>()
            .ToDictionary(r => r[0] + "," + r[1], r => r[r.Table.Columns.Count - 1].ToString());
    }

    [Fact]
    public void OutputCSV_WritesPresetColumnsOfOnePersonPerRow()
    {
        Open("0", "0");
        Support.Field<ComboBox>(form, "cmbCnt").SelectedValue = 100;
        Support.Field<ComboBox>(form, "cmbManPer").SelectedValue = 30;
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

        Assert.Empty(OutputCSV(path));

        string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
        Dictionary<string, string> sei = Names("SELECT sei_kanji, sei_yomi FROM sei");
        Dictionary<string, string> mei = Names("SELECT mei_kanji, mei_yomi, mei_gender FROM mei");
        Assert.Equal(100, lines.Length);
        for (int i = 0; i < lines.Length; i++)
        {
            // The expected columns are the row number from 1, the surname kanji, the given-name
            // kanji, the surname yomi, the given-name yomi, the gender, and then two eight-letter
            // alphabetic fields.
            string[] f = lines[i].Split(',');
            Assert.Equal(8, f.Length);
            Assert.Equal((i + 1).ToString(), f[0]);
            Assert.Contains(f[1] + "," + f[3], sei.Keys);
            Assert.Equal(mei[f[2] + "," + f[4]], f[5]);
            Assert.Matches("^[a-zA-Z]{8}$", f[6]);
            Assert.Matches("^[a-zA-Z]{8}$", f[7]);
        }
        // At 30% men over 100 rows, about 30 men are expected; the range of 10 to 50 leaves room
        // for randomness.
        Assert.InRange(lines.Count(l => l.Split(',')[5] == "男"), 10, 50);
        Assert.True(lines.Select(l => l.Split(',')[1]).Distinct().Count() > 10);
        File.Delete(path);
    }

    [Fact]
    public void ImportCSV_OfOnlyLinesWithNoComma_SaysEmptyAndReleasesTheFile()
    {
        Open("0", "0");
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        File.WriteAllText(path, "さとう\n");
        // The handler is private, so it is invoked through reflection with a null sender.
        MethodInfo click = typeof(FormMain).GetMethod("buttonFromCSV_Click", BindingFlags.Instance | BindingFlags.NonPublic);

        Assert.Equal(new[] { "空のファイルです" }, Support.Answering(() => click.Invoke(form, new object[] { null, EventArgs.Empty }), path));
        // Opening with FileShare.None throws if the import still holds the file, so this checks
        // that the file was closed.
        File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        File.Delete(path);
    }

    [Fact]
    public void Mei_DrawsOnlyWomenAtZeroAndOnlyMenAtHundredPercent()
    {
        Mei mei = new Mei();
        mei.setManPer(0);
        Assert.All(Enumerable.Range(0, 200), i => Assert.Equal("女", mei.getRandomDataRow()["mei_gender"]));
        mei.setManPer(100);
        Assert.All(Enumerable.Range(0, 200), i => Assert.Equal("男", mei.getRandomDataRow()["mei_gender"]));
    }

    [Fact]
    public void ColumnChoice_SetsItsSubChoices()
    {
        Open("0", "0");
        ComboBox col = Support.Field<ComboBox>(form, "cmbCol1");
        ComboBox sub = Support.Field<ComboBox>(form, "cmbCol1Sub");
        Func<string[]> subIds = () => ((DataTable)sub.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["ID"]).ToArray();

        col.SelectedValue = "SEI";
        Assert.True(sub.Visible);
        Assert.Equal(new[] { "KANJI", "HIRA" }, subIds());

        col.SelectedValue = "RANDOM_NUM";
        Assert.True(sub.Visible);
        Assert.Equal(Enumerable.Range(1, 30).Select(i => i.ToString()), subIds());

        col.SelectedValue = "GENDER";
        Assert.False(sub.Visible);
    }

    [Fact]
    public void DemoMode_CountsStartsAndAllowsOneTenRowOutput()
    {
        // A stored run count of 2 drops to 1 at start-up, and the row-count choice shrinks to the
        // single value 10.
        List<string> said = Open("9", "2");
        Assert.Equal(new[] { "デモ版として起動します。\n残り1回まで起動できます。" }, said);
        Assert.Equal("1", General.getVal1("DEMO_ALLOW_RUN_COUNT"));
        Assert.Equal(new object[] { 10 }, ((DataTable)Support.Field<ComboBox>(form, "cmbCnt").DataSource).Rows.Cast<DataRow>().Select(r => r["ID"]));

        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        Assert.Empty(OutputCSV(path));
        Assert.Equal(10, File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")).Length);
        File.Delete(path);

        // The second output is refused, and since the file was deleted earlier, its absence shows
        // nothing was written.
        Assert.StartsWith("デモ版では1回の起動につき1回しかCSVを出力できません。", Assert.Single(OutputCSV(path)));
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void DemoMode_WithNoStartsLeftSaysExpired()
    {
        // With no starts left, the count stays at 0 rather than going negative.
        Assert.Equal(new[] { "試用期限が過ぎました。" }, Open("9", "0"));
        Assert.Equal("0", General.getVal1("DEMO_ALLOW_RUN_COUNT"));
    }

    [Fact]
    public void VersionMenu_ShowsNameAndVersion()
    {
        Open("0", "0");
        List<string> said = Support.Answering(() => Support.Field<ToolStripMenuItem>(form, "versionToolStripMenuItem").PerformClick());
        Assert.Equal(new[] { "日本人姓名CSVメーカー  ver" + Application.ProductVersion }, said);
    }
}
