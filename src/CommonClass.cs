/*
 * Holds the settings model for cameras, views and sequential displays, plus a static class of
 * shared constants and file helpers. The data classes size their arrays from CommonClass constants
 * when they are constructed, so changing a limit such as MaxPattern changes every new instance.
 * The constants supply XML tag names, raw HTTP request text, timeouts, UI captions and messages,
 * and the limits that the messages quote. CopyFile and CreateFolder report failure by returning
 * false. LogOutput appends timestamped lines to a daily file under the static StrDefFolder, so
 * that folder should be set before anything is logged.
 */
using System;
using System.IO;
using System.Text;

namespace VN_D5_JapaneseInput
{
    /// <summary>
    /// カメラ情報クラス
    /// </summary>
    public class CameraInf
    {
        /// <summary>
        /// Starts empty rather than null, so the getter returns null only if a caller assigns null.
        /// </summary>
        private string camName = string.Empty;
        private int camID;
        private string camIP = string.Empty;
        /// <summary>
        /// No default instance is created, so Motion is null until a caller assigns one.
        /// </summary>
        private AlarmInf motion;
        /// <summary>
        /// The array has MaxAlarmTerm (4) slots, but each slot holds a null reference until filled.
        /// The setter can replace the array with one of any length.
        /// </summary>
        private AlarmInf[] almTerm = new AlarmInf[CommonClass.MaxAlarmTerm];

        /// <summary>
        /// カメラ名プロパティ
        /// </summary>
        public string CamName
        {
            get { return camName; }
            set { camName = value; }
        }

        /// <summary>
        /// カメラIDプロパティ
        /// </summary>
        public int CamID
        {
            get { return camID; }
            set { camID = value; }
        }

        /// <summary>
        /// カメラIPアドレスプロパティ
        /// </summary>
        public string CamIP
        {
            get { return camIP; }
            set { camIP = value; }
        }

        /// <summary>
        /// 動き検知通知プロパティ
        /// </summary>
        public AlarmInf Motion
        {
            get { return motion; }
            set { motion = value; }
        }

        /// <summary>
        /// アラーム端子通知配列プロパティ
        /// </summary>
        public AlarmInf[] AlmTerm
        {
            // Returns the live array rather than a copy, so element writes by callers change this
            // camera's state.
            get { return almTerm; }
            set { almTerm = value; }
        }
    }

    /// <summary>
    /// シーケンシャル情報クラス
    /// </summary>
    public class SeqInf
    {
        private string seqName = string.Empty;
		private int seqNo;
        private int pattern;
        /// <summary>
        /// Sized by Max1SeqCamView (16). Every entry starts at 0 until it is assigned.
        /// </summary>
        private int[] camViewNo = new int[CommonClass.Max1SeqCamView];

        /// <summary>
        /// シーケンシャル名プロパティ
        /// </summary>
        public string SeqName
        {
            get { return seqName; }
            set { seqName = value; }
        }
		
		/// <summary>
        /// シーケンシャルNoプロパティ
        /// </summary>
        public int SeqNo
        {
            get { return seqNo; }
            set { seqNo = value; }
        }

        /// <summary>
        /// 分割パターンプロパティ
        /// </summary>
        public int Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }

