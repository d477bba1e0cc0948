/*
 * A one-field name dialog shared by several kinds of rename: the title, label and starting text
 * are set through properties, and only Txt can be read back. Both buttons just set DialogResult
 * and close, so Cancel does not restore the starting text and the caller tells the cases apart by
 * DialogResult. A form shown with ShowDialog is not disposed on close, so Txt stays readable
 * afterwards.
 */
namespace VN_D5_JapaneseInput
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// カメラ名、ビュー名、シーケンシャル名を変更するフォーム。呼び出し元はFormName、Lbl、Txtを設定してから
    /// ShowDialogで表示し、OKで閉じられた時にTxtから変更後の名前を読み出す。
    /// </summary>
    public partial class RenameForm : Form
    {
        public RenameForm()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// フォームのタイトルプロパティ
        /// </summary>
        public string FormName
        {
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// 入力欄のラベルプロパティ
        /// </summary>
        public string Lbl
        {
            set
            {
                this.lblName.Text = value;
            }
        }

        /// <summary>
        /// 名前プロパティ
        /// </summary>
        public string Txt
        {
            get
            {
                // Returned as typed, with no trimming and no check for an empty name.
                return this.txtName.Text;
            }
            set
            {
                this.txtName.Text = value;
            }
        }
    }
}
