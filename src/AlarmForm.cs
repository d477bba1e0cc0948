/*
 * Pairs the five notification entries of a CameraInf with five text boxes by position: Form_Load
 * copies each AlarmStr into its box and enables it, and btnOK_Click copies the box texts back.
 * CameraInf must be set before the form loads, because both handlers read through it and a null
 * would throw. GetAlarmInf and GetTextBox must keep the same order and length, since both loops
 * index the two arrays with the AlarmInf array's length.
 */
namespace VN_D5_JapaneseInput
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 1台のカメラの通知文字列（動き検知とアラーム端子1～4）を変更するフォーム。呼び出し元はCameraInfを
    /// 設定してからShowDialogで表示し、OKで閉じられた時だけ編集した文字列がCameraInfに書き込まれる。
    /// </summary>
    public partial class AlarmForm : Form
    {
        private CameraInf cameraInf;

        public AlarmForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 動き検知とアラーム端子1～4の通知情報を、GetTextBoxと同じ順に返す
        /// </summary>
        private AlarmInf[] GetAlarmInf()
        {
            // AlmTerm must hold at least four entries, or the index 3 throws.
            return new AlarmInf[] { this.cameraInf.Motion, this.cameraInf.AlmTerm[0], this.cameraInf.AlmTerm[1], this.cameraInf.AlmTerm[2], this.cameraInf.AlmTerm[3] };
        }

        private TextBox[] GetTextBox()
        {
            return new TextBox[] { this.txtMotion, this.txtAlarm1, this.txtAlarm2, this.txtAlarm3, this.txtAlarm4 };
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AlarmInf[] alarmInf = this.GetAlarmInf();
            TextBox[] textBox = this.GetTextBox();
            for (int i = 0; i < alarmInf.Length; i++)
            {
                // Disabled boxes are copied back too; the user cannot edit them, so they return
                // the string loaded in Form_Load.
                alarmInf[i].AlarmStr = textBox[i].Text;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// 通知と文字列指定の両方が有効な項目だけ入力できる。設定ファイルに書き戻すのは文字列だけの為。
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            AlarmInf[] alarmInf = this.GetAlarmInf();
            TextBox[] textBox = this.GetTextBox();
            for (int i = 0; i < alarmInf.Length; i++)
            {
                textBox[i].Text = alarmInf[i].AlarmStr;
                // For example, an entry with UseEnable at SetOn but StrEnable not at SetOn shows
                // its string in a box that cannot be edited.
                textBox[i].Enabled = (alarmInf[i].UseEnable == CommonClass.SetOn)
                    && (alarmInf[i].StrEnable == CommonClass.SetOn);
            }
        }

        public CameraInf CameraInf
        {
            get
            {
                return this.cameraInf;
            }
            set
            {
                this.cameraInf = value;
            }
        }
    }
}
