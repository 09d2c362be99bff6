/*
 * Lets the user pick, for each of eight CSV columns, a kind of value and an option for it, then
 * writes the chosen number of generated rows to a Shift_JIS file. The constructor gives every
 * column combo box the same list of kinds and preselects a default layout. Each main combo box's
 * SelectedIndexChanged handler rebuilds its sub combo box through setCmbSub. On output, one
 * UserData per row is passed by reference through getColData for all eight columns in order, so
 * the surname, given-name and gender columns of a row share one drawn record. A DEMO_MODE setting
 * read through General cuts the row choices down to 10 and allows one output per launch.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.IO;

using MiraVia;

namespace NameDataCSVMaker
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Surname source: getColData takes one random row from it and reads its sei_kanji and
        /// sei_yomi columns.
        /// </summary>
        Sei sei;
        /// <summary>
        /// Given-name source: before each output it gets the male percentage, and its random rows
        /// supply mei_kanji, mei_yomi and mei_gender.
        /// </summary>
        Mei mei;

        /// <summary>
        /// Becomes true once a demo-mode output passes the checks and is never reset, so any later
        /// click in the same run only shows the error.
        /// </summary>
        private bool demoOutputFlg;

        public FormMain()
        {
            InitializeComponent();

            // A DEMO_MODE value of "9" marks the demo build, and each launch uses up one of the
            // stored DEMO_ALLOW_RUN_COUNT.
            if (General.getVal1("DEMO_MODE") == "9")
            {
                // A missing or non-numeric stored count makes int.Parse throw, which is swallowed,
                // so runCount stays 0 and the expired branch runs.
                int runCount=0;
                try
                {
                    runCount = int.Parse(General.getVal1("DEMO_ALLOW_RUN_COUNT"));
                }
                catch (Exception)
                {
                }
                if (runCount > 0)
                {
                    runCount--;

                    // The decremented count is stored before the message, and the message reads
                    // the stored value back rather than using runCount; a stored count of 3 makes
                    // this launch write 2.
                    General.regist("DEMO_ALLOW_RUN_COUNT", runCount.ToString());

                    Utils.showInfoDialog(this, String.Format("デモ版として起動します。\n残り{0}回まで起動できます。", General.getVal1("DEMO_ALLOW_RUN_COUNT")));
                }
                else
                {
                    Utils.showErrorDialog(this, "試用期限が過ぎました。");
                }
            }
            buttonFromCSV.Enabled = false;
            buttonFromCSV.Visible = false;

            // Each combo box gets its own table from a fresh getCmbTable call, because combo boxes
            // bound to one shared DataTable share its binding position and would all show the same
            // selection.
            setCmb(cmbCol1, getCmbTable());
            setCmb(cmbCol2, getCmbTable());
            setCmb(cmbCol3, getCmbTable());
            setCmb(cmbCol4, getCmbTable());
            setCmb(cmbCol5, getCmbTable());
            setCmb(cmbCol6, getCmbTable());
            setCmb(cmbCol7, getCmbTable());
            setCmb(cmbCol8, getCmbTable());

            // Setting a main SelectedValue raises SelectedIndexChanged, which rebinds the matching
            // sub combo box, so each main value has to be set before its Sub value or the Sub
            // value would not find its row.
            cmbCol1.SelectedValue = "RENBAN";
            cmbCol2.SelectedValue = "SEI";
            cmbCol2Sub.SelectedValue = "KANJI";
            cmbCol3.SelectedValue = "MEI";
            cmbCol3Sub.SelectedValue = "KANJI";
            cmbCol4.SelectedValue = "SEI";
            cmbCol4Sub.SelectedValue = "HIRA";
            cmbCol5.SelectedValue = "MEI";
            cmbCol5Sub.SelectedValue = "HIRA";
            cmbCol6.SelectedValue = "GENDER";
            cmbCol7.SelectedValue = "RANDOM_ALPHA";
            cmbCol7Sub.SelectedValue = "8";
            cmbCol8.SelectedValue = "RANDOM_ALPHA";
            cmbCol8Sub.SelectedValue = "8";

            // The row-count IDs are ints, which is why buttonOutputCSV_Click casts SelectedValue
            // to int.
            cmbCnt.DataSource = getCmbCntTable();
            cmbCnt.ValueMember = "ID";
            cmbCnt.DisplayMember = "NAME";

            cmbManPer.DataSource = getCmbManPerTable();
            cmbManPer.ValueMember = "ID";
            cmbManPer.DisplayMember = "NAME";
            // Selects the 50% row; the value is an int to match the int-typed ID column.
            cmbManPer.SelectedValue = 50;

            sei = new Sei();
            mei = new Mei();

            // Shown only while writing; timerCloseProgressBar1 hides it again after its interval
            // once output ends.
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Builds the row-count choices; in demo mode only the 10-row entry is offered.
        /// </summary>
        private DataTable getCmbCntTable()
        {
            DataTable dtRtn = new DataTable();
            dtRtn.Columns.Add("ID",typeof(int));
            dtRtn.Columns.Add("NAME",typeof(string));

            setDataRow(ref dtRtn,10,"10件");
            if (General.getVal1("DEMO_MODE") != "9")
            {
                setDataRow(ref dtRtn, 50, "50件");
                setDataRow(ref dtRtn, 100, "100件");
                setDataRow(ref dtRtn, 500, "500件");
                setDataRow(ref dtRtn, 1000, "1,000件");
                setDataRow(ref dtRtn, 5000, "5,000件");
                setDataRow(ref dtRtn, 10000, "10,000件");
                setDataRow(ref dtRtn, 50000, "50,000件");
                setDataRow(ref dtRtn, 100000, "100,000件");
            }
            return dtRtn;
        }
        /// <summary>
        /// Eleven rows from 0% to 100% in steps of 10; for example i = 3 gives ID 30 and the text
        /// "30%".
        /// </summary>
        private DataTable getCmbManPerTable()
        {
            DataTable dtRtn = new DataTable();
            dtRtn.Columns.Add("ID", typeof(int));
            dtRtn.Columns.Add("NAME", typeof(string));

            for (int i = 0; i <= 10; i++)
            {
                setDataRow(ref dtRtn, 10 * i, 10 * i + "%");
            }

            return dtRtn;
        }

        /// <summary>
        /// コンボボックスにデータテーブルをセットする。
        /// </summary>
        /// <param name="cmb">コンボボックス</param>
        /// <param name="dt">データテーブル</param>
        private void setCmb(ComboBox cmb, DataTable dt)
        {
            cmb.DataSource = dt;
            cmb.ValueMember = "ID";
            cmb.DisplayMember = "NAME";
        }

        /// <summary>
        /// The IDs are the keys that getCmbSubTable and getColData switch on, so a new kind needs a
        /// case in both.
        /// </summary>
        private DataTable getCmbTable()
        {
            DataTable dtRtn = new DataTable();
            dtRtn.Columns.Add("ID",typeof(string));
            dtRtn.Columns.Add("NAME", typeof(string));

            setDataRow(ref dtRtn,"NONE","なし");
            setDataRow(ref dtRtn,"RENBAN","連番");
            setDataRow(ref dtRtn, "SEI", "姓");
            setDataRow(ref dtRtn, "MEI", "名");
            setDataRow(ref dtRtn, "GENDER", "性別");
            setDataRow(ref dtRtn, "RANDOM_ALPHA", "ランダムな英字");
            setDataRow(ref dtRtn, "RANDOM_NUM", "ランダムな数字");
            setDataRow(ref dtRtn, "RANDOM_ALPHANUM", "ランダムな英数字");

            return dtRtn;
        }

        /// <summary>
        /// Sub options are a script for names or a length from 1 to 30 for random strings. Any
        /// other ID (NONE, RENBAN, GENDER) gets an empty table, which setCmbSub reads as "no
        /// options".
        /// </summary>
        private DataTable getCmbSubTable(string cmb_id)
        {
            DataTable dtRtn = new DataTable();
            dtRtn.Columns.Add("ID", typeof(string));
            dtRtn.Columns.Add("NAME", typeof(string));

            switch (cmb_id)
            {
                case "SEI":
                case "MEI":
                    setDataRow(ref dtRtn, "KANJI", "漢字");
                    setDataRow(ref dtRtn, "HIRA", "ひらがな");
                    break;
                case "RANDOM_ALPHA":
                case "RANDOM_NUM":
                case "RANDOM_ALPHANUM":
                    for (int i = 1; i <= 30; i++)
                    {
                        // The ID is the length as text, for example "8", which getColData turns
                        // back into a number with int.Parse.
                        setDataRow(ref dtRtn, i.ToString(), i + "文字");
                    }
                    break;
            }

            return dtRtn;
        }

        /// <summary>
        /// Int overload for the row-count and percentage tables, whose ID column is typed int.
        /// </summary>
        private void setDataRow(ref DataTable dt,int id, string name)
        {
            DataRow dr1 = dt.NewRow();
            dr1["ID"] = id;
            dr1["NAME"] = name;
            dt.Rows.Add(dr1);
        }
        private void setDataRow(ref DataTable dt, string id, string name)
        {
            DataRow dr1 = dt.NewRow();
            dr1["ID"] = id;
            dr1["NAME"] = name;
            dt.Rows.Add(dr1);
        }

        /// <summary>
        /// All eight handlers do the same thing, each for its own pair of main and sub combo boxes.
        /// </summary>
        private void cmbCol1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol1, cmbCol1Sub);
        }

        private void cmbCol2_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol2, cmbCol2Sub);
        }

        private void cmbCol3_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol3, cmbCol3Sub);
        }

        private void cmbCol4_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol4, cmbCol4Sub);
        }

        private void cmbCol5_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol5, cmbCol5Sub);
        }

        private void cmbCol6_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol6, cmbCol6Sub);
        }

        private void cmbCol7_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol7, cmbCol7Sub);
        }

        private void cmbCol8_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCmbSub(cmbCol8, cmbCol8Sub);
        }

        /// <summary>
        /// An empty option table only hides the sub combo box and leaves its earlier DataSource
        /// bound, so its SelectedValue may still be non-null; getColData ignores the sub value for
        /// the kinds that hide it.
        /// </summary>
        private void setCmbSub(ComboBox cmbCol, ComboBox cmbColSub)
        {
            DataTable dt = getCmbSubTable(cmbCol.SelectedValue.ToString());
            if (dt.Rows.Count > 0)
            {
                cmbColSub.Visible = true;
                cmbColSub.DataSource = dt;
                cmbColSub.ValueMember = "ID";
                cmbColSub.DisplayMember = "NAME";
            }
            else
            {
                cmbColSub.Visible = false;
            }
        }

        /// <summary>
        /// Reads a Shift_JIS CSV in which each line holds a reading followed by one or more kanji
        /// spellings, and registers every pair through Sei.insert; a line a,b,c adds (a,b) and
        /// (a,c).
        /// </summary>
        private void buttonFromCSV_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.InitialDirectory = "";
            ofd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "開くファイルを選択してください";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                StreamReader sr = new StreamReader(ofd.FileName, Encoding.GetEncoding("Shift_JIS"));

                string stBuffer = "";
                bool existFlg=false;
                int dataCntErr=0;

                using (sr)
                {
                    while ((stBuffer = sr.ReadLine()) != null)
                    {
                        stBuffer = stBuffer.Replace("\r","").Replace("\n","");
                        string[] aryBuffer = stBuffer.Split(',');

                        // A line with no comma, including an empty line, splits into one field, so
                        // it is counted as a failure and skipped.
                        if (aryBuffer.Length < 2)
                        {
                            dataCntErr++;
                            continue;
                        }

                        for (int i = 1; i < aryBuffer.Length; i++)
                        {
                            string seiYomi = aryBuffer[0];
                            string seiKanji = aryBuffer[i];

                            Sei.insert(seiYomi, seiKanji);

                        }

                        // Only lines with at least two fields set this, so a file made up only of
                        // bad lines is reported as empty.
                        existFlg = true;
                    }
                }
                if (!existFlg)
                {
                    Utils.showErrorDialog(this,"空のファイルです");
                    return;
                }
                if (dataCntErr > 0)
                {
                    Utils.showErrorDialog(this, "CSVの読み込みに失敗した行があります。");
                }
            }
        }

        /// <summary>
        /// Checks run in order: the one-output demo flag, then the demo row limit, then the save
        /// dialog. The flag is set before the dialog opens, so cancelling the dialog still uses up
        /// the demo output.
        /// </summary>
        private void buttonOutputCSV_Click(object sender, EventArgs e)
        {
            if (demoOutputFlg)
            {
                Utils.showErrorDialog(this,"デモ版では1回の起動につき1回しかCSVを出力できません。\n\n再度出力したい場合は再起動して試してください。");
                return;
            }
            if (General.getVal1("DEMO_MODE") == "9")
            {
                // Returns without any message when more than 10 rows are selected in demo mode.
                if ((int)cmbCnt.SelectedValue > 10)
                {
                    return;
                }
                demoOutputFlg = true;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "新しいファイル.csv";
            sfd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.Title = "保存先のファイルを選択してください";
            sfd.RestoreDirectory = true;
            sfd.OverwritePrompt = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                progressBar1.Visible = true;
                
                try
                {
                    using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("shift_jis")))
                    {


                        // Passes the male percentage (0 to 100) to mei before any row is drawn.
                        mei.setManPer((int)cmbManPer.SelectedValue);

                        for (int i = 0; i < (int)cmbCnt.SelectedValue; i++)
                        {
                            // 変数の初期化
                            UserData user = new UserData();
                            // A fresh UserData for each row keeps names and gender from one row
                            // out of the next; renban counts from 1, so i = 0 gives "1".
                            user.renban = (i + 1).ToString();

                            string csvLine = "{0},{1},{2},{3},{4},{5},{6},{7}";
                            // Arguments are evaluated left to right, which decides which column
                            // makes the row's draw. With the defaults, column 2 draws the surname
                            // that column 4 reuses, and column 3 draws the given name and gender
                            // that columns 5 and 6 reuse.
                            csvLine = String.Format(csvLine
                                    , getColData(cmbCol1, cmbCol1Sub,ref user)
                                    , getColData(cmbCol2, cmbCol2Sub, ref user)
                                    , getColData(cmbCol3, cmbCol3Sub, ref user)
                                    , getColData(cmbCol4, cmbCol4Sub, ref user)
                                    , getColData(cmbCol5, cmbCol5Sub, ref user)
                                    , getColData(cmbCol6, cmbCol6Sub, ref user)
                                    , getColData(cmbCol7, cmbCol7Sub, ref user)
                                    , getColData(cmbCol8, cmbCol8Sub, ref user)
                                    );

                            // After each line the bar shows the percentage done, rounded down: row
                            // 37 of 500 gives floor(7.4) = 7.
                            sw.WriteLine(csvLine);

                            //進行度を累計件数から算出
                            progressBar1.Value = (int)Math.Floor((double)(i+1) / (int)cmbCnt.SelectedValue * 100);

                        }

                        sw.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including failing to open the file, ends the loop and shows its
                    // message; the code after the try still runs.
                    Utils.showErrorDialog(this,"CSVファイルの書き込みに失敗しました。\r\n"+ex.Message);

                }
                
            }

            // Runs whether the dialog was confirmed or cancelled, so the timer starts after a
            // cancel as well; the bar then stays hidden because it was never shown.
            progressBar1.Value = 100;
            timerCloseProgressBar1.Start();
        }

        /// <summary>
        /// Returns one column's text for the current row and fills user the first time a value is
        /// needed. SEI draws a surname row, while MEI and GENDER draw a given-name row that
        /// supplies both name and gender, so every column in a row matches. An ID with no case,
        /// such as NONE, gives an empty string.
        /// </summary>
        private string getColData(ComboBox cmbCol, ComboBox cmbColSub , ref UserData user)
        {
            string csvBuffer = "";
            switch (cmbCol.SelectedValue.ToString())
            {
                case "SEI":
                    // Draws only while no surname is stored yet, so a second SEI column in the
                    // same row repeats the first draw in kanji or hiragana.
                    if (user.sei_kanji.Length == 0)
                    {
                        DataRow dr = sei.getRandomDataRow();
                        user.sei_kanji = dr["sei_kanji"].ToString();
                        user.sei_hira = dr["sei_yomi"].ToString();
                    }
                    // With no sub value selected the column comes out empty even though a surname
                    // was drawn.
                    if (cmbColSub.SelectedValue != null)
                    {
                        switch (cmbColSub.SelectedValue.ToString())
                        {
                            case "KANJI":
                                csvBuffer = user.sei_kanji;
                                break;
                            case "HIRA":
                                csvBuffer = user.sei_hira;
                                break;
                        }
                    }
                    break;
                case "MEI":
                    if (user.mei_kanji.Length == 0)
                    {
                        DataRow dr = mei.getRandomDataRow();
                        user.mei_kanji = dr["mei_kanji"].ToString();
                        user.mei_hira = dr["mei_yomi"].ToString();
                        user.gender = dr["mei_gender"].ToString();
                    }
                    if (cmbColSub.SelectedValue != null)
                    {
                        switch (cmbColSub.SelectedValue.ToString())
                        {
                            case "KANJI":
                                csvBuffer = user.mei_kanji;
                                break;
                            case "HIRA":
                                csvBuffer = user.mei_hira;
                                break;
                        }
                    }
                    break;
                case "RANDOM_ALPHA":
                    // These cases cast the sub value to string and parse it, so the sub combo box
                    // has to hold the 1 to 30 length table; "8" gives an 8-character string.
                    csvBuffer = Utils.getRandomStringAlpha(int.Parse((string)cmbColSub.SelectedValue));
                    break;
                case "RANDOM_NUM":
                    csvBuffer = Utils.getRandomStringNum(int.Parse((string)cmbColSub.SelectedValue));
                    break;
                case "RANDOM_ALPHANUM":
                    csvBuffer = Utils.getRandomStringAlphaNum(int.Parse((string)cmbColSub.SelectedValue));
                    break;
                case "GENDER":
                    // If a MEI column earlier in the row already set gender, that value is reused.
                    // Otherwise this draw also fills the given name for any later MEI column.
                    if (user.gender.Length == 0)
                    {
                        DataRow dr = mei.getRandomDataRow();
                        user.mei_kanji = dr["mei_kanji"].ToString();
                        user.mei_hira = dr["mei_yomi"].ToString();
                        user.gender=dr["mei_gender"].ToString();
                    }

                    csvBuffer = user.gender;

                    break;
                case "RENBAN":
                    csvBuffer = user.renban;
                    break;

            }

            return csvBuffer;
        }

        /// <summary>
        /// Stopping the timer on its first tick makes the hide run once per output.
        /// </summary>
        private void timerCloseProgressBar1_Tick(object sender, EventArgs e)
        {
            progressBar1.Visible = false;
            timerCloseProgressBar1.Stop();
        }

        /// <summary>
        /// Shows the version dialog, passing the tool's display name.
        /// </summary>
        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.ShowVersionForm(this, "日本人姓名CSVメーカー");
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the license page address with the system's default handler.
            System.Diagnostics.Process.Start("http://tools.example/namedatacsvmaker/license.php");

        }
    }
}
