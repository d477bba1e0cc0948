namespace VN_D5_JapaneseInput
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class DecorderInputForm
    {
        private IContainer components;
        internal Button btnCancel;
        internal Button btnOK;
        internal Label Label2;
        internal Label Label3;
        internal Label Label4;
        internal Label label1;
        private TextBox txtIPAddress;
        private TextBox txtPassword;
        private TextBox txtPortNo;
        private TextBox txtUserName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.btnCancel.Location = new System.Drawing.Point(345, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 46);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOK.Location = new System.Drawing.Point(345, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 46);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(117, 119);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 19);
            this.txtPassword.TabIndex = 8;

            this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserName.Location = new System.Drawing.Point(117, 87);
            this.txtUserName.MaxLength = 32;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(200, 19);
            this.txtUserName.TabIndex = 6;

            this.txtPortNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPortNo.Location = new System.Drawing.Point(117, 55);
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(200, 19);
            this.txtPortNo.TabIndex = 4;

            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(34, 122);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(52, 12);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "パスワード";

            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(34, 90);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(57, 12);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "ユーザー名";

            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(34, 58);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(33, 12);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "ポート";

            this.txtIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIPAddress.Location = new System.Drawing.Point(117, 20);
            this.txtIPAddress.MaxLength = 15;
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(200, 19);
            this.txtIPAddress.TabIndex = 2;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "IPアドレス";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 163);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.txtPortNo);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DecorderInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "デコーダー入力";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
