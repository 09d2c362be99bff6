/*
 * A fixed-size modal dialog whose message label and buttons callers fill in before showing it. The
 * Yes button carries DialogResult.OK and the No button DialogResult.No, so either click ends
 * ShowDialog with that result, and closing brings the owner window forward.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraVia
{
    public class FormMessageBox : Form
    {
        private IContainer components;
        public Label labelMessage;
        public Button buttonOK;
        public Button buttonNo;
        public Panel panelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.panelButton = new System.Windows.Forms.Panel();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(28, 54);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(35, 12);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "label1";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(9, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(69, 28);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Yes";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonNo.Location = new System.Drawing.Point(102, 14);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 28);
            this.buttonNo.TabIndex = 2;
            this.buttonNo.Text = "No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonOK);
            this.panelButton.Controls.Add(this.buttonNo);
            this.panelButton.Location = new System.Drawing.Point(21, 90);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(190, 57);
            this.panelButton.TabIndex = 3;
            // 
            // FormMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 159);
            this.Controls.Add(this.panelButton);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMessageBox_FormClosing);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FormMessageBox()
        {
            InitializeComponent();
            // Clears the designer placeholder so a dialog with no message set shows nothing.
            labelMessage.Text = "";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
            Dispose();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            this.Close();
            Dispose();
        }

        private void FormMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Returns focus to the owning window as the dialog closes; with no owner nothing is
            // activated.
            if (Owner != null) Owner.Activate();
        }
    }
}
