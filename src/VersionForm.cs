/*
 * About dialog that fills its labels at load time with the product name, the program number with
 * the executing assembly's version, and CommonClass.CorpName, and shows the running executable's
 * associated icon; OK only closes it.
 */
namespace VN_D5_JapaneseInput
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public class VersionForm : Form
    {
        private IContainer components;
        private Button btnOK;
        private Label lblProduct;
        private Label lblVer;
        private PictureBox pictureBox1;
        private Label lblCorp;

        public VersionForm()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.lblProduct.Text = "VN-D5 日本語入力ツール";
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Version.ToString is appended right after "Version" with no space between.
            this.lblVer.Text = "SPL3385 Version" + version;
            this.lblCorp.Text = CommonClass.CorpName;
            // ToBitmap makes a separate bitmap, so both the process object and the extracted icon
            // can be disposed once the image is set.
            using (Process process = Process.GetCurrentProcess())
            using (Icon icon = Icon.ExtractAssociatedIcon(process.MainModule.FileName))
            {
                this.pictureBox1.Image = icon.ToBitmap();
            }
        }

        private void InitializeComponent()
        {
            btnOK = new System.Windows.Forms.Button();
            lblProduct = new System.Windows.Forms.Label();
            lblVer = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblCorp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // btnOK
            btnOK.Location = new System.Drawing.Point(354, 10);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(71, 35);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // lblProduct
            lblProduct.AutoSize = true;
            lblProduct.Location = new System.Drawing.Point(68, 21);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new System.Drawing.Size(41, 12);
            lblProduct.TabIndex = 1;
            lblProduct.Text = "製品名";
            // lblVer
            lblVer.AutoSize = true;
            lblVer.Location = new System.Drawing.Point(68, 56);
            lblVer.Name = "lblVer";
            lblVer.Size = new System.Drawing.Size(131, 12);
            lblVer.TabIndex = 2;
            lblVer.Text = "プログラム番号＆バージョン";
            // pictureBox1
            pictureBox1.Location = new System.Drawing.Point(15, 28);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            // lblCorp
            lblCorp.AutoSize = true;
            lblCorp.Location = new System.Drawing.Point(68, 91);
            lblCorp.Name = "lblCorp";
            lblCorp.Size = new System.Drawing.Size(41, 12);
            lblCorp.TabIndex = 4;
            lblCorp.Text = "会社名";
            // VersionForm
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(437, 120);
            Controls.Add(lblCorp);
            Controls.Add(pictureBox1);
            Controls.Add(lblVer);
            Controls.Add(lblProduct);
            Controls.Add(btnOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VersionForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "VN-D5 日本語入力ツール";
            Load += new System.EventHandler(Form_Load);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
