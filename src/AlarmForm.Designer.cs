namespace VN_D5_JapaneseInput
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class AlarmForm
    {
        private IContainer components;
        internal Button btnCancel;
        internal Button btnOK;
        internal Label lblMotion;
        private TextBox txtMotion;
        internal Label lblAlarm1;
        private TextBox txtAlarm1;
        internal Label lblAlarm2;
        private TextBox txtAlarm2;
        internal Label lblAlarm3;
        private TextBox txtAlarm3;
        internal Label lblAlarm4;
        private TextBox txtAlarm4;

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
            this.lblMotion = new System.Windows.Forms.Label();
            this.txtMotion = new System.Windows.Forms.TextBox();
            this.lblAlarm1 = new System.Windows.Forms.Label();
            this.txtAlarm1 = new System.Windows.Forms.TextBox();
            this.lblAlarm2 = new System.Windows.Forms.Label();
            this.txtAlarm2 = new System.Windows.Forms.TextBox();
            this.lblAlarm3 = new System.Windows.Forms.Label();
            this.txtAlarm3 = new System.Windows.Forms.TextBox();
            this.lblAlarm4 = new System.Windows.Forms.Label();
            this.txtAlarm4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.btnCancel.Location = new System.Drawing.Point(350, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 46);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOK.Location = new System.Drawing.Point(350, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 46);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.lblMotion.AutoSize = true;
            this.lblMotion.Location = new System.Drawing.Point(20, 23);
            this.lblMotion.Name = "lblMotion";
            this.lblMotion.Size = new System.Drawing.Size(77, 12);
            this.lblMotion.TabIndex = 0;
            this.lblMotion.Text = "動き検知";

            this.txtMotion.Location = new System.Drawing.Point(110, 20);
            this.txtMotion.Name = "txtMotion";
            this.txtMotion.Size = new System.Drawing.Size(220, 19);
            this.txtMotion.TabIndex = 1;

            this.lblAlarm1.AutoSize = true;
            this.lblAlarm1.Location = new System.Drawing.Point(20, 55);
            this.lblAlarm1.Name = "lblAlarm1";
            this.lblAlarm1.Size = new System.Drawing.Size(77, 12);
            this.lblAlarm1.TabIndex = 2;
            this.lblAlarm1.Text = "アラーム端子1";

            this.txtAlarm1.Location = new System.Drawing.Point(110, 52);
            this.txtAlarm1.Name = "txtAlarm1";
            this.txtAlarm1.Size = new System.Drawing.Size(220, 19);
            this.txtAlarm1.TabIndex = 3;

            this.lblAlarm2.AutoSize = true;
            this.lblAlarm2.Location = new System.Drawing.Point(20, 87);
            this.lblAlarm2.Name = "lblAlarm2";
            this.lblAlarm2.Size = new System.Drawing.Size(77, 12);
            this.lblAlarm2.TabIndex = 4;
            this.lblAlarm2.Text = "アラーム端子2";

            this.txtAlarm2.Location = new System.Drawing.Point(110, 84);
            this.txtAlarm2.Name = "txtAlarm2";
            this.txtAlarm2.Size = new System.Drawing.Size(220, 19);
            this.txtAlarm2.TabIndex = 5;

            this.lblAlarm3.AutoSize = true;
            this.lblAlarm3.Location = new System.Drawing.Point(20, 119);
            this.lblAlarm3.Name = "lblAlarm3";
            this.lblAlarm3.Size = new System.Drawing.Size(77, 12);
            this.lblAlarm3.TabIndex = 6;
            this.lblAlarm3.Text = "アラーム端子3";

            this.txtAlarm3.Location = new System.Drawing.Point(110, 116);
            this.txtAlarm3.Name = "txtAlarm3";
            this.txtAlarm3.Size = new System.Drawing.Size(220, 19);
            this.txtAlarm3.TabIndex = 7;

            this.lblAlarm4.AutoSize = true;
            this.lblAlarm4.Location = new System.Drawing.Point(20, 151);
            this.lblAlarm4.Name = "lblAlarm4";
            this.lblAlarm4.Size = new System.Drawing.Size(77, 12);
            this.lblAlarm4.TabIndex = 8;
            this.lblAlarm4.Text = "アラーム端子4";

            this.txtAlarm4.Location = new System.Drawing.Point(110, 148);
            this.txtAlarm4.Name = "txtAlarm4";
            this.txtAlarm4.Size = new System.Drawing.Size(220, 19);
            this.txtAlarm4.TabIndex = 9;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(446, 180);
            this.Controls.Add(this.lblMotion);
            this.Controls.Add(this.txtMotion);
            this.Controls.Add(this.lblAlarm1);
            this.Controls.Add(this.txtAlarm1);
            this.Controls.Add(this.lblAlarm2);
            this.Controls.Add(this.txtAlarm2);
            this.Controls.Add(this.lblAlarm3);
            this.Controls.Add(this.txtAlarm3);
            this.Controls.Add(this.lblAlarm4);
            this.Controls.Add(this.txtAlarm4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通知文字列変更";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
