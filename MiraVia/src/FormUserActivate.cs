/*
 * Collects a mail address and activation code and activates the application through
 * ActivateManager, or starts it in demo mode after a remote status check and a run-count check.
 * Both success paths store a DEMO_MODE value with General.regist and then call
 * Application.Restart, while cancelling or repeated failure closes the form instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraVia.Properties;

namespace MiraVia
{
    public class FormUserActivate : Form
    {
        /// <summary>
        /// Failed activation attempts for this form instance; it is never reset, because a success
        /// restarts the application.
        /// </summary>
        private int err_count = 0;
        private IContainer components;
        private TextBox textMailaddr;
        private TextBox textActivateCode;
        private Label label1;
        private Label label2;
        private Button buttonRegist;
        private Label label3;
        private Button buttonCancel;
        private Button buttonDemo;

        public FormUserActivate()
        {
            this.InitializeComponent();

            // Demo availability follows Define.ALLOW_DEMO_MODE; setDemoMode later changes only
            // visibility, not Enabled.
            if (Define.ALLOW_DEMO_MODE)
            {
                this.buttonDemo.Visible = true;
                this.buttonDemo.Enabled = true;
            }
            else
            {
                this.buttonDemo.Visible = false;
                this.buttonDemo.Enabled = false;
            }
        }

        public void setDemoMode(bool mode)
        {
            this.buttonDemo.Visible = mode;
        }

        private void buttonRegist_Click(object sender, EventArgs e)
        {
            // Empty fields stop before the remote call; whitespace-only text passes this check.
            if (this.textMailaddr.Text.Length == 0) {
                Utils.showErrorDialog(this, "メールアドレスを入力してください");
                return;
            }
            if (this.textActivateCode.Text.Length == 0) {
                Utils.showErrorDialog(this, "アクティベートコートを入力してください");
                return;
            }
            string err;
            bool found = ActivateManager.activateUser(Define.APP_ID, this.textMailaddr.Text, this.textActivateCode.Text, out err);
            if (found) {
                Utils.showInfoDialog(this, "アクティベーションに成功しました。");
                General.regist("DEMO_MODE", "0");
                Application.Restart();
                return;
            } else {
                err_count++;
                Utils.showErrorDialog(this, err);
                // The check runs after incrementing and uses a strict greater-than, so the form
                // closes on the fourth consecutive failure.
                if (err_count > 3) {
                    Utils.showErrorDialog(this, "3回続けてアクティベートに失敗したため終了します。");
                    this.Close();
                    Dispose();
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Utils.showErrorDialog(this, "アクティベーションを行わないとこのソフトをご利用することはできません。");
            this.Close();
            Dispose();
        }

        private void buttonDemo_Click(object sender, EventArgs e)
        {
            if (!Define.ALLOW_DEMO_MODE) {
                return;
            }
            if (this.textMailaddr.Text.Length == 0) {
                Utils.showErrorDialog(this, "デモ版として使用する場合はメールアドレスのみご入力してください。");
                return;
            } else {
                string err = "";
                // With no stored run count yet, the remote demo check runs once and, only on
                // success, the count is seeded from Define.DEMO_ALLOW_COUNT; later starts skip the
                // check.
                string val = General.getVal1("DEMO_ALLOW_RUN_COUNT");
                if (val == null) {
                    bool b = ActivateManager.checkStatusDemo(Define.APP_ID, this.textMailaddr.Text, out err);
                    if (!b) {
                        Utils.showErrorDialog(this, Utils.nvl(err, ""));
                        return;
                    }
                    General.regist("DEMO_ALLOW_RUN_COUNT", Define.DEMO_ALLOW_COUNT.ToString());
                }

                // Re-read so a freshly seeded value is tested too; only the exact string "0"
                // blocks the demo, and nothing here decrements it.
                val = General.getVal1("DEMO_ALLOW_RUN_COUNT");
                if (val == "0") {
                    Utils.showErrorDialog(this, "試用回数の上限に達しました。\n\n使用する場合は登録をお願いします。");
                    return;
                }
                General.regist("DEMO_MODE", "9");
                Application.Restart();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserActivate));
            this.textMailaddr = new System.Windows.Forms.TextBox();
            this.textActivateCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDemo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textMailaddr
            // 
            this.textMailaddr.Location = new System.Drawing.Point(170, 64);
            this.textMailaddr.Name = "textMailaddr";
            this.textMailaddr.Size = new System.Drawing.Size(195, 19);
            this.textMailaddr.TabIndex = 0;
            // 
            // textActivateCode
            // 
            this.textActivateCode.Location = new System.Drawing.Point(170, 93);
            this.textActivateCode.Name = "textActivateCode";
            this.textActivateCode.Size = new System.Drawing.Size(195, 19);
            this.textActivateCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "登録メールアドレス";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "アクティベーションコード";
            // 
            // buttonRegist
            // 
            this.buttonRegist.Location = new System.Drawing.Point(100, 135);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(75, 23);
            this.buttonRegist.TabIndex = 5;
            this.buttonRegist.Text = "登録";
            this.buttonRegist.UseVisualStyleBackColor = true;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(305, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "登録時にお送りしたメールに沿って以下の内容をご登録ください。";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(254, 135);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(89, 22);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDemo
            // 
            this.buttonDemo.Location = new System.Drawing.Point(154, 168);
            this.buttonDemo.Name = "buttonDemo";
            this.buttonDemo.Size = new System.Drawing.Size(110, 23);
            this.buttonDemo.TabIndex = 8;
            this.buttonDemo.Text = "デモ版として起動";
            this.buttonDemo.UseVisualStyleBackColor = true;
            this.buttonDemo.Click += new System.EventHandler(this.buttonDemo_Click);
            // 
            // FormUserActivate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 203);
            this.Controls.Add(this.buttonDemo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonRegist);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textActivateCode);
            this.Controls.Add(this.textMailaddr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserActivate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "アクティベーション";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