        /// <summary>
        /// カメラビューNo配列プロパティ
        /// </summary>
        public int[] CamViewNo
        {
            // Returns the stored array itself, so changing its elements changes this sequence.
            get { return camViewNo; }
            set { camViewNo = value; }
        }
    }

    /// <summary>
    /// ビュー情報クラス
    /// </summary>
    public class ViewInf
    {
        private string viewName = string.Empty;
        private int viewNo;
        private int pattern;
        /// <summary>
        /// Sized by MaxPattern (16), the same as DivPattern16, so a view using the largest split
        /// has a slot for each pane.
        /// </summary>
        private int[] camNo = new int[CommonClass.MaxPattern];

        /// <summary>
        /// ビュー名プロパティ
        /// </summary>
        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }
		
        /// <summary>
        /// ビューNoプロパティ
        /// </summary>
        public int ViewNo
        {
            get { return viewNo; }
            set { viewNo = value; }
        }
		
        /// <summary>
        /// 分割パターンプロパティ
        /// </summary>
        public int Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }
		
		/// <summary>
        /// カメラ番号配列プロパティ
        /// </summary>
        public int[] CamNo
        {
            get { return camNo; }
            set { camNo = value; }
        }
    }

    /// <summary>
    /// 共通クラス
    /// </summary>
    public class CommonClass
    {
        #region "定数"

        //文字列定数
        public const string ModelName = "VN-D5";
        public const string AppName = "JapaneseInput";
        public const string JpnName = "日本語入力ツール";
        public const string Version = "Version";
        public const string CorpName = "(C)2018 DORMELIA Public && Industrial Systems Corporation";
        public const string ProgramNo = "SPL3385";
        public const string ExeName = "VN-D5_JapaneseInput";
        public const string UserAdmin = "admin";
        /// <summary>
        /// An all-zero address text, kept as its own constant so it can be compared as a string.
        /// </summary>
        public const string UnregIP = "0.0.0.0";
        
        //数値定数
        public const int MaxCamera = 256;
        public const int MaxView = 64;
        public const int MaxSeq = 16;
        public const int MaxAlarmTerm = 4;
        /// <summary>
        /// Allowed screen-split counts. Each count names how many panes a view shows, and the
        /// largest equals MaxPattern.
        /// </summary>
        public const int DivPattern1 = 1;
        public const int DivPattern4 = 4;
        public const int DivPattern6 = 6;
        public const int DivPattern9 = 9;
        public const int DivPattern12 = 12;
        public const int DivPattern16 = 16;
        /// <summary>
        /// Must stay at least the largest DivPattern value, because ViewInf.CamNo is allocated with
        /// this length.
        /// </summary>
        public const int MaxPattern = 16;
        public const int Max1SeqCamView = 16;
        public const int DefViewComp = 1000;
        public const int UnRegistered = -1;
        public const int DefPortNo = 80;
        /// <summary>
        /// Together with MaxPortNo this gives the inclusive range 1–65535 that MsgPortMiss quotes.
        /// </summary>
        public const int MinPortNo = 1;
        public const int MaxPortNo = 65535;
        public const int MinIP = 0;
        public const int MaxIPFst = 223;
        public const int MaxIP = 255;
        public const int SetOn = 1;
        public const int SetOff = 0;
        public const int WidthBar = 300;
        public const int WidthNoBar = 315;

        //XML文字列定数
        public const string TagCamera = "Camera";
		public const string TagView = "RegView";
		public const string TagSeq = "RegSeq";
        public const string TagAlarm = "IPCAlarm";

		public const string TagID = "ID";
        public const string TagCamName = "Title";
        public const string TagCamIP = "Hostname";
		public const string TagViewName = "viewName";
		public const string TagSplit = "splitPattern";
		public const string TagRegCam = "regCam";
		public const string TagSeqName = "seqName";
		public const string TagRegCamView = "regDisp";
		public const string TagAlarmTerm = "stAlarmTerminal";
		public const string TagEnable = "bEnable";
		public const string TagEnableStr = "bSpecifyText";
		public const string TagStr = "specificText";
		
		public const string TagNetwork = "Network";
        public const string TagIP = "IP";
        public const string TagMonitor = "MonitorInfo";
		public const string TagResolution = "nHdmiResolution";

        //文字列定数
        public const string ListNo = "No.";
        /// <summary>
        /// These are .NET custom numeric format strings that zero-pad numbers. For example,
        /// 7.ToString("000") gives "007" and 7.ToString("00") gives "07".
        /// </summary>
        public const string IDFormatDigit3 = "000";
        public const string IDFormatDigit2 = "00";
        public const string EscapeStr = "xmlescapestring";
        public const string XmlFile = "VN-D5.xml";
        public const string LogFile = "VN-D5_JapaneseInput.log";
        public const string HelpFile = "VN-D5_JapaneseInput.chm";
        public const string TitleOpen = "設定ファイルを開く";
        public const string TitleSave = "設定ファイルを保存";
        public const string FilterXml = "XMLファイル(*.xml)|*.xml";
        public const string TitleConfirm = "確認";
        public const string TitleSetFileErr = "設定ファイルエラー";
        public const string TitleSaveErr = "ファイル保存失敗";
        public const string TitleConnectErr = "接続エラー";
        public const string TitleAuthErr = "認証エラー";
        public const string TitleIPNone = "IPアドレス未入力";
        public const string TitlePortNone = "ポート番号未入力";
        public const string TitleIPMiss = "IPアドレス形式エラー";
        public const string TitlePortMiss = "ポート番号範囲外";
        public const string TitlePassMiss = "パスワード入力エラー";
        public const string TitleNoRes = "応答なし";
        public const string TitleErrRes = "応答エラー";
        public const string MsgNosave1 = "設定ファイルが保存されていません。";
        public const string MsgNosave2 = "設定内容は破棄されますがよろしいですか？";
        public const string MsgNosaveEnd1 = "設定ファイルが保存されていません。";
        public const string MsgNosaveEnd2 = "終了してもよろしいですか？";
        public const string MsgSetFileErr = "はVN-D5の設定ファイルではありません。";
        public const string MsgSaveErr1 = "別のプロセスで使用中の為";
        public const string MsgSaveErr2 = "に保存できませんでした。";
        public const string MsgSetFileRead1 = "デコーダーから設定ファイルを読み出します。";
        public const string MsgSetFileRead2 = "必要な情報を入力してください。";
        public const string MsgSetFileWrite1 = "デコーダーに設定ファイルの内容を反映します。";
        public const string MsgSetFileWrite2 = "必要な情報を入力してください。";
        public const string MsgConnectErr1 = "デコーダーへの接続に失敗しました。";
        public const string MsgConnectErr2 = "IPアドレス、ポート番号を確認してください。";
        public const string MsgAuthErr1 = "認証に失敗しました。";
        public const string MsgAuthErr2 = "adminのパスワードを確認してください。";
        public const string MsgWriteErr = "送信に失敗しました。";
        public const string MsgReadEnd = "読み出しが完了しました。";
        public const string MsgWriteEnd = "反映が完了しました。";
        public const string MsgIPNone = "IPアドレスを入力してください。";
        public const string MsgPortNone = "ポート番号を入力してください。";
        public const string MsgIPMiss = "IPアドレスは0.0.0.0～223.255.255.255を入力してください。";
        public const string MsgPortMiss = "ポート番号は1～65535を入力してください。";
        public const string MsgPassMiss = "パスワードは半角文字を入力してください。";
        public const string MsgNoRes = "デコーダーからの応答がありません。";
        public const string MsgNotD5 = "指定されたIPアドレスはVN-D5ではありません。";
        public const string MsgSveUnav = "サービスは利用できません。";
        public const string MsgOtherErr = "応答エラーが返されました。ステータスコード：";
        public const string LogTagNone = "タグがありません。";
        public const string FormCamera = "カメラ名変更";
        public const string FormView = "ビュー名変更";
        public const string FormSeq = "シーケンシャル名変更";
        public const string LblCamera = "カメラ名";
        public const string LblView = "ビュー名";
        public const string LblSeq = "シーケンシャル名";

        //HTTP文字列定数
        public const string HttpVer = "HTTP/1.1";
        public const string HttpHost = "Host: ";
        public const string HttpAuthBasic = "Authorization: Basic ";
        /// <summary>
        /// A fixed multipart part header. It always names the uploaded part and its file the same
        /// way, whatever local file was opened.
        /// </summary>
        public const string HttpContDispos = "Content-Disposition: form-data; name=\"System_Maintenance_File_ImportSetup\"; filename=\"VN-D5.xml\"";
        public const string HttpContType = "Content-Type: ";
        public const string HttpContLen = "Content-Length: ";
        public const string HttpContXml = "text/xml";
        /// <summary>
        /// The boundary token is appended directly after this text in the Content-Type header.
        /// </summary>
        public const string HttpContMulti = "multipart/form-data; boundary=";
        public const string HttpBoundaryPre = "----";
        /// <summary>
        /// In multipart/form-data, delimiter lines are the boundary prefixed with two hyphens. The
        /// closing delimiter also ends with two hyphens.
        /// </summary>
        public const string HttpBoundaryRear = "--";

        //CGI文字列定数
        public const string CgiReqImport = "POST /setupimport HTTP/1.1";
        public const string CgiReqExport = "GET /newlang1/VN-D5.xml HTTP/1.1";
        /// <summary>
        /// Status codes checked in responses. 401 pairs with the authentication messages, and 404
        /// pairs with MsgNotD5.
        /// </summary>
        public const int CgiResOk = 200;
        public const int CgiResAuthErr = 401;
        public const int CgiResNotD5 = 404;
        /// <summary>
        /// Sending is allowed six times longer than connecting or receiving, at 60000 against
        /// 10000.
        /// </summary>
        public const int ConnectTimeoutVal = 10000;
        public const int ReceiveTimeoutVal = 10000;
        public const int SendTimeoutVal = 60000;
        public const string TimeoutMsg = "接続済みの呼び出し先が一定の時間を過ぎても正しく応答しなかったため、接続できませんでした。または接続済みのホストが応答しなかったため、確立された接続は失敗しました。";
        public const string NoresMsg = "レスポンスを受信できませんでした。";
        
        //バッファサイズ定数（64KByte）
        public const int RcvBufSize = 65536;

        //インポートステータス
        public const int ReadNone = 0;
        public const int ReadFile = 1;
        public const int ReadDecorder = 2;

        //タブコントロールのインデックス
        public const int CameraTabIdx = 0;
        public const int ViewTabIdx = 1;
        public const int SeqTabIdx = 2;
        public const int AlarmTabIdx = 3;

        //プログレスバー
        public const int ProBar0 = 0;
        public const int ProBar25 = 25;
        public const int ProBar50 = 50;
        public const int ProBar75 = 75;
        public const int ProBar100 = 100;
        #endregion

        #region "プロパティ（フォルダ、ファイル管理用）"
        //デフォルト保存用
        private static string strDefFolder = string.Empty;
        public static string StrDefFolder
        {
            get
            { return strDefFolder; }
            set
            { strDefFolder = value; }
        }
        #endregion

        #region "メソッド（共通）"

        /// <summary>
        /// ファイルコピー処理
        /// </summary>
        /// <param name="orgfile">オリジナルのファイルパス</param>
        /// <param name="prevfile">生成後のファイルパス</param>
        public static bool CopyFile(string orgfile, string prevfile)
        {
            //結果変数
            bool bRes = false;

            //引数チェック
            if (string.IsNullOrEmpty(orgfile) || string.IsNullOrEmpty(prevfile))
            {
                // A null or empty path on either side fails with no file-system access.
                return bRes;
            }

            // A missing source returns false before File.Copy is attempted.
            if (!File.Exists(orgfile))
            {
                return bRes;
            }

            //ファイルをコピーを行います。同名のファイルが存在した場合は、上書きを行います。
            try
            {
                // The true flag overwrites an existing target. Any IOException, such as a locked
                // file or missing target directory, returns false without logging. Other
                // exceptions, such as UnauthorizedAccessException or ArgumentException, are logged
                // and then rethrown to the caller.
                File.Copy(orgfile, prevfile, true);
            }
            catch(IOException)
            {
                //ファイル失敗処理
                return bRes;
            }
            catch(Exception e)
            {
                //その他の例外処理

                //ログ出力
                LogOutput(e.ToString());

                //例外を再スロー
                throw;
            }

            // Reached only when File.Copy completed without throwing.
            return true;
        }

        /// <summary>
        /// ディレクトリ生成処理
        /// </summary>
        /// <param name="folder">フォルダパス</param>
        public static bool CreateFolder(string folder)
        {
            //引数チェック
            if (string.IsNullOrEmpty(folder))
            {
                // An empty or null path is treated as failure, not as the current directory.
                return false;
            }

            // An existing folder counts as success. CreateDirectory also creates any missing
            // parent folders.
            if (!Directory.Exists(folder))
            {
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch(Exception)
                {
                    // Any failure, including bad path characters or denied access, becomes false
                    // with nothing logged.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="str">エラー文字列</param>
        public static void LogOutput(string str)
        {
            //文字列がNULLか空白の場合はリターン
            if (string.IsNullOrEmpty(str))
            {
                // A null or empty message writes nothing and does not create the log file.
                return;
            }

            StreamWriter sw = null;

            // The empty catch swallows every exception, so logging never throws. This matters
            // inside CopyFile's catch, where the original exception must still be rethrown.
            try
            {
                // Opens in append mode, so each call adds to that day's file and creates it if
                // absent. The file name is prefixed with a yyyyMMdd date. DateTime.Now is read
                // separately here and below, so near midnight a line can carry a timestamp from a
                // different day than its file name.
                using (sw = new StreamWriter(strDefFolder + "\\" + DateTime.Now.ToString("yyyyMMdd") + "_" + CommonClass.LogFile, true, Encoding.GetEncoding("UTF-8")))
                {
                    // Each entry is one line: the local time to the second, a tab, then the
                    // message.
                    sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + str);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
