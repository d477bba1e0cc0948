namespace VN_D5_JapaneseInput
{
	partial class MainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabCam = new System.Windows.Forms.TabPage();
			this.lvCam = new System.Windows.Forms.ListView();
			this.colCamNo = new System.Windows.Forms.ColumnHeader();
			this.colCamName = new System.Windows.Forms.ColumnHeader();
			this.BtnCamChg = new System.Windows.Forms.Button();
			this.TabView = new System.Windows.Forms.TabPage();
			this.lvView = new System.Windows.Forms.ListView();
			this.colViewNo = new System.Windows.Forms.ColumnHeader();
			this.colViewName = new System.Windows.Forms.ColumnHeader();
			this.BtnViewChg = new System.Windows.Forms.Button();
			this.TabSeq = new System.Windows.Forms.TabPage();
			this.lvSeq = new System.Windows.Forms.ListView();
			this.colSeqNo = new System.Windows.Forms.ColumnHeader();
			this.colSeqName = new System.Windows.Forms.ColumnHeader();
			this.BtnSeqChg = new System.Windows.Forms.Button();
			this.TabAlarm = new System.Windows.Forms.TabPage();
			this.lvAlm = new System.Windows.Forms.ListView();
			this.colAlarmNo = new System.Windows.Forms.ColumnHeader();
			this.colAlarmName = new System.Windows.Forms.ColumnHeader();
			this.BtnAlarmChg = new System.Windows.Forms.Button();
			this.menu = new System.Windows.Forms.MenuStrip();
			this.MenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemFileRead = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemFileWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemDecImp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDecExp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDisp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemVer = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.TabControl1.SuspendLayout();
			this.TabCam.SuspendLayout();
			this.TabView.SuspendLayout();
			this.TabSeq.SuspendLayout();
			this.TabAlarm.SuspendLayout();
			this.menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl1
			// 
			this.TabControl1.Controls.Add(this.TabCam);
			this.TabControl1.Controls.Add(this.TabView);
			this.TabControl1.Controls.Add(this.TabSeq);
			this.TabControl1.Controls.Add(this.TabAlarm);
			this.TabControl1.Location = new System.Drawing.Point(22, 33);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(401, 380);
			this.TabControl1.TabIndex = 1;
			this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
			// 
			// TabCam
			// 
			this.TabCam.Controls.Add(this.lvCam);
			this.TabCam.Controls.Add(this.BtnCamChg);
			this.TabCam.Location = new System.Drawing.Point(4, 22);
			this.TabCam.Name = "TabCam";
			this.TabCam.Padding = new System.Windows.Forms.Padding(3);
			this.TabCam.Size = new System.Drawing.Size(393, 354);
			this.TabCam.TabIndex = 0;
			this.TabCam.Text = "カメラ";
			this.TabCam.UseVisualStyleBackColor = true;
			// 
			// lvCam
			// 
			this.lvCam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colCamNo,
			this.colCamName});
			this.lvCam.FullRowSelect = true;
			this.lvCam.GridLines = true;
			this.lvCam.Location = new System.Drawing.Point(20, 54);
			this.lvCam.MultiSelect = false;
			this.lvCam.Name = "lvCam";
			this.lvCam.Size = new System.Drawing.Size(351, 284);
			this.lvCam.TabIndex = 8;
			this.lvCam.UseCompatibleStateImageBehavior = false;
			this.lvCam.View = System.Windows.Forms.View.Details;
			this.lvCam.SelectedIndexChanged += new System.EventHandler(this.lvCam_SelectedIndexChanged);
			this.lvCam.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewCam_MouseDoubleClick);
			// 
			// colCamNo
			// 
			this.colCamNo.Text = "No.";
			this.colCamNo.Width = 30;
			// 
			// colCamName
			// 
			this.colCamName.Text = "カメラ名";
			this.colCamName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colCamName.Width = 315;
			// 
			// BtnCamChg
			// 
			this.BtnCamChg.Enabled = false;
			this.BtnCamChg.Location = new System.Drawing.Point(288, 15);
			this.BtnCamChg.Name = "BtnCamChg";
			this.BtnCamChg.Size = new System.Drawing.Size(83, 22);
			this.BtnCamChg.TabIndex = 5;
			this.BtnCamChg.Text = "変更";
			this.BtnCamChg.UseVisualStyleBackColor = true;
			this.BtnCamChg.Click += new System.EventHandler(this.BtnCamChg_Click);
			// 
			// TabView
			// 
			this.TabView.Controls.Add(this.lvView);
			this.TabView.Controls.Add(this.BtnViewChg);
			this.TabView.Location = new System.Drawing.Point(4, 22);
			this.TabView.Name = "TabView";
			this.TabView.Padding = new System.Windows.Forms.Padding(3);
			this.TabView.Size = new System.Drawing.Size(393, 354);
			this.TabView.TabIndex = 1;
			this.TabView.Text = "ビュー";
			this.TabView.UseVisualStyleBackColor = true;
			// 
			// lvView
			// 
			this.lvView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colViewNo,
			this.colViewName});
			this.lvView.FullRowSelect = true;
			this.lvView.GridLines = true;
			this.lvView.Location = new System.Drawing.Point(20, 54);
			this.lvView.MultiSelect = false;
			this.lvView.Name = "lvView";
			this.lvView.Size = new System.Drawing.Size(351, 284);
			this.lvView.TabIndex = 13;
			this.lvView.UseCompatibleStateImageBehavior = false;
			this.lvView.View = System.Windows.Forms.View.Details;
			this.lvView.SelectedIndexChanged += new System.EventHandler(this.lvView_SelectedIndexChanged);
			this.lvView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewView_MouseDoubleClick);
			// 
			// colViewNo
			// 
			this.colViewNo.Text = "No.";
			this.colViewNo.Width = 30;
			// 
			// colViewName
			// 
			this.colViewName.Text = "ビュー名";
			this.colViewName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colViewName.Width = 315;
			// 
			// BtnViewChg
			// 
			this.BtnViewChg.Enabled = false;
			this.BtnViewChg.Location = new System.Drawing.Point(288, 15);
			this.BtnViewChg.Name = "BtnViewChg";
			this.BtnViewChg.Size = new System.Drawing.Size(83, 22);
			this.BtnViewChg.TabIndex = 11;
			this.BtnViewChg.Text = "変更";
			this.BtnViewChg.UseVisualStyleBackColor = true;
			this.BtnViewChg.Click += new System.EventHandler(this.BtnViewChg_Click);
			// 
			// TabSeq
			// 
			this.TabSeq.Controls.Add(this.lvSeq);
			this.TabSeq.Controls.Add(this.BtnSeqChg);
			this.TabSeq.Location = new System.Drawing.Point(4, 22);
			this.TabSeq.Name = "TabSeq";
			this.TabSeq.Size = new System.Drawing.Size(393, 354);
			this.TabSeq.TabIndex = 2;
			this.TabSeq.Text = "シーケンシャル";
			this.TabSeq.UseVisualStyleBackColor = true;
			// 
			// lvSeq
			// 
			this.lvSeq.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colSeqNo,
			this.colSeqName});
			this.lvSeq.FullRowSelect = true;
			this.lvSeq.GridLines = true;
			this.lvSeq.Location = new System.Drawing.Point(20, 54);
			this.lvSeq.MultiSelect = false;
			this.lvSeq.Name = "lvSeq";
			this.lvSeq.Size = new System.Drawing.Size(351, 284);
			this.lvSeq.TabIndex = 13;
			this.lvSeq.UseCompatibleStateImageBehavior = false;
			this.lvSeq.View = System.Windows.Forms.View.Details;
			this.lvSeq.SelectedIndexChanged += new System.EventHandler(this.lvSeq_SelectedIndexChanged);
			this.lvSeq.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewSeq_MouseDoubleClick);
			// 
			// colSeqNo
			// 
			this.colSeqNo.Text = "No.";
			this.colSeqNo.Width = 30;
			// 
			// colSeqName
			// 
			this.colSeqName.Text = "シーケンシャル名";
			this.colSeqName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colSeqName.Width = 315;
			// 
			// BtnSeqChg
			// 
			this.BtnSeqChg.Enabled = false;
			this.BtnSeqChg.Location = new System.Drawing.Point(288, 15);
			this.BtnSeqChg.Name = "BtnSeqChg";
			this.BtnSeqChg.Size = new System.Drawing.Size(83, 22);
			this.BtnSeqChg.TabIndex = 11;
			this.BtnSeqChg.Text = "変更";
			this.BtnSeqChg.UseVisualStyleBackColor = true;
			this.BtnSeqChg.Click += new System.EventHandler(this.BtnSeqChg_Click);
			// 
			// TabAlarm
			// 
			this.TabAlarm.Controls.Add(this.lvAlm);
			this.TabAlarm.Controls.Add(this.BtnAlarmChg);
			this.TabAlarm.Location = new System.Drawing.Point(4, 22);
			this.TabAlarm.Name = "TabAlarm";
			this.TabAlarm.Size = new System.Drawing.Size(393, 354);
			this.TabAlarm.TabIndex = 4;
			this.TabAlarm.Text = "アラーム";
			this.TabAlarm.UseVisualStyleBackColor = true;
			// 
			// lvAlm
			// 
			this.lvAlm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colAlarmNo,
			this.colAlarmName});
			this.lvAlm.FullRowSelect = true;
			this.lvAlm.GridLines = true;
			this.lvAlm.Location = new System.Drawing.Point(20, 54);
			this.lvAlm.MultiSelect = false;
			this.lvAlm.Name = "lvAlm";
			this.lvAlm.Size = new System.Drawing.Size(351, 284);
			this.lvAlm.TabIndex = 18;
			this.lvAlm.UseCompatibleStateImageBehavior = false;
			this.lvAlm.View = System.Windows.Forms.View.Details;
			this.lvAlm.SelectedIndexChanged += new System.EventHandler(this.lvAlm_SelectedIndexChanged);
			this.lvAlm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewAlarm_MouseDoubleClick);
			// 
			// colAlarmNo
			// 
			this.colAlarmNo.Text = "No.";
			this.colAlarmNo.Width = 30;
			// 
			// colAlarmName
			// 
			this.colAlarmName.Text = "カメラ名";
			this.colAlarmName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colAlarmName.Width = 315;
			// 
			// BtnAlarmChg
			// 
			this.BtnAlarmChg.Enabled = false;
			this.BtnAlarmChg.Location = new System.Drawing.Point(288, 15);
			this.BtnAlarmChg.Name = "BtnAlarmChg";
			this.BtnAlarmChg.Size = new System.Drawing.Size(83, 22);
			this.BtnAlarmChg.TabIndex = 9;
			this.BtnAlarmChg.Text = "変更";
			this.BtnAlarmChg.UseVisualStyleBackColor = true;
			this.BtnAlarmChg.Click += new System.EventHandler(this.BtnAlarmChg_Click);
			// 
			// menu
			// 
			this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItemSetting,
			this.MenuItemHelp});
			this.menu.Location = new System.Drawing.Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Size = new System.Drawing.Size(440, 26);
			this.menu.TabIndex = 3;
			this.menu.Text = "menuStrip1";
			// 
			// MenuItemSetting
			// 
			this.MenuItemSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItemFileRead,
			this.MenuItemFileWrite,
			this.toolStripSeparator1,
			this.MenuItemDecImp,
			this.MenuItemDecExp,
			this.toolStripSeparator2,
			this.MenuItemEnd});
			this.MenuItemSetting.Name = "MenuItemSetting";
			this.MenuItemSetting.Size = new System.Drawing.Size(44, 22);
			this.MenuItemSetting.Text = "設定";
			// 
			// MenuItemFileRead
			// 
			this.MenuItemFileRead.Name = "MenuItemFileRead";
			this.MenuItemFileRead.Size = new System.Drawing.Size(208, 22);
			this.MenuItemFileRead.Text = "ファイルから読み出す";
			this.MenuItemFileRead.Click += new System.EventHandler(this.MenuItemFileRead_Click);
			// 
			// MenuItemFileWrite
			// 
			this.MenuItemFileWrite.Enabled = false;
			this.MenuItemFileWrite.Name = "MenuItemFileWrite";
			this.MenuItemFileWrite.Size = new System.Drawing.Size(208, 22);
			this.MenuItemFileWrite.Text = "ファイルに保存する";
			this.MenuItemFileWrite.Click += new System.EventHandler(this.MenuItemFileWrite_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(205, 6);
			// 
			// MenuItemDecImp
			// 
			this.MenuItemDecImp.Name = "MenuItemDecImp";
			this.MenuItemDecImp.Size = new System.Drawing.Size(208, 22);
			this.MenuItemDecImp.Text = "デコーダーから読み出す";
			this.MenuItemDecImp.Click += new System.EventHandler(this.MenuItemDecImp_Click);
			// 
			// MenuItemDecExp
			// 
			this.MenuItemDecExp.Enabled = false;
			this.MenuItemDecExp.Name = "MenuItemDecExp";
			this.MenuItemDecExp.Size = new System.Drawing.Size(208, 22);
			this.MenuItemDecExp.Text = "デコーダーに反映する";
			this.MenuItemDecExp.Click += new System.EventHandler(this.MenuItemDecExp_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(205, 6);
			// 
			// MenuItemEnd
			// 
			this.MenuItemEnd.Name = "MenuItemEnd";
			this.MenuItemEnd.Size = new System.Drawing.Size(208, 22);
			this.MenuItemEnd.Text = "終了";
			this.MenuItemEnd.Click += new System.EventHandler(this.MenuItemEnd_Click);
			// 
			// MenuItemHelp
			// 
			this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItemDisp,
			this.toolStripSeparator3,
			this.MenuItemVer});
			this.MenuItemHelp.Name = "MenuItemHelp";
			this.MenuItemHelp.Size = new System.Drawing.Size(56, 22);
			this.MenuItemHelp.Text = "ヘルプ";
			// 
			// MenuItemDisp
			// 
			this.MenuItemDisp.Name = "MenuItemDisp";
			this.MenuItemDisp.Size = new System.Drawing.Size(160, 22);
			this.MenuItemDisp.Text = "ヘルプの表示";
			this.MenuItemDisp.Click += new System.EventHandler(this.MenuItemDisp_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
			// 
			// MenuItemVer
			// 
			this.MenuItemVer.Name = "MenuItemVer";
			this.MenuItemVer.Size = new System.Drawing.Size(160, 22);
			this.MenuItemVer.Text = "バージョン情報";
			this.MenuItemVer.Click += new System.EventHandler(this.MenuItemVer_Click);
			// 
			// openFileDlg
			// 
			this.openFileDlg.FileName = "openFileDialog1";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 446);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.menu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menu;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VN-D5 日本語入力ツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Closed);
			this.Load += new System.EventHandler(this.Form_Load);
			this.TabControl1.ResumeLayout(false);
			this.TabCam.ResumeLayout(false);
			this.TabView.ResumeLayout(false);
			this.TabSeq.ResumeLayout(false);
			this.TabAlarm.ResumeLayout(false);
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		internal System.Windows.Forms.TabControl TabControl1;
		internal System.Windows.Forms.TabPage TabCam;
		internal System.Windows.Forms.Button BtnCamChg;
		internal System.Windows.Forms.TabPage TabView;
		internal System.Windows.Forms.Button BtnViewChg;
		internal System.Windows.Forms.TabPage TabSeq;
		internal System.Windows.Forms.Button BtnSeqChg;
		internal System.Windows.Forms.TabPage TabAlarm;
		internal System.Windows.Forms.Button BtnAlarmChg;
		private System.Windows.Forms.MenuStrip menu;
		private System.Windows.Forms.ToolStripMenuItem MenuItemSetting;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFileRead;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFileWrite;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDecImp;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDecExp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem MenuItemEnd;
		private System.Windows.Forms.ListView lvCam;
		private System.Windows.Forms.ColumnHeader colCamNo;
		private System.Windows.Forms.ColumnHeader colCamName;
		private System.Windows.Forms.ListView lvView;
		private System.Windows.Forms.ColumnHeader colViewNo;
		private System.Windows.Forms.ColumnHeader colViewName;
		private System.Windows.Forms.ListView lvSeq;
		private System.Windows.Forms.ColumnHeader colSeqNo;
		private System.Windows.Forms.ColumnHeader colSeqName;
		private System.Windows.Forms.ListView lvAlm;
		private System.Windows.Forms.ColumnHeader colAlarmNo;
		private System.Windows.Forms.ColumnHeader colAlarmName;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.SaveFileDialog saveFileDlg;
		private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDisp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem MenuItemVer;
	}
}
