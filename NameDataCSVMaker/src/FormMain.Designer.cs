namespace NameDataCSVMaker
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonFromCSV = new System.Windows.Forms.Button();
            this.cmbCol1 = new System.Windows.Forms.ComboBox();
            this.cmbCol2 = new System.Windows.Forms.ComboBox();
            this.cmbCol3 = new System.Windows.Forms.ComboBox();
            this.cmbCol4 = new System.Windows.Forms.ComboBox();
            this.buttonOutputCSV = new System.Windows.Forms.Button();
            this.cmbCol1Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol4Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol3Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol2Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol5 = new System.Windows.Forms.ComboBox();
            this.cmbCol5Sub = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCol6Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbCnt = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbCol8Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol8 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbCol7Sub = new System.Windows.Forms.ComboBox();
            this.cmbCol7 = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timerCloseProgressBar1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbManPer = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonFromCSV
            // 
            this.buttonFromCSV.Location = new System.Drawing.Point(463, 52);
            this.buttonFromCSV.Name = "buttonFromCSV";
            this.buttonFromCSV.Size = new System.Drawing.Size(113, 24);
            this.buttonFromCSV.TabIndex = 0;
            this.buttonFromCSV.Text = "CSVから読み込み";
            this.buttonFromCSV.UseVisualStyleBackColor = true;
            this.buttonFromCSV.Click += new System.EventHandler(this.buttonFromCSV_Click);
            // 
            // cmbCol1
            // 
            this.cmbCol1.FormattingEnabled = true;
            this.cmbCol1.Location = new System.Drawing.Point(127, 140);
            this.cmbCol1.Name = "cmbCol1";
            this.cmbCol1.Size = new System.Drawing.Size(121, 20);
            this.cmbCol1.TabIndex = 11;
            this.cmbCol1.SelectedIndexChanged += new System.EventHandler(this.cmbCol1_SelectedIndexChanged);
            // 
            // cmbCol2
            // 
            this.cmbCol2.FormattingEnabled = true;
            this.cmbCol2.Location = new System.Drawing.Point(127, 171);
            this.cmbCol2.Name = "cmbCol2";
            this.cmbCol2.Size = new System.Drawing.Size(121, 20);
            this.cmbCol2.TabIndex = 13;
            this.cmbCol2.SelectedIndexChanged += new System.EventHandler(this.cmbCol2_SelectedIndexChanged);
            // 
            // cmbCol3
            // 
            this.cmbCol3.FormattingEnabled = true;
            this.cmbCol3.Location = new System.Drawing.Point(127, 205);
            this.cmbCol3.Name = "cmbCol3";
            this.cmbCol3.Size = new System.Drawing.Size(121, 20);
            this.cmbCol3.TabIndex = 15;
            this.cmbCol3.SelectedIndexChanged += new System.EventHandler(this.cmbCol3_SelectedIndexChanged);
            // 
            // cmbCol4
            // 
            this.cmbCol4.FormattingEnabled = true;
            this.cmbCol4.Location = new System.Drawing.Point(127, 239);
            this.cmbCol4.Name = "cmbCol4";
            this.cmbCol4.Size = new System.Drawing.Size(121, 20);
            this.cmbCol4.TabIndex = 17;
            this.cmbCol4.SelectedIndexChanged += new System.EventHandler(this.cmbCol4_SelectedIndexChanged);
            // 
            // buttonOutputCSV
            // 
            this.buttonOutputCSV.Location = new System.Drawing.Point(463, 357);
            this.buttonOutputCSV.Name = "buttonOutputCSV";
            this.buttonOutputCSV.Size = new System.Drawing.Size(75, 23);
            this.buttonOutputCSV.TabIndex = 40;
            this.buttonOutputCSV.Text = "CSV生成";
            this.buttonOutputCSV.UseVisualStyleBackColor = true;
            this.buttonOutputCSV.Click += new System.EventHandler(this.buttonOutputCSV_Click);
            // 
            // cmbCol1Sub
            // 
            this.cmbCol1Sub.FormattingEnabled = true;
            this.cmbCol1Sub.Location = new System.Drawing.Point(282, 140);
            this.cmbCol1Sub.Name = "cmbCol1Sub";
            this.cmbCol1Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol1Sub.TabIndex = 12;
            // 
            // cmbCol4Sub
            // 
            this.cmbCol4Sub.FormattingEnabled = true;
            this.cmbCol4Sub.Location = new System.Drawing.Point(282, 239);
            this.cmbCol4Sub.Name = "cmbCol4Sub";
            this.cmbCol4Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol4Sub.TabIndex = 18;
            // 
            // cmbCol3Sub
            // 
            this.cmbCol3Sub.FormattingEnabled = true;
            this.cmbCol3Sub.Location = new System.Drawing.Point(282, 205);
            this.cmbCol3Sub.Name = "cmbCol3Sub";
            this.cmbCol3Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol3Sub.TabIndex = 16;
            // 
            // cmbCol2Sub
            // 
            this.cmbCol2Sub.FormattingEnabled = true;
            this.cmbCol2Sub.Location = new System.Drawing.Point(282, 171);
            this.cmbCol2Sub.Name = "cmbCol2Sub";
            this.cmbCol2Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol2Sub.TabIndex = 14;
            // 
            // cmbCol5
            // 
            this.cmbCol5.FormattingEnabled = true;
            this.cmbCol5.Location = new System.Drawing.Point(127, 269);
            this.cmbCol5.Name = "cmbCol5";
            this.cmbCol5.Size = new System.Drawing.Size(121, 20);
            this.cmbCol5.TabIndex = 19;
            this.cmbCol5.SelectedIndexChanged += new System.EventHandler(this.cmbCol5_SelectedIndexChanged);
            // 
            // cmbCol5Sub
            // 
            this.cmbCol5Sub.FormattingEnabled = true;
            this.cmbCol5Sub.Location = new System.Drawing.Point(282, 269);
            this.cmbCol5Sub.Name = "cmbCol5Sub";
            this.cmbCol5Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol5Sub.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "1列目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "2列目";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 213);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "3列目";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(59, 247);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "4列目";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(59, 277);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "5列目";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(59, 308);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "6列目";
            // 
            // cmbCol6Sub
            // 
            this.cmbCol6Sub.FormattingEnabled = true;
            this.cmbCol6Sub.Location = new System.Drawing.Point(282, 300);
            this.cmbCol6Sub.Name = "cmbCol6Sub";
            this.cmbCol6Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol6Sub.TabIndex = 22;
            // 
            // cmbCol6
            // 
            this.cmbCol6.FormattingEnabled = true;
            this.cmbCol6.Location = new System.Drawing.Point(127, 300);
            this.cmbCol6.Name = "cmbCol6";
            this.cmbCol6.Size = new System.Drawing.Size(121, 20);
            this.cmbCol6.TabIndex = 21;
            this.cmbCol6.SelectedIndexChanged += new System.EventHandler(this.cmbCol6_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(206, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "作成したいCSVの情報を入力してください。";
            // 
            // cmbCnt
            // 
            this.cmbCnt.FormattingEnabled = true;
            this.cmbCnt.Location = new System.Drawing.Point(127, 72);
            this.cmbCnt.Name = "cmbCnt";
            this.cmbCnt.Size = new System.Drawing.Size(121, 20);
            this.cmbCnt.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(59, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 23;
            this.label8.Text = "作成件数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(59, 368);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 29;
            this.label9.Text = "8列目";
            // 
            // cmbCol8Sub
            // 
            this.cmbCol8Sub.FormattingEnabled = true;
            this.cmbCol8Sub.Location = new System.Drawing.Point(282, 360);
            this.cmbCol8Sub.Name = "cmbCol8Sub";
            this.cmbCol8Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol8Sub.TabIndex = 26;
            // 
            // cmbCol8
            // 
            this.cmbCol8.FormattingEnabled = true;
            this.cmbCol8.Location = new System.Drawing.Point(127, 360);
            this.cmbCol8.Name = "cmbCol8";
            this.cmbCol8.Size = new System.Drawing.Size(121, 20);
            this.cmbCol8.TabIndex = 25;
            this.cmbCol8.SelectedIndexChanged += new System.EventHandler(this.cmbCol8_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(59, 337);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 26;
            this.label10.Text = "7列目";
            // 
            // cmbCol7Sub
            // 
            this.cmbCol7Sub.FormattingEnabled = true;
            this.cmbCol7Sub.Location = new System.Drawing.Point(282, 329);
            this.cmbCol7Sub.Name = "cmbCol7Sub";
            this.cmbCol7Sub.Size = new System.Drawing.Size(121, 20);
            this.cmbCol7Sub.TabIndex = 24;
            // 
            // cmbCol7
            // 
            this.cmbCol7.FormattingEnabled = true;
            this.cmbCol7.Location = new System.Drawing.Point(127, 329);
            this.cmbCol7.Name = "cmbCol7";
            this.cmbCol7.Size = new System.Drawing.Size(121, 20);
            this.cmbCol7.TabIndex = 23;
            this.cmbCol7.SelectedIndexChanged += new System.EventHandler(this.cmbCol7_SelectedIndexChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(438, 390);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(138, 20);
            this.progressBar1.TabIndex = 30;
            // 
            // timerCloseProgressBar1
            // 
            this.timerCloseProgressBar1.Interval = 2000;
            this.timerCloseProgressBar1.Tick += new System.EventHandler(this.timerCloseProgressBar1_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(600, 26);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報ToolStripMenuItem,
            this.licenseToolStripMenuItem});
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.versionToolStripMenuItem.Text = "バージョン情報";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.licenseToolStripMenuItem.Text = "ライセンスの登録について";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // cmbManPer
            // 
            this.cmbManPer.FormattingEnabled = true;
            this.cmbManPer.Location = new System.Drawing.Point(127, 105);
            this.cmbManPer.Name = "cmbManPer";
            this.cmbManPer.Size = new System.Drawing.Size(121, 20);
            this.cmbManPer.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(59, 108);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 33;
            this.label11.Text = "男性比率";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 422);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbManPer);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbCol8Sub);
            this.Controls.Add(this.cmbCol8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbCol7Sub);
            this.Controls.Add(this.cmbCol7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbCnt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbCol6Sub);
            this.Controls.Add(this.cmbCol6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCol5Sub);
            this.Controls.Add(this.cmbCol5);
            this.Controls.Add(this.cmbCol2Sub);
            this.Controls.Add(this.cmbCol3Sub);
            this.Controls.Add(this.cmbCol4Sub);
            this.Controls.Add(this.cmbCol1Sub);
            this.Controls.Add(this.buttonOutputCSV);
            this.Controls.Add(this.cmbCol4);
            this.Controls.Add(this.cmbCol3);
            this.Controls.Add(this.cmbCol2);
            this.Controls.Add(this.cmbCol1);
            this.Controls.Add(this.buttonFromCSV);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.ShowIcon = false;
            this.Text = "日本人姓名CSVメーカー";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonFromCSV;
        private System.Windows.Forms.ComboBox cmbCol1;
        private System.Windows.Forms.ComboBox cmbCol2;
        private System.Windows.Forms.ComboBox cmbCol3;
        private System.Windows.Forms.ComboBox cmbCol4;
        private System.Windows.Forms.Button buttonOutputCSV;
        private System.Windows.Forms.ComboBox cmbCol1Sub;
        private System.Windows.Forms.ComboBox cmbCol4Sub;
        private System.Windows.Forms.ComboBox cmbCol3Sub;
        private System.Windows.Forms.ComboBox cmbCol2Sub;
        private System.Windows.Forms.ComboBox cmbCol5;
        private System.Windows.Forms.ComboBox cmbCol5Sub;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbCol6Sub;
        private System.Windows.Forms.ComboBox cmbCol6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbCnt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbCol8Sub;
        private System.Windows.Forms.ComboBox cmbCol8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbCol7Sub;
        private System.Windows.Forms.ComboBox cmbCol7;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timerCloseProgressBar1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbManPer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
    }
}
