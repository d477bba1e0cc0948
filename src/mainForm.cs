/*
 * Main window of a tool that edits the display names and alarm information of cameras, views and
 * sequences in a VN-D5 decoder setting. The setting comes from an XML settings file or is read
 * from the decoder through SocketCom. The XmlReadWrite object's Camera, View and Seq arrays hold
 * that setting. AfterReadSetting fills four list views from them, and the rename methods write
 * each accepted edit to both the list row and the array. The flags loaded, changed and saved drive
 * the discard and exit prompts. Only rows that the JudgeReg methods report as registered can be
 * edited; the others are drawn grey and their change button stays disabled.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace VN_D5_JapaneseInput
{
	/// <summary>
	/// VN-D5日本語入力ツールのメインクラス
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region	メンバ変数

        /// <summary>
        /// Path of the settings file now shown. It stays empty until a read succeeds, or until a
        /// save or export falls back to the default file, which assigns the default path here.
        /// </summary>
        string curSettingFile = string.Empty;		//現在読み込んでいる設定ファイル

        /// <summary>
        /// Talks to the decoder. It is used only by the decoder import and export menu handlers.
        /// </summary>
        SocketCom socketCom;						//SocketCom型のオブジェクト
        /// <summary>
        /// Holds the loaded setting in its Camera, View and Seq arrays. Every list view, rename and
        /// registration check in this form reads or writes those arrays.
        /// </summary>
        XmlReadWrite xmlReadWrite;					//XmlReadWrite型のオブジェクト
		/// <summary>
		/// Keeps the decoder connection details between dialogs, so values entered for one import
		/// or export are offered again the next time.
		/// </summary>
		DecorderInf decorder;                       //デコーダーの情報

        /// <summary>
        /// Set only just before Close is called from the End menu item, so that Form_Closing lets
        /// the window close without asking a second time.
        /// </summary>
        bool finished = false;                      //メニューから終了の判定フラグ
        /// <summary>
        /// Compared against CommonClass.ReadNone to tell whether anything is loaded.
        /// AfterReadSetting overwrites it with the read type, and MenuItemDecExp checks it to
        /// decide whether the IP field is read-only.
        /// </summary>
        int loaded = 0;                             //設定ファイルを読み込んでいるかどうか(1:ファイルから、2:デコーダーから)
        /// <summary>
        /// Starts true, so closing before any load never prompts. AfterReadSetting sets it back to
        /// false.
        /// </summary>
        bool saved = true;                          //設定ファイルを保存し終わっているかどうは(true:保存完了,false:未保存)
        /// <summary>
        /// Only true after a rename or alarm dialog is accepted. The discard and exit prompts need
        /// this flag, a load and saved to be false all at once.
        /// </summary>
        bool changed = false;                       //日本語入力ツール上で設定が変更されたかどうか(false:未,true:済)

        #endregion

		#region	関数

		#region	デフォルトで作成される関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Builds the designer controls, and with them the event wiring whose handlers use the
            // objects that the next call creates.
            InitializeComponent();
            // Creates the XML, socket and decoder-info objects before the form can be shown, so no
            // handler finds them null.
            Constructor();
        }

		/// <summary>
		/// フォーム読み込み時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
		private void Form_Load(Object sender, EventArgs e)
		{
            //Documentフォルダにフォルダ作成を試行
            if (CommonClass.CreateFolder(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\VN-D5_JapaneseInput"))
            {
                // The folder exists or was created, so the shared Documents subfolder becomes the
                // default place for settings files and for the working VN-D5.xml used in decoder
                // transfers.
                CommonClass.StrDefFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\VN-D5_JapaneseInput";
            }
            else
            {
                // The folder could not be made, so the application's startup folder is used as the
                // default instead.
                CommonClass.StrDefFolder = System.Windows.Forms.Application.StartupPath;
            }
            // Opens on the camera tab. Because Form_Load runs after the event wiring, this may
            // also run TabControl1_SelectedIndexChanged to focus the camera list.
            this.TabControl1.SelectedIndex = CommonClass.CameraTabIdx;
		}

        /// <summary>
		/// 変更ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
		private void BtnCamChg_Click(Object sender, EventArgs e)
		{
            // The button and a double-click on the row share the same rename path.
            RenameCam();
        }

		/// <summary>
		/// 変更ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
		private void BtnViewChg_Click(Object sender, EventArgs e)
		{
            // Same rename path as a double-click on a view row.
            RenameView();
		}

		/// <summary>
		/// 変更ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
		private void BtnSeqChg_Click(Object sender, EventArgs e)
		{
            // Same rename path as a double-click on a sequence row.
            RenameSeq();
		}

		/// <summary>
		/// 変更ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
        private void BtnAlarmChg_Click(Object sender, EventArgs e)
		{
            // Same path as a double-click on an alarm row. It opens the alarm dialog, not a plain
            // rename.
            RenameAlarm();
		}

        /// <summary>
		/// ダブルクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
        private void listViewCam_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // RenameCam checks the selection and the registration itself, so a double-click on an
            // unregistered or empty row does nothing.
            RenameCam();
        }

        /// <summary>
		/// ダブルクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
        private void listViewView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // RenameView does its own selection and registration checks.
            RenameView();
        }

        /// <summary>
		/// ダブルクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
        private void listViewSeq_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // RenameSeq does its own selection and registration checks.
            RenameSeq();
        }

        /// <summary>
		/// ダブルクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントによって発生する引数</param>
        private void listViewAlarm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // RenameAlarm does its own selection and camera-registration checks.
            RenameAlarm();
        }

        /// <summary>
        /// 選択状態が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        void lvCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the selection changes, the list briefly has no selected item. Returning here
            // keeps the button's previous state instead of reading SelectedItems[0].
            if (this.lvCam.SelectedItems.Count < 1) return;
            // The row index is used as the camera ID, because SetListView adds camera rows in
            // array order starting at index 0.
            if (JudgeRegCam(this.lvCam.SelectedItems[0].Index))
            {
                // Enables renaming only for a camera that has a registered IP.
                this.BtnCamChg.Enabled = true;
            }
            else
            {
                // Disables the button so an unregistered camera cannot be renamed by clicking it.
                this.BtnCamChg.Enabled = false;
            }
        }

        /// <summary>
        /// 選択状態が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        void lvView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while no row is selected, leaving the button state unchanged.
            if (this.lvView.SelectedItems.Count < 1) return;
            // The row index is the View array index, matching the order used in SetListView.
            if (JudgeRegView(this.lvView.SelectedItems[0].Index))
            {
                // Enables renaming when the view uses a known split pattern and holds at least one
                // registered camera.
                this.BtnViewChg.Enabled = true;
            }
            else
            {
                // Disables renaming when the view is not registered.
                this.BtnViewChg.Enabled = false;
            }
        }

        /// <summary>
        /// 選択状態が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        void lvSeq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while no row is selected, leaving the button state unchanged.
            if (this.lvSeq.SelectedItems.Count < 1) return;
            // The row index is the Seq array index, matching the order used in SetListView.
            if (JudgeRegSeq(this.lvSeq.SelectedItems[0].Index))
            {
                // Enables renaming when at least one step of the sequence resolves to a registered
                // camera or view.
                this.BtnSeqChg.Enabled = true;
            }
            else
            {
                // Disables renaming when the sequence is not registered.
                this.BtnSeqChg.Enabled = false;
            }
        }

        /// <summary>
        /// 選択状態が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        void lvAlm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while no row is selected, leaving the button state unchanged.
            if (this.lvAlm.SelectedItems.Count < 1) return;
            // The alarm list holds one row per camera in the same order as the camera list, so the
            // camera check applies here.
            if (JudgeRegCam(this.lvAlm.SelectedItems[0].Index))
            {
                // Enables the alarm button only for a registered camera.
                this.BtnAlarmChg.Enabled = true;
            }
            else
            {
                // Disables the alarm button for an unregistered camera.
                this.BtnAlarmChg.Enabled = false;
            }
        }

        /// <summary>
        /// 表示タブ切り替え時のイベント(フォーカス位置調整の為)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The case labels must be compile-time constants, so the CommonClass tab indices are
            // constants matching the tab order in the designer.
            switch (this.TabControl1.SelectedIndex)
            {
                case CommonClass.CameraTabIdx:
                    // Moves focus into the list on the newly shown tab, so the keyboard can be
                    // used there at once.
                    this.lvCam.Select();
                    break;
                case CommonClass.ViewTabIdx:
                    this.lvView.Select();
                    break;
                case CommonClass.SeqTabIdx:
                    this.lvSeq.Select();
                    break;
                case CommonClass.AlarmTabIdx:
                    this.lvAlm.Select();
                    break;
            }
        }

        /// <summary>
        /// メニューから設定ファイルを開く時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemFileRead_Click(object sender, EventArgs e)
        {
            // Asks first only when a setting is loaded, has been edited and is not saved.
            // Answering No leaves the current data untouched.
            if (loaded != CommonClass.ReadNone && changed && !saved)
            {
                //編集したが設定ファイルが保存されていない場合の確認
                if (MessageBox.Show("設定ファイルが保存されていません。" + Environment.NewLine +
                                    "設定内容は破棄されますがよろしいですか？", "確認",
                                     MessageBoxButtons.YesNo)
                                == DialogResult.No)
                {
                    return;
                }
            }

            //初期表示フォルダ/ファイルの指定
            if (loaded != CommonClass.ReadNone)
            {
                // Reopens the dialog where the current file is, but only if that file still exists
                // on disk.
                if (File.Exists(this.curSettingFile))
                {
                    this.openFileDlg.InitialDirectory = Path.GetDirectoryName(this.curSettingFile);
                    this.openFileDlg.FileName = Path.GetFileName(this.curSettingFile);
                }
                else
                {
                    // The current path is empty or its file has gone, so the default folder and
                    // file name are offered instead.
                    this.openFileDlg.InitialDirectory = CommonClass.StrDefFolder;
                    this.openFileDlg.FileName = "VN-D5.xml";
                }
            }
            else
            {
                // Nothing is loaded yet, so the default folder and name are offered.
                this.openFileDlg.InitialDirectory = CommonClass.StrDefFolder;
                this.openFileDlg.FileName = "VN-D5.xml";
            }
            this.openFileDlg.Title = "設定ファイルを開く";
            this.openFileDlg.Filter = "XMLファイル(*.xml)|*.xml";
            if (this.openFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                // Disables the whole form while the file is parsed, so no list or menu can be used
                // during the read.
                this.Enabled = false;
                // Reads the XML into xmlReadWrite's arrays, tagged as coming from a file.
                if (xmlReadWrite.ReadSettingFile(this.openFileDlg.FileName, CommonClass.ReadFile))
                {
                    // Re-enables the form before AfterReadSetting, because that method selects
                    // rows and gives focus to the camera list.
                    this.Enabled = true;
                    // The path is recorded only after a successful read, so a failed read keeps
                    // the previous file as current.
                    curSettingFile = this.openFileDlg.FileName;
                    // Fills the lists and resets the edit flags. This step enables the save and
                    // export menus the first time it runs.
                    AfterReadSetting(CommonClass.ReadFile);
                }
                else
                {
                    // The form must be enabled again on failure as well, or it would stay locked.
                    this.Enabled = true;
                    // A failed read leaves the form as it was before. Only this message reports
                    // the problem.
                    MessageBox.Show(this.openFileDlg.FileName + "はVN-D5の設定ファイルではありません。", "設定ファイルエラー", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// メニューから設定ファイルを保存する時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemFileWrite_Click(object sender, EventArgs e)
        {
            // Offers the current file's folder and name when that file exists.
            if (File.Exists(this.curSettingFile))
            {
                this.saveFileDlg.InitialDirectory = Path.GetDirectoryName(this.curSettingFile);
                this.saveFileDlg.FileName = Path.GetFileName(this.curSettingFile);
            }
            else
            {
                // The current file is missing, so the default folder and name are offered.
                this.saveFileDlg.InitialDirectory = CommonClass.StrDefFolder;
                this.saveFileDlg.FileName = "VN-D5.xml";
                // The default path is also made current here, so the copy check below compares
                // against it. This assignment happens even if the dialog is then cancelled.
                this.curSettingFile = CommonClass.StrDefFolder + "\\VN-D5.xml";
            }
            this.saveFileDlg.Title = "設定ファイルを保存";
            this.saveFileDlg.Filter = "XMLファイル(*.xml)|*.xml";
            if (saveFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                // Saving under a new name first copies the current file to the chosen path, then
                // writes the in-memory setting into that copy.
                if (saveFileDlg.FileName != this.curSettingFile)
                {
                    // A failed copy stops the save, and saved stays unchanged.
                    if (!CommonClass.CopyFile(this.curSettingFile, saveFileDlg.FileName))
                    {
                        // The wording assumes the target file is in use by another process.
                        MessageBox.Show("別のプロセスで使用中の為" + Environment.NewLine + saveFileDlg.FileName + "に保存できませんでした。", "ファイル保存失敗", MessageBoxButtons.OK);
                        // Stops the save here, so the file is never written to the chosen path.
                        return;
                    }
                }
                //メッセージループを回す
				System.Windows.Forms.Application.DoEvents();

                //カーソルを砂時計にする
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                //ファイル保存
                if (xmlReadWrite.WriteSettingFile(saveFileDlg.FileName))
                {
					//カーソルを戻す
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					// Marks the setting as saved, which stops the discard and exit prompts.
					// changed is left as it is.
					this.saved = true;
                }
                else
                {
					//カーソルを戻す
					System.Windows.Forms.Cursor.Current = Cursors.Default;
                    // The write failed, so saved stays false and the exit prompts still apply.
                    MessageBox.Show("別のプロセスで使用中の為" + Environment.NewLine + saveFileDlg.FileName + "に保存できませんでした。", "ファイル保存失敗", MessageBoxButtons.OK);
                    // Stops the save after reporting the failed write.
                    return;
                }
            }

        }

        /// <summary>
        /// メニューからデコーダーから設定を読み出す時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemDecImp_Click(object sender, EventArgs e)
        {
            // Asks the same discard question as a file read, because reading from the decoder also
            // replaces the loaded setting.
            if (loaded != CommonClass.ReadNone && changed && !saved)
            {
                //編集したが設定ファイルが保存されていない場合の確認
                if (MessageBox.Show("設定ファイルが保存されていません。" + Environment.NewLine +
                                    "設定内容は破棄されますがよろしいですか？", "確認",
                                     MessageBoxButtons.YesNo)
                                == DialogResult.No)
                {
                    // Answering No cancels the decoder read before any dialog opens.
                    return;
                }
            }
            //デコーダーから取り出す前に設定しなくてはならないものがあることを伝えダイアログ表示
	        MessageBox.Show("デコーダーから設定ファイルを読み出します。" + Environment.NewLine +
                            "必要な情報を入力してください。", "確認");
			// The dialog shows and edits the decoder info held in this form.
			DecorderInputForm decorderInputForm = new DecorderInputForm();
            // Import always lets the user enter the decoder IP.
            this.decorder.DecIPReadOnly = false;
            // Passes the stored info in, so earlier entries appear pre-filled.
            decorderInputForm.Decorder = decorder;
            // Nothing happens unless the user confirms the connection details.
            if (decorderInputForm.ShowDialog(this) == DialogResult.OK)
            {
                // Takes back whatever the dialog returns, so the next decoder dialog starts from
                // these values.
                this.decorder = decorderInputForm.Decorder;
                // Decoder data always goes through the fixed VN-D5.xml in the default folder. A
                // previous file with that name is the target of this read.
                string sfn = CommonClass.StrDefFolder + "\\VN-D5.xml";
                //TCPでデコーダから各設定を取り出しxmlファイルを作成する
                if (!socketCom.ReadDecorder(decorder, sfn))
                {
                    // The dialog is disposed on this early exit too, since the normal disposal at
                    // the end is skipped.
                    decorderInputForm.Dispose();
                    // Stops after SocketCom fails to read the decoder, before the file is parsed.
                    return;
                }
                //読み出したファイルを表示する
                this.Enabled = false;
                // Parses the file just written, tagged as coming from the decoder, so
                // AfterReadSetting records that origin.
                if(xmlReadWrite.ReadSettingFile(sfn, CommonClass.ReadDecorder))
                {
                    // Re-enables the form before reporting and refreshing the lists.
                    this.Enabled = true;
                    MessageBox.Show("読み出しが完了しました。", "確認");
                    // The working file becomes current, so a later save copies from it.
                    curSettingFile = sfn;
                    // Refreshes the lists and flags, and records the decoder as the source.
                    AfterReadSetting(CommonClass.ReadDecorder);
                }
                else
                {
                    // Restores the form even though the file could not be parsed.
                    this.Enabled = true;
                    // Reports a downloaded file that the XML reader rejected. The previous setting
                    // stays loaded.
                    MessageBox.Show(sfn + "はVN-D5の設定ファイルではありません。", "設定ファイルエラー", MessageBoxButtons.OK);
                }
            }
            // Disposes the dialog on the normal and failed-parse paths alike.
            decorderInputForm.Dispose();
        }

        /// <summary>
        /// メニューからデコーダーへ設定を反映する時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemDecExp_Click(object sender, EventArgs e)
        {
            //表示する前に設定入力画面があることを伝え、デコーダーの入力
            MessageBox.Show("デコーダーに設定ファイルの内容を反映します。" + Environment.NewLine +
                            "必要な情報を入力してください。", "確認");
            // The export menu is enabled only after a successful read, so a setting is always
            // loaded by the time this handler runs.
            DecorderInputForm decorderInputForm = new DecorderInputForm();
            // When the setting was read from a decoder, the IP field is read-only. When it came
            // from a file, the IP can be entered.
            if (loaded == CommonClass.ReadDecorder)
                this.decorder.DecIPReadOnly = true;
            else
                this.decorder.DecIPReadOnly = false;
            // Pre-fills the dialog with the stored decoder info.
            decorderInputForm.Decorder = decorder;
            // Nothing is written or sent unless the user confirms the dialog.
            if (decorderInputForm.ShowDialog(this) == DialogResult.OK)
            {
                // Keeps the confirmed values for later decoder dialogs.
                this.decorder = decorderInputForm.Decorder;
                
                // Export always writes to the fixed working file in the default folder, which
                // SocketCom then sends.
                string sfn = CommonClass.StrDefFolder + "\\VN-D5.xml";
                // With no existing current file, the working file itself is treated as current,
                // and no copy is made.
                if (!File.Exists(this.curSettingFile))
                {
                    // Makes the working file current, so the copy below is skipped.
                    this.curSettingFile = sfn;
                }

                // When the current setting lives in another file, that file is copied over the
                // working file first, then the in-memory setting is written into it.
                if(sfn != curSettingFile)
                {
                    // A failed copy aborts the export before anything is written or sent.
                    if(!CommonClass.CopyFile(this.curSettingFile, sfn))
                    {
                        // The wording assumes the working file is in use by another process.
                        MessageBox.Show("別のプロセスで使用中の為" + Environment.NewLine + sfn + "に保存できませんでした。", "ファイル保存失敗", MessageBoxButtons.OK);
                        // Disposes the dialog on this early exit, because the disposal at the end
                        // is skipped.
                        decorderInputForm.Dispose();
                        // Stops the export before anything is written to the working file or sent
                        // to the decoder.
                        return;
                    }
                }

                //メッセージループを回す
			    System.Windows.Forms.Application.DoEvents();

			    //カーソルを砂時計にする
			    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//ファイル保存
				if (xmlReadWrite.WriteSettingFile(sfn))
				{
					//カーソルを戻す
					System.Windows.Forms.Cursor.Current = Cursors.Default;

					//TCPでxmlファイルを読み込んで各設定を取り出しデコーダへ書き込む
					if (!socketCom.WriteDecorder(decorder, sfn))
					{
						// Disposes the dialog when the decoder write fails. saved stays unchanged.
						decorderInputForm.Dispose();
						// Stops after SocketCom fails to write, without the completion message.
						return;
					}
					// Reached only after both the file write and the decoder write succeed.
					MessageBox.Show("反映が完了しました。", "確認");
					// A successful export counts as saving, so no discard or exit prompt follows.
					this.saved = true;
				}
				else
				{
					//カーソルを戻す
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					// The file write failed, so nothing is sent to the decoder and saved is left
					// unchanged.
					MessageBox.Show("別のプロセスで使用中の為" + Environment.NewLine + sfn + "に保存できませんでした。", "ファイル保存失敗", MessageBoxButtons.OK);
				}
			}
            // Disposes the dialog on the cancel, file-failure and success paths.
            decorderInputForm.Dispose();
		}

        /// <summary>
        /// メニューから終了を選択時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemEnd_Click(object sender, EventArgs e)
        {
            //手続き上の設定ファイル変更を加え保存してない場合の確認ダイアログ
            if (loaded != CommonClass.ReadNone && changed && !saved)
            {
                // Same unsaved-change condition as elsewhere. Answering No leaves finished false
                // and the window open.
                if (MessageBox.Show("設定ファイルが保存されていません。" + Environment.NewLine +
                                    "終了してもよろしいですか？", "確認",
                                     MessageBoxButtons.YesNo)
                                == DialogResult.Yes)
                {
                    // Setting finished before Close keeps Form_Closing from asking the same
                    // question again.
                    finished = true;        //正式終了処理
                    // Starts the normal close sequence, which runs Form_Closing and then
                    // Form_Closed.
                    this.Close();   //アプリケーションを終了
                }
            }
            else
            {
                // Nothing needs saving, so the close goes ahead without a prompt.
                finished = true;        //正式終了処理
                // Starts the normal close sequence, which runs Form_Closing and then Form_Closed.
                this.Close();   //アプリケーションを終了
            }
        }

        /// <summary>
        /// メニューからヘルプ表示を選択時のイベント  
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemDisp_Click(object sender, EventArgs e)
        {
            // The help file is looked for next to the executable, not in the settings folder.
            System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath + "\\VN-D5_JapaneseInput.chm");
        }

        /// <summary>
        /// メニューからバージョン情報表示を選択時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void MenuItemVer_Click(object sender, EventArgs e)
        {
            // Shows the version window as a modal dialog owned by this form.
            VersionForm frm = new VersionForm();
            // Blocks until the version window is closed.
            frm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }

        /// <summary>
        /// フォーム終了時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void Form_Closing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //メニューから終了が選択された場合設定確認のダイアログを出さない
            if (finished)
            {
                // The End menu item has already asked or found nothing to save, so the close is
                // allowed.
                e.Cancel = false;
                // Skips the unsaved-change check below, since the End menu item has already done
                // it.
                return;
            }

            //終了していい場合抜ける
            if (loaded != CommonClass.ReadNone && changed && !saved)
            {
                //手続き上の設定ファイル変更を加え保存してない場合の確認ダイアログ
                if (MessageBox.Show("設定ファイルが保存されていません。" + Environment.NewLine +
                                    "終了してもよろしいですか？", "確認",
                                     MessageBoxButtons.YesNo)
                                == DialogResult.Yes)
                {
                    // The user accepted losing the edits, so the close goes ahead.
                    e.Cancel = false;
                    // Leaves at once, keeping the close allowed.
                    return;
                }
                // Answering No cancels the close and keeps the edits on screen.
                e.Cancel = true;
                // Leaves with the close cancelled.
                return;
            }
            // Nothing unsaved, so the window may close.
            e.Cancel = false;
        }

        /// <summary>
        /// フォーム終了時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントによって発生する引数</param>
        private void Form_Closed(object sender, FormClosedEventArgs e)
		{
			//フォームを画面から消去した後に呼ばれる
            Application.Exit();
		}

        /// <summary>
        /// クラス初期化
        /// </summary>
        private void Constructor()
        {
            //XML読み込みのクラスのオブジェクトを作成
            xmlReadWrite = new XmlReadWrite();

            //デコーダーとの通信のクラスのオブジェクトを作成
            socketCom = new SocketCom();

            //デコーダーの設定情報クラスのオブジェクトを作成
            decorder = new DecorderInf();
        }

        /// <summary>
        /// 各ListViewをClearする
        /// </summary>
        private void ClearListView()
        {
            //各ListViewをClearする
            this.lvCam.Items.Clear();
            // The lists are cleared so that SetListView can add rows from index 0, because it
            // addresses each new row by its loop index.
            this.lvView.Items.Clear();
            // Clears the sequence list the same way.
            this.lvSeq.Items.Clear();
            // Clears the alarm list the same way.
            this.lvAlm.Items.Clear();
        }

        /// <summary>
        /// 各ListViewに設定を表示
        /// </summary>
        private void SetListView()
        {
            //各ListViewに設定を表示
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                // Adds a row whose key is "No." and whose text is the one-based ID padded to three
                // digits, with image index 0. For example, CamID 0 is shown as "001" and CamID 11
                // as "012".
                this.lvCam.Items.Add("No.", ((xmlReadWrite.Camera[i].CamID + 1).ToString("000")), 0);
                // The second column holds the name that RenameCam reads and overwrites.
                this.lvCam.Items[i].SubItems.Add(xmlReadWrite.Camera[i].CamName);

                // The registration check here uses the stored CamID. The selection handlers use
                // the row index instead.
                if (!JudgeRegCam(xmlReadWrite.Camera[i].CamID))
                {
                    // Grey marks a camera without a registered IP, whose row cannot be renamed.
                    this.lvCam.Items[i].BackColor = Color.Gray;
                }

            }
            // View rows follow View array order, so row i is view i.
            for (int i = 0; i < CommonClass.MaxView; i++)
            {
                // Shows ViewNo plus one in three digits, so ViewNo 0 appears as "001".
                this.lvView.Items.Add("No.", ((xmlReadWrite.View[i].ViewNo + 1).ToString("000")), 0);
                // The second column holds the view name that RenameView edits.
                this.lvView.Items[i].SubItems.Add(xmlReadWrite.View[i].ViewName);

                // Checks registration by array index, the same index the selection handler uses.
                if (!JudgeRegView(i))
                {
                    // Greys out a view that is not registered.
                    this.lvView.Items[i].BackColor = Color.Gray;
                }

            }
            // Sequence rows follow Seq array order, so row i is sequence i.
            for (int i = 0; i < CommonClass.MaxSeq; i++)
            {
                // Shows SeqNo plus one in three digits.
                this.lvSeq.Items.Add("No.", ((xmlReadWrite.Seq[i].SeqNo + 1).ToString("000")), 0);
                // The second column holds the sequence name that RenameSeq edits.
                this.lvSeq.Items[i].SubItems.Add(xmlReadWrite.Seq[i].SeqName);

                // Checks registration by array index.
                if (!JudgeRegSeq(i))
                {
                    // Greys out a sequence that is not registered.
                    this.lvSeq.Items[i].BackColor = Color.Gray;
                }

            }
            // The alarm list repeats the camera list row for row, so a camera index also addresses
            // its alarm row.
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                // Uses the same numbering and name as the camera list.
                this.lvAlm.Items.Add("No.", ((xmlReadWrite.Camera[i].CamID + 1).ToString("000")), 0);
                // The same camera name as the camera list; RenameCam keeps both columns in step.
                this.lvAlm.Items[i].SubItems.Add(xmlReadWrite.Camera[i].CamName);

                // The same check as the camera list, so both lists grey out the same rows.
                if (!JudgeRegCam(xmlReadWrite.Camera[i].CamID))
                {
                    // Greys out the alarm row of an unregistered camera.
                    this.lvAlm.Items[i].BackColor = Color.Gray;
                }

            }
        }

        /// <summary>
        /// カメラ名の変更
        /// </summary>
        private void RenameCam()
        {
            // Returns when nothing is selected, for example after a double-click that selected no
            // row.
            if (this.lvCam.SelectedItems.Count < 1) return;
            // Refuses to rename an unregistered camera even if the call did not come from the
            // button.
            if (!JudgeRegCam(this.lvCam.SelectedItems[0].Index)) return;

            //名前の変更用のフォーム
            RenameForm frm = new RenameForm();
            // The rename dialog is shared by all three name types; the title and label set it up
            // for cameras.
            frm.FormName = "カメラ名変更";
            // The label shown beside the text box.
            frm.Lbl = "カメラ名";
            // Pre-fills the dialog with the name now shown in the row.
            frm.Txt = this.lvCam.Items[this.lvCam.SelectedItems[0].Index].SubItems[1].Text;

            // A cancelled dialog changes nothing and leaves the flags as they were.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // Any accepted dialog counts as an edit, even if the text was not changed.
                this.changed = true;
                // Clearing saved turns on the discard and exit prompts.
                this.saved = false;
                // Updates the camera row to the new name.
                this.lvCam.Items[this.lvCam.SelectedItems[0].Index].SubItems[1].Text = frm.Txt;
                // The alarm list shows the same camera names in the same order, so its row at this
                // index is updated too.
                this.lvAlm.Items[this.lvCam.SelectedItems[0].Index].SubItems[1].Text = frm.Txt;
                // Stores the new name in the array that WriteSettingFile and decoder export use.
                xmlReadWrite.Camera[this.lvCam.SelectedItems[0].Index].CamName = frm.Txt;
            }
            // The dialog was shown modally, so it is disposed by hand.
            frm.Dispose();
            
            //ListView上のフォーカスを修正
            this.lvCam.Select();
        }

        /// <summary>
        /// ビュー名の変更
        /// </summary>
        private void RenameView()
        {
            // Returns when no row is selected.
            if (this.lvView.SelectedItems.Count < 1) return;
            // Refuses to rename an unregistered view.
            if (!JudgeRegView(this.lvView.SelectedItems[0].Index)) return;

            //名前の変更用のフォーム
            RenameForm frm = new RenameForm();
            // The shared rename dialog is set up for a view.
            frm.FormName = "ビュー名変更";
            // The label shown beside the text box.
            frm.Lbl = "ビュー名";
            // Pre-fills the dialog with the current view name.
            frm.Txt = this.lvView.Items[this.lvView.SelectedItems[0].Index].SubItems[1].Text;

            // A cancelled dialog changes nothing.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // An accepted dialog counts as an edit.
                this.changed = true;
                // Clearing saved turns on the unsaved-change prompts.
                this.saved = false;
                // Updates the view row to the new name.
                this.lvView.Items[this.lvView.SelectedItems[0].Index].SubItems[1].Text = frm.Txt;
                // Stores the new name in the View array.
                xmlReadWrite.View[this.lvView.SelectedItems[0].Index].ViewName = frm.Txt;
            }
            // Disposes the modal dialog.
            frm.Dispose();

            //ListView上のフォーカスを修正
            this.lvView.Select();
        }

        /// <summary>
        /// シーケンシャル名の変更
        /// </summary>
        private void RenameSeq()
        {
            // Returns when no row is selected.
            if (this.lvSeq.SelectedItems.Count < 1) return;
            // Refuses to rename an unregistered sequence.
            if (!JudgeRegSeq(this.lvSeq.SelectedItems[0].Index)) return;

            //名前の変更用のフォーム
            RenameForm frm = new RenameForm();
            // The shared rename dialog is set up for a sequence.
            frm.FormName = "シーケンシャル名変更";
            // The label shown beside the text box.
            frm.Lbl = "シーケンシャル名";
            // Pre-fills the dialog with the current sequence name.
            frm.Txt = this.lvSeq.Items[this.lvSeq.SelectedItems[0].Index].SubItems[1].Text;

            // A cancelled dialog changes nothing.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // An accepted dialog counts as an edit.
                this.changed = true;
                // Clearing saved turns on the unsaved-change prompts.
                this.saved = false;
                // Updates the sequence row to the new name.
                this.lvSeq.Items[this.lvSeq.SelectedItems[0].Index].SubItems[1].Text = frm.Txt;
                // Stores the new name in the Seq array.
                xmlReadWrite.Seq[this.lvSeq.SelectedItems[0].Index].SeqName = frm.Txt;
            }
            // Disposes the modal dialog.
            frm.Dispose();

            //ListView上のフォーカスを修正
            this.lvSeq.Select();
        }

        /// <summary>
        /// 通知情報の変更
        /// </summary>
        private void RenameAlarm()
        {
            // Returns when no row is selected.
            if (this.lvAlm.SelectedItems.Count < 1) return;
            // An alarm row belongs to a camera, so the camera registration decides whether it can
            // be edited.
            if (!JudgeRegCam(this.lvAlm.SelectedItems[0].Index)) return;

            // The alarm dialog edits the whole camera entry, not only a name.
            AlarmForm frm = new AlarmForm();
            //CameraInfをフォームの用の構造体にコピー
            frm.CameraInf = xmlReadWrite.Camera[this.lvAlm.SelectedItems[0].Index];
            // On OK the dialog's entry replaces the array element. Nothing in the alarm list
            // display is refreshed.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // An accepted alarm dialog counts as an edit.
                this.changed = true;
                // Clearing saved turns on the unsaved-change prompts.
                this.saved = false;
                //CameraInfに変更された情報をコピー
                xmlReadWrite.Camera[this.lvAlm.SelectedItems[0].Index] = frm.CameraInf;
            }
            // Disposes the modal dialog.
            frm.Dispose();

            //ListView上のフォーカスを修正
            this.lvAlm.Select();
        }

        /// <summary>
        /// カメラ情報が登録されているかどうか
        /// </summary>
        /// <param name="id">カメラID</param>
        /// <returns>登録されているかどうか</returns>
        private bool JudgeRegCam(int id)
        {
            // The result stays false unless a check below passes.
            bool jugeReg = false;

            // IDs outside 0 to MaxCamera-1 are not registered and never index the array. Negative
            // values from sequence or view slots end up here.
            if (id < 0 || id >= CommonClass.MaxCamera)
            {
                // Leaves before the array is indexed.
                return jugeReg;
            }

            //カメラ情報を登録されているかどうか
            if (xmlReadWrite.Camera[id].CamIP != "0.0.0.0")
            {
                jugeReg = true;
            }

            return jugeReg;
        }

        /// <summary>
        /// ビュー情報が登録されているかどうか
        /// </summary>
        /// <param name="no">ViewNo</param>
        /// <returns>登録されているかどうか</returns>
        private bool JudgeRegView(int no)
        {
            // The result stays false unless a check below passes.
            bool jugeReg = false;

            // Indexes outside the View array are not registered.
            if (no < 0 || no >= CommonClass.MaxView)
            {
                // Leaves before the array is indexed.
                return jugeReg;
            }

            //登録されているかどうか
            if (xmlReadWrite.View[no].Pattern != CommonClass.DivPattern4
                && xmlReadWrite.View[no].Pattern != CommonClass.DivPattern6
                && xmlReadWrite.View[no].Pattern != CommonClass.DivPattern9
                && xmlReadWrite.View[no].Pattern != CommonClass.DivPattern12
                && xmlReadWrite.View[no].Pattern != CommonClass.DivPattern16)
            {
                // A view whose Pattern is not one of the five split layouts is unregistered. The
                // check is also needed because Pattern sets the loop count below.
                return jugeReg;
            }

            // Pattern is used as the number of camera slots. For example, a layout of 4 checks
            // CamNo[0] to CamNo[3], and any one registered camera is enough.
            for (int i = 0; i < xmlReadWrite.View[no].Pattern; i++)
            {
                // JudgeRegCam screens out-of-range slot values, so empty slots simply fail.
                if (JudgeRegCam(xmlReadWrite.View[no].CamNo[i]))
                {
                    // One registered camera marks the whole view registered.
                    jugeReg = true;
                    // Stops at the first registered camera, since the answer is already known.
                    break;
                }
            }

            // Stays false when none of the view's cameras is registered.
            return jugeReg;
        }

        /// <summary>
        /// シーケンシャル情報が登録されているかどうか
        /// </summary>
        /// <param name="no">SeqNo</param>
        /// <returns>登録されているかどうか</returns>
        private bool JudgeRegSeq(int no)
        {
            // The result stays false unless a check below passes.
            bool jugeReg = false;

            // Indexes outside the Seq array are not registered.
            if (no < 0 || no >= CommonClass.MaxSeq)
            {
                // Leaves before the array is indexed.
                return jugeReg;
            }

            //登録されているかどうか
            if (xmlReadWrite.Seq[no].Pattern != CommonClass.DivPattern1
                && xmlReadWrite.Seq[no].Pattern != CommonClass.DivPattern4
                && xmlReadWrite.Seq[no].Pattern != CommonClass.DivPattern6
                && xmlReadWrite.Seq[no].Pattern != CommonClass.DivPattern9
                && xmlReadWrite.Seq[no].Pattern != CommonClass.DivPattern12
                && xmlReadWrite.Seq[no].Pattern != CommonClass.DivPattern16)
            {
                // A sequence is either single-camera (DivPattern1) or one of the split layouts;
                // any other Pattern is unregistered.
                return jugeReg;
            }

            // All Max1SeqCamView slots are scanned whatever the pattern, and the first slot that
            // resolves to something registered decides the result.
            for (int i = 0; i < CommonClass.Max1SeqCamView; i++)
            {
                if (xmlReadWrite.Seq[no].CamViewNo[i] == CommonClass.UnRegistered)        //未使用だったらスルー
                {
                    // Skips an unused slot.
                    continue;
                }
                else if(xmlReadWrite.Seq[no].Pattern == CommonClass.DivPattern1)      //個別カメラの場合
                {
                    //カメラが範囲内かどうかと登録されているカメラかどうか
                    if (xmlReadWrite.Seq[no].CamViewNo[i] < 0
                        || xmlReadWrite.Seq[no].CamViewNo[i] >= CommonClass.MaxCamera
                        || !JudgeRegCam(xmlReadWrite.Seq[no].CamViewNo[i]))
                    {
                        // Skips this slot because its camera number is out of range or
                        // unregistered.
                        continue;
                    }
                    // One registered camera marks the single-camera sequence registered.
                    jugeReg = true;
                    // Stops at the first registered camera.
                    break;
                }
                else if (xmlReadWrite.Seq[no].CamViewNo[i] > 0 && xmlReadWrite.Seq[no].CamViewNo[i] <= CommonClass.MaxView)      //ビュー取得だったら
                {
                    //ビューが登録されているかどうか(ビュー番号は1から)
                    if (!JudgeRegView(xmlReadWrite.Seq[no].CamViewNo[i] - 1))
                    {
                        // Skips this slot because its view is not registered.
                        continue;
                    }
                    // One registered view marks the sequence registered.
                    jugeReg = true;
                    // Stops at the first registered view.
                    break;
                }
                else
                {
                    //ビュー名からビューが登録されているかどうか
                    if (JudgeDefViewExist(xmlReadWrite.Seq[no].CamViewNo[i]))
                    {
                        // The encoded fixed view contains a registered camera.
                        jugeReg = true;
                        // Stops at the first registered fixed view.
                        break;
                    }
                }
            }

            // Stays false when no slot resolves to a registered camera or view.
            return jugeReg;
        }

        /// <summary>
        /// 固定ビュー名からビューが登録されているかどうか
        /// </summary>
        /// <param name="viewNo">固定ビュー名</param>
        /// <returns>登録されているかどうか</returns>
        private bool JudgeDefViewExist(int viewNo)
        {
            // The result stays false unless a registered camera is found.
            bool jugeReg = false;
            int pt;
            int vn;
            int si;
            int ed;

            // The quotient by DefViewComp picks the layout and the remainder picks the block. For
            // example, if DefViewComp were 100 and 4 a layout constant, 402 gives pt 4 and vn 2,
            // so cameras 8 to 11 are checked.
            pt = viewNo / CommonClass.DefViewComp;
            // Only quotients equal to one of the split-layout constants are decoded.
            switch(pt)
            {
                case CommonClass.DivPattern4:
                case CommonClass.DivPattern6:
                case CommonClass.DivPattern9:
                case CommonClass.DivPattern12:
                case CommonClass.DivPattern16:
                    // The remainder is the block number within the layout.
                    vn = viewNo % CommonClass.DefViewComp;
                    // A negative viewNo gives a negative remainder in C#, which is rejected here.
                    if(vn < 0) return jugeReg;
                    // The block starts after vn full blocks of pt cameras each.
                    si = pt * vn;
                    // The end is exclusive, so a block covers exactly pt cameras.
                    ed = pt * (vn + 1);
                    // Trims the last block to the camera count, so the loop never indexes past
                    // Camera. If si is already at or beyond the end, the loop is skipped and the
                    // result is false.
                    if (ed > CommonClass.MaxCamera) ed = CommonClass.MaxCamera;
                    // Checks each camera index in the block.
                    for(int i = si; i < ed; i++)
                    {
                        // Checks the stored CamID of each entry, not the loop index.
                        if (JudgeRegCam(xmlReadWrite.Camera[i].CamID))
                        {
                            // One registered camera is enough.
                            jugeReg = true;
                            // Stops at the first registered camera.
                            break;
                        }
                    }
                    // Leaves the switch with the result from the loop.
                    break;
                // Any quotient that is not a layout constant is not a fixed view.
                default :
                    // Returns false for a value that is not a fixed view.
                    return jugeReg;
            }
            // True only when the block held a registered camera.
            return jugeReg;
        }

        /// <summary>
        /// 設定をデコーダーやファイルから読み出した後の処理
        /// </summary>
        /// <param name="type">処理タイプ(1:ファイルから、2:デコーダーから)</param>
        private void AfterReadSetting(int type)
        {    
            //入力チェック
            switch (type)
            {
                // Accepts a read from a file.
                case CommonClass.ReadFile:
                    // Nothing extra to do for a file read.
                    break;
                // Accepts a read from the decoder.
                case CommonClass.ReadDecorder:
                    // Nothing extra to do for a decoder read.
                    break;
                // Any other value is ignored.
                default:
                    // Returns without changing the lists or flags.
                    return;
            }

            // Runs the one-time setup on the first successful read. Later reads only need the old
            // rows removed.
            if (loaded == CommonClass.ReadNone)
            {
                //程が初めてだったら設定ファイル保存と設定をデコーダーへ反映する
                //メニューを有効にする
                this.MenuItemFileWrite.Enabled = true;
                // Export becomes possible once a setting exists; both menus start disabled in the
                // designer.
                this.MenuItemDecExp.Enabled = true;

                // Camera, view and alarm name columns get the WidthBar width on the first load;
                // the sequence column keeps its designer width.
                this.lvCam.Columns[1].Width = CommonClass.WidthBar;
                // Applies the same width to the view name column.
                this.lvView.Columns[1].Width = CommonClass.WidthBar;
                // Applies the same width to the alarm name column.
                this.lvAlm.Columns[1].Width = CommonClass.WidthBar;
            }
            else
            {
                // Removes the previous rows, so that SetListView can index new rows from 0.
                ClearListView();
            }

            //世に読んだ設定ファイルがデコーダーからのファイルかファイルからのファイルか
            loaded = type;

            // loaded is set before this call, so the lists are filled with the new origin
            // recorded.
            SetListView();

            // A fresh load counts as not saved, but with changed false no prompt appears until the
            // first edit.
            saved = false;
            // Resets the edit flag, so the new setting starts without edits.
            changed = false;

            //各ListViewの選択を最初に持って来る
            this.lvCam.Items[0].Selected = true;
            // Selecting row 0 in every list runs each SelectedIndexChanged handler, which sets the
            // change buttons for the first entry.
            this.lvView.Items[0].Selected = true;
            // Selects the first sequence row in the same way.
            this.lvSeq.Items[0].Selected = true;
            // Selects the first alarm row in the same way.
            this.lvAlm.Items[0].Selected = true;

            // Every load returns the user to the camera tab.
            this.TabControl1.SelectedIndex = CommonClass.CameraTabIdx;

            //ListView上のフォーカスを修正
            this.lvCam.Select();
        }
		#endregion
        #endregion
    }
}
