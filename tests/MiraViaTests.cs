/*
 * xUnit tests for General, Utils.sqlesc, ActivateManager.checkStatus and the FormUserActivate
 * dialog. They run against the data database with the license client pointed at a local port; a
 * server answers on that port only inside a Support.LicenseServer using block, where the tests
 * expect a refusal.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

using MiraVia;
using Xunit;

public class MiraViaTests
{
    private const string REFUSED = "ライセンスが確認できませんでした。";

    public MiraViaTests()
    {
        DBManager.setInfo("master.sdf", "data.sdf", "");
        // Mono reads the settings from the test host's own config file, so the setting that points
        // the client at the stand-in's port is given here.
        ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(General).Assembly
            .GetType("MiraVia.Properties.Settings").GetProperty("Default").GetValue(null);
        // This must run before any LicenseManager is built, since the client's constructor copies
        // the URL only once.
        settings["CommonLibrary_jp_co_zensator_tools_LicenseManager"] = "http://127.0.0.1:18081/license/LicenseManager.asmx";
    }

    private static string Pcid()
    {
        // getUniquePCID is private, so it is reached through reflection; its result is the key the
        // tests use to encrypt cached dates.
        return (string)typeof(ActivateManager).GetMethod("getUniquePCID", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    }

    [Fact]
    public void General_StoresReplacesAndReadsBack()
    {
        string key = Guid.NewGuid().ToString();
        // A fresh GUID has never been stored as a key, so the read gives null.
        Assert.Null(General.getVal1(key));
        General.regist(key, "1");
        // The second write replaces the first, and the quote in the value comes back unchanged.
        General.regist(key, "値'2");
        Assert.Equal("値'2", General.getVal1(key));
    }

    [Fact]
    public void Sqlesc_GivesALiteralThatReadsBackAsTheValue()
    {
        // The escaped text, wrapped in quotes, must read back as the original, including the quote
        // and the percent sign.
        Assert.Equal("50%'s", new DBManagerData().query("SELECT '" + Utils.sqlesc("50%'s") + "'").Rows[0][0]);
    }

    [Fact]
    public void CheckStatus_WithTheServerUnreachable_FallsBackOnTheCachedDate()
    {
        string err;
        Support.Forget("VALID_DATE");
        // With no cached date and no reachable server, the result is the connection error.
        Assert.False(ActivateManager.checkStatus(Define.APP_ID, "user@example.com", out err));
        Assert.Equal("ライセンス認証サーバーに接続できませんでした。", err);

        // A cached date from yesterday, readable with this PC's key, is reported as expired.
        General.regist("VALID_DATE", Utils.EncryptString(DateTime.Now.AddDays(-1).ToString(), Pcid()));
        Assert.False(ActivateManager.checkStatus(Define.APP_ID, "user@example.com", out err));
        Assert.Equal("有効期限が切れました。", err);

        // A cached value that decrypts but is not a date gives the generic error.
        General.regist("VALID_DATE", Utils.EncryptString("not a date", Pcid()));
        Assert.False(ActivateManager.checkStatus(Define.APP_ID, "user@example.com", out err));
        Assert.Equal("エラーが発生しました。", err);

        // A date encrypted under another key is treated as if there were no cache at all.
        General.regist("VALID_DATE", Utils.EncryptString("2099/01/01 0:00:00", "another pc"));
        Assert.False(ActivateManager.checkStatus(Define.APP_ID, "user@example.com", out err));
        Assert.Equal("ライセンス認証サーバーに接続できませんでした。", err);
    }

    [Fact]
    public void CheckStatus_RefusedByTheServer_KeepsTheCache()
    {
        string cached = Utils.EncryptString(DateTime.Now.AddDays(-1).ToString(), Pcid());
        General.regist("VALID_DATE", cached);
        string err;
        using (new Support.LicenseServer())
        {
            // The asserts come after the using block ends; the refusal must leave the cached
            // VALID_DATE untouched.
            Assert.False(ActivateManager.checkStatus(Define.APP_ID, "user@example.com", out err));
        }
        Assert.Equal(REFUSED, err);
        Assert.Equal(cached, General.getVal1("VALID_DATE"));
    }

    [Fact]
    public void ActivateDialog_Regist_ChecksFieldsThenClosesAfterTheFourthRefusal()
    {
        General.regist("USR_MAILADDR", "");
        FormUserActivate form = new FormUserActivate();
        form.Show();
        TextBox mail = Support.Field<TextBox>(form, "textMailaddr");
        TextBox code = Support.Field<TextBox>(form, "textActivateCode");
        Button regist = Support.Field<Button>(form, "buttonRegist");

        // The mail address is checked first and the activation code second, each with its own
        // message.
        Assert.Equal(new[] { "メールアドレスを入力してください" }, Support.Answering(regist.PerformClick));
        mail.Text = "user@example.com";
        Assert.Equal(new[] { "アクティベートコートを入力してください" }, Support.Answering(regist.PerformClick));
        code.Text = "CODE-0000";

        List<string> said;
        using (new Support.LicenseServer())
        {
            // Four clicks bring four refusals and then a closing message, after which the form
            // disposes itself; the stored address is still blank, which shows nothing was saved.
            said = Support.Answering(() => { for (int i = 0; i < 4; i++) regist.PerformClick(); });
        }
        Assert.Equal(new[] { REFUSED, REFUSED, REFUSED, REFUSED, "3回続けてアクティベートに失敗したため終了します。" }, said);
        Assert.True(form.IsDisposed);
        Assert.Equal("", General.getVal1("USR_MAILADDR"));
    }

    [Fact]
    public void ActivateDialog_Demo_NeedsTheMailAddressAndTheServer()
    {
        General.regist("DEMO_MODE", "0");
        Support.Forget("DEMO_ALLOW_RUN_COUNT");
        using (FormUserActivate form = new FormUserActivate())
        {
            form.Show();
            Button demo = Support.Field<Button>(form, "buttonDemo");
            Assert.True(demo.Visible);

            // A demo click with a blank address only prompts for the address.
            Assert.Equal(new[] { "デモ版として使用する場合はメールアドレスのみご入力してください。" }, Support.Answering(demo.PerformClick));
            Support.Field<TextBox>(form, "textMailaddr").Text = "user@example.com";
            using (new Support.LicenseServer())
            {
                Assert.Equal(new[] { REFUSED }, Support.Answering(demo.PerformClick));
            }
            // A refused demo request leaves the run count unset and DEMO_MODE at "0".
            Assert.Null(General.getVal1("DEMO_ALLOW_RUN_COUNT"));
            Assert.Equal("0", General.getVal1("DEMO_MODE"));
        }
    }
}
