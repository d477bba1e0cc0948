/*
 * Shows a fixed progress bar while settings load; each ProVal assignment moves the bar and
 * repaints it at once.
 */
namespace VN_D5_JapaneseInput
{
    using System.Windows.Forms;

    /// <summary>
    /// 設定ファイル読み込み中の進捗を表示するフォーム。呼び出し元はShowで表示し、ProValで進捗を設定する。
    /// </summary>
    public partial class ProcessForm : Form
    {
        public ProcessForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 進捗値プロパティ（ProBar0～ProBar100）
        /// </summary>
        public int ProVal
        {
            set
            {
                // ProgressBar.Value throws ArgumentOutOfRangeException for values outside the
                // Minimum and Maximum set in the designer.
                this.progressBar.Value = value;
                // 読み込みはUIスレッド上で同期的に行われる為、ここで再描画する
                this.progressBar.Refresh();
            }
        }
    }
}
