using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using MiraVia;
using Xunit;

// The tests share one data database and open real windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Support
{
    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>
    /// Removes a key from the general table, so that it reads as never stored.
    /// </summary>
    public static void Forget(string key)
    {
        using (SqlCeConnection connection = new DBManagerData().GetConnection())
        {
            connection.Open();
            SqlCeCommand command = new SqlCeCommand("DELETE FROM general WHERE general_key = @general_key", connection);
            command.Parameters.AddWithValue("@general_key", key);
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Runs action while a timer on this thread answers the modal dialogs it opens: a message box
    /// or the version dialog is read and closed with OK, a file dialog is given savePath. Returns
    /// what they said, in order.
    /// </summary>
    public static List<string> Answering(Action action, string savePath = null)
    {
        List<string> said = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                if (form is FormMessageBox)
                {
                    said.Add(((FormMessageBox)form).labelMessage.Text);
                    ((FormMessageBox)form).buttonOK.PerformClick();
                }
                else if (form is FormVersionInfo)
                {
                    said.Add(((FormVersionInfo)form).labelVersion.Text);
                    ((FormVersionInfo)form).buttonOK.PerformClick();
                }
                else if (form.AcceptButton != null && form.GetType().FullName.Contains("DialogForm"))
                {
                    form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = savePath;
                    ((Button)form.AcceptButton).PerformClick();
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return said;
    }

    /// <summary>
    /// Starts the licence server stand-in of stubs/ on the port that MiraViaTests points the
    /// client at, until disposed.
    /// </summary>
    public sealed class LicenseServer : IDisposable
    {
        private readonly Process process;

        public LicenseServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/LicenseServer/license_server.py") + "\" 18081") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 18081).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
