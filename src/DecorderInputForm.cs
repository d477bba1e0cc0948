/*
 * Dialog for editing a decoder's IP address, port, user name and password held in a DecorderInf
 * passed in through Decorder before the form is shown. Form_Load fills the boxes from that object;
 * OK checks IP, then port, then password, and on the first failure shows a message and focuses
 * that box while the form stays open. Only when every check passes are the values written into the
 * same DecorderInf and the dialog closed with OK; Cancel closes without touching it.
 */
namespace VN_D5_JapaneseInput
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    public partial class DecorderInputForm : Form
    {
        /// <summary>
        /// Set through Decorder before Show or ShowDialog; Form_Load and btnOK_Click dereference it
        /// with no null check.
        /// </summary>
        private DecorderInf decorder;

        public DecorderInputForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Accepts only text whose Shift_JIS byte count equals its character count, so every
        /// character is single-byte: "abc" gives 3 bytes for 3 characters and passes, while a
        /// full-width letter takes two bytes and fails. Null or empty returns false, so the caller
        /// skips the call for an empty password.
        /// </summary>
        private bool ChkPassword(string strPassword)
        {
            bool bRes = false;
            if (!string.IsNullOrEmpty(strPassword))
            {
                Encoding encoding = Encoding.GetEncoding("Shift_JIS");
                int byteCount = encoding.GetByteCount(strPassword);
                if (strPassword.Length == byteCount)
                {
                    bRes = true;
                }
            }
            return bRes;
        }

        private string ChkIPAddress(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return string.Empty;
            }
            string[] strArray = address.Split('.');
            if (strArray.Length != 4)
            {
                return string.Empty;
            }
            string strAddress = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                if (i > 0)
                {
                    strAddress = strAddress + ".";
                }
                int result = 0;
                if (!int.TryParse(strArray[i], out result))
                {
                    return string.Empty;
                }
                if ((result < CommonClass.MinIP) || (result > CommonClass.MaxIP))
                {
                    return string.Empty;
                }
                if ((i == 0) && (result > CommonClass.MaxIPFst))
                {
                    return string.Empty;
                }
                strAddress = strAddress + result;
            }
            return strAddress;
        }

        /// <summary>
        /// Returns -1 for empty, non-numeric or out-of-range text, which btnOK_Click tests with
        /// portNo &lt; 0; otherwise the parsed port.
        /// </summary>
        private int CheckPort(string strPort)
        {
            int portNo = -1;
            if (string.IsNullOrEmpty(strPort))
            {
                return portNo;
            }
            else
            {
                int result = 0;
                if (int.TryParse(strPort, out result))
                {
                    if ((CommonClass.MinPortNo <= result) && (CommonClass.MaxPortNo >= result))
                    {
                        portNo = result;
                    }
                }
                return portNo;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIPAddress.Text))
            {
                MessageBox.Show("IPアドレスを入力してください。", "IPアドレス未入力", MessageBoxButtons.OK);
                this.txtIPAddress.Focus();
            }
            else
            {
                string strIPAddress = this.ChkIPAddress(this.txtIPAddress.Text);
                if (string.IsNullOrEmpty(strIPAddress))
                {
                    MessageBox.Show("IPアドレスは0.0.0.0～223.255.255.255を入力してください。", "IPアドレス形式エラー", MessageBoxButtons.OK);
                    this.txtIPAddress.SelectAll();
                    this.txtIPAddress.Focus();
                }
                else
                {
                    // The box takes the normalized address before the port and password checks, so
                    // it keeps that form even if a later check fails.
                    this.txtIPAddress.Text = strIPAddress;
                    if (string.IsNullOrEmpty(this.txtPortNo.Text))
                    {
                        MessageBox.Show("ポート番号を入力してください。", "ポート番号未入力", MessageBoxButtons.OK);
                        this.txtPortNo.Focus();
                    }
                    else
                    {
                        int portNo = this.CheckPort(this.txtPortNo.Text);
                        if (portNo < 0)
                        {
                            MessageBox.Show("ポート番号は1～65535を入力してください。", "ポート番号範囲外", MessageBoxButtons.OK);
                            this.txtPortNo.SelectAll();
                            this.txtPortNo.Focus();
                        }
                        else if (!string.IsNullOrEmpty(this.txtPassword.Text) && !this.ChkPassword(this.txtPassword.Text))
                        {
                            MessageBox.Show("パスワードは半角文字を入力してください。", "パスワード入力エラー", MessageBoxButtons.OK);
                            this.txtPassword.SelectAll();
                            this.txtPassword.Focus();
                        }
                        else
                        {
                            // Every check has passed; an empty password is allowed, and the user
                            // name is taken unchanged from its read-only box.
                            this.decorder.DecIP = this.txtIPAddress.Text;
                            this.decorder.PortNo = portNo;
                            this.decorder.UserName = this.txtUserName.Text;
                            this.decorder.Password = this.txtPassword.Text;
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                    }
                }
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.txtIPAddress.Text = this.decorder.DecIP;
            this.txtPortNo.Text = this.decorder.PortNo.ToString();
            this.txtUserName.Text = this.decorder.UserName;
            this.txtPassword.Text = this.decorder.Password;
            this.txtIPAddress.ReadOnly = this.decorder.DecIPReadOnly;
        }

        public DecorderInf Decorder
        {
            get
            {
                return this.decorder;
            }
            set
            {
                this.decorder = value;
            }
        }
    }
}
