/*
 * Maps the settings XML file to fixed arrays of camera, view and sequence records and writes
 * edited names and alarm texts back. ReadSettingFile loads the file into the shared xmlDoc, then
 * fills cameras, views, sequences and alarm settings in that order under a progress form; the
 * first missing tag or bad number stops it with false. Every lookup takes the first node an XPath
 * query finds, with GetStringTag decoding and SetStringTag encoding three basic entities.
 * WriteSettingFile reloads the file and overwrites only name and alarm-text nodes, keeping the
 * rest. Records are created once in the constructor and overwritten in place by each read.
 */
namespace VN_D5_JapaneseInput
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class XmlReadWrite
    {
        /// <summary>
        /// Every slot of the three arrays is filled in Constructor, so the Get methods write
        /// straight into existing records; the outer loops run to the CommonClass limits, not to
        /// the array lengths.
        /// </summary>
        private CameraInf[] camera = new CameraInf[CommonClass.MaxCamera];
        private SeqInf[] seq = new SeqInf[CommonClass.MaxSeq];
        private ViewInf[] view = new ViewInf[CommonClass.MaxView];
        /// <summary>
        /// Holds the document from the latest LoadSettingFile; every lookup and edit goes through
        /// it.
        /// </summary>
        private XmlDocument xmlDoc;

        public XmlReadWrite()
        {
            this.Constructor();
        }

        private void Constructor()
        {
            this.xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities the file refers to.
            this.xmlDoc.XmlResolver = null;
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                this.camera[i] = new CameraInf();
                // Motion maps to stAlarmTerminal ID 0 and AlmTerm[j] to ID j+1 in GetAlmInf and
                // SetAlmInf.
                this.camera[i].Motion = new AlarmInf();
                for (int j = 0; j < CommonClass.MaxAlarmTerm; j++)
                {
                    this.camera[i].AlmTerm[j] = new AlarmInf();
                }
            }
            for (int k = 0; k < CommonClass.MaxView; k++)
            {
                this.view[k] = new ViewInf();
            }
            for (int m = 0; m < CommonClass.MaxSeq; m++)
            {
                this.seq[m] = new SeqInf();
            }
        }

        /// <summary>
        /// Reads enable flag, text flag and text for terminal 0 into Motion, then for terminals
        /// 1..MaxAlarmTerm into AlmTerm. The first missing tag is logged and returns false, leaving
        /// cameras already read with their new values.
        /// </summary>
        private bool GetAlmInf()
        {
            string path = string.Empty;
            string value = string.Empty;
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                // The unquoted ID such as 005 is an XPath number, so the ID attribute is compared
                // as a number and both ID="5" and ID="005" match.
                path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=0]/bEnable";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                // Convert.ToInt32 throws on non-numeric text; ReadSettingFile turns that, like a
                // missing tag, into a false return.
                this.Camera[i].Motion.UseEnable = Convert.ToInt32(value);
                path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=0]/bSpecifyText";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.Camera[i].Motion.StrEnable = Convert.ToInt32(value);
                path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=0]/specificText";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.Camera[i].Motion.AlarmStr = value;
                for (int j = 0; j < CommonClass.MaxAlarmTerm; j++)
                {
                    // For camera 2 and j = 0 this is
                    // //IPCAlarm[@ID=002]/stAlarmTerminal[@ID=1]/bEnable.
                    path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=" + (j + 1) + "]/bEnable";
                    value = this.GetStringTag(path);
                    if (value == null)
                    {
                        CommonClass.LogOutput(path + "タグがありません。");
                        return false;
                    }
                    this.Camera[i].AlmTerm[j].UseEnable = Convert.ToInt32(value);
                    path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=" + (j + 1) + "]/bSpecifyText";
                    value = this.GetStringTag(path);
                    if (value == null)
                    {
                        CommonClass.LogOutput(path + "タグがありません。");
                        return false;
                    }
                    this.Camera[i].AlmTerm[j].StrEnable = Convert.ToInt32(value);
                    path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=" + (j + 1).ToString() + "]/specificText";
                    value = this.GetStringTag(path);
                    if (value == null)
                    {
                        CommonClass.LogOutput(path + "タグがありません。");
                        return false;
                    }
                    this.Camera[i].AlmTerm[j].AlarmStr = value;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills name and host of each camera from Title and Hostname; CamID is the array index,
        /// not a value read from the file.
        /// </summary>
        private bool GetCamInf()
        {
            string path = string.Empty;
            string value = string.Empty;
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                path = "//Camera[@ID=" + i.ToString("000") + "]/Title";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.Camera[i].CamName = value;
                this.Camera[i].CamID = i;
                path = "//Camera[@ID=" + i.ToString("000") + "]/Hostname";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.Camera[i].CamIP = value;
            }
            return true;
        }

        /// <summary>
        /// Reads Max1SeqCamView regDisp entries for every sequence whatever its splitPattern,
        /// unlike GetViewInf, which reads only as many regCam entries as its pattern.
        /// </summary>
        private bool GetSeqInf()
        {
            string path = string.Empty;
            string value = string.Empty;
            for (int i = 0; i < CommonClass.MaxSeq; i++)
            {
                path = "//RegSeq[@ID=" + i.ToString("00") + "]/seqName";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.Seq[i].SeqName = value;
                // SeqNo is the array index, not read from the file.
                this.Seq[i].SeqNo = i;
                path = "//RegSeq[@ID=" + i.ToString("00") + "]/splitPattern";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.Seq[i].Pattern = Convert.ToInt32(value);
                for (int j = 0; j < CommonClass.Max1SeqCamView; j++)
                {
                    path = "//RegSeq[@ID=" + i.ToString("00") + "]/regDisp[@ID=" + j.ToString("00") + "]";
                    value = this.GetStringTag(path);
                    if (value == null)
                    {
                        CommonClass.LogOutput(path + "タグがありません。");
                        return false;
                    }
                    this.Seq[i].CamViewNo[j] = Convert.ToInt32(value);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first matching node's InnerXml with three entities decoded, or null when
        /// nothing matches, which every caller treats as a missing tag; an empty node gives an
        /// empty string and is accepted. Child elements would come back as raw markup. An invalid
        /// XPath is logged and rethrown.
        /// </summary>
        private string GetStringTag(string path)
        {
            string innerXml = null;
            if (string.IsNullOrEmpty(path))
            {
                return innerXml;
            }
            try
            {
                XmlNodeList list = this.xmlDoc.SelectNodes(path);
                if (list.Count > 0)
                {
                    innerXml = list[0].InnerXml;
                    // Only these three entities are decoded, and &amp; comes last, so "&amp;lt;"
                    // turns into "&lt;" and not "<".
                    innerXml = innerXml.Replace("&lt;", "<");
                    innerXml = innerXml.Replace("&gt;", ">");
                    innerXml = innerXml.Replace("&amp;", "&");
                }
            }
            catch (Exception exception)
            {
                CommonClass.LogOutput(exception.ToString());
                throw;
            }
            return innerXml;
        }

        /// <summary>
        /// Reads name and split pattern of each view, then regCam entries 0..Pattern-1 into CamNo.
        /// </summary>
        private bool GetViewInf()
        {
            string path = string.Empty;
            string value = string.Empty;
            for (int i = 0; i < CommonClass.MaxView; i++)
            {
                path = "//RegView[@ID=" + i.ToString("00") + "]/viewName";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.View[i].ViewName = value;
                this.View[i].ViewNo = i;
                path = "//RegView[@ID=" + i.ToString("00") + "]/splitPattern";
                value = this.GetStringTag(path);
                if (value == null)
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                this.View[i].Pattern = Convert.ToInt32(value);
                // The loop count comes from the file, so Pattern must not exceed the length of
                // CamNo; zero or less reads no cameras.
                for (int j = 0; j < this.View[i].Pattern; j++)
                {
                    path = "//RegView[@ID=" + i.ToString("00") + "]/regCam[@ID=" + j.ToString("00") + "]";
                    value = this.GetStringTag(path);
                    if (value == null)
                    {
                        CommonClass.LogOutput(path + "タグがありません。");
                        return false;
                    }
                    this.View[i].CamNo[j] = Convert.ToInt32(value);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false for a missing file or malformed XML without logging; any other load error,
        /// such as denied access, is logged and rethrown.
        /// </summary>
        private bool LoadSettingFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)
                || !File.Exists(fileName))
            {
                return false;
            }
            try
            {
                this.xmlDoc.Load(fileName);
            }
            catch (XmlException)
            {
                return false;
            }
            catch (Exception exception)
            {
                CommonClass.LogOutput(exception.ToString());
                throw;
            }
            return true;
        }

        /// <summary>
        /// Overwrites the content of //Network/IP and //MonitorInfo/nHdmiResolution with the fixed
        /// text "xmlescapestring" before a decoder-read file is saved. If the second tag is missing
        /// the first is already changed in memory, but ReadSettingFile then returns before saving.
        /// </summary>
        private bool ReplaceItem()
        {
            string path = string.Empty;
            path = "//Network/IP";
            if (!this.SetStringTag(path, "xmlescapestring"))
            {
                CommonClass.LogOutput(path + "タグがありません。");
                return false;
            }
            path = "//MonitorInfo/nHdmiResolution";
            if (!this.SetStringTag(path, "xmlescapestring"))
            {
                CommonClass.LogOutput(path + "タグがありません。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// kind picks what follows a successful read: ReadFile may copy the file to the default
        /// folder, ReadDecorder patches two items and saves the file back to fileName. Any other
        /// kind, an empty name, or a missing or malformed file returns false before the progress
        /// form appears.
        /// </summary>
        public bool ReadSettingFile(string fileName, int kind)
        {
            if (string.IsNullOrEmpty(fileName)
                || (kind != CommonClass.ReadFile && kind != CommonClass.ReadDecorder))
            {
                return false;
            }
            if (!this.LoadSettingFile(fileName))
            {
                return false;
            }
            // DoEvents lets the progress form paint before the reads below block the UI thread.
            ProcessForm form = new ProcessForm();
            form.Show();
            Application.DoEvents();
            try
            {
                // The bar steps through ProBar0, ProBar25, ProBar50 and ProBar75 as each section
                // starts; a failed section stops the rest but keeps the records already filled.
                form.ProVal = CommonClass.ProBar0;
                if (!this.GetCamInf())
                {
                    form.Close();
                    return false;
                }
                form.ProVal = CommonClass.ProBar25;
                if (!this.GetViewInf())
                {
                    form.Close();
                    return false;
                }
                form.ProVal = CommonClass.ProBar50;
                if (!this.GetSeqInf())
                {
                    form.Close();
                    return false;
                }
                form.ProVal = CommonClass.ProBar75;
                if (!this.GetAlmInf())
                {
                    form.Close();
                    return false;
                }
                form.Close();
            }
            catch (Exception exception) when (exception is FormatException || exception is OverflowException)
            {
                // Non-numeric or out-of-range numbers from Convert.ToInt32 land here; other
                // exceptions pass to the caller.
                form.Close();
                return false;
            }
            if (kind == CommonClass.ReadFile)
            {
                string pathRoot = Path.GetPathRoot(fileName);
                // DriveInfo takes no share root (\\server\share); a share is never removable.
                DriveInfo info = pathRoot.StartsWith("\\\\") ? null : new DriveInfo(pathRoot);
                // A file loaded from a fixed drive or a share isn't copied; only a failed copy from a
                // removable drive stops the read.
                if ((info != null && info.DriveType == DriveType.Removable)
                    && !CommonClass.CopyFile(fileName, CommonClass.StrDefFolder + "\\VN-D5.xml"))
                {
                    MessageBox.Show("別のプロセスで使用中の為" + Environment.NewLine + CommonClass.StrDefFolder + "\\VN-D5.xmlに保存できませんでした。", "ファイル保存失敗", MessageBoxButtons.OK);
                    return false;
                }
            }
            else
            {
                // Runs only for ReadDecorder; the edited document is saved over the file just
                // read.
                if (!this.ReplaceItem())
                {
                    return false;
                }
                if (!this.SaveSettingFile(fileName))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An IOException returns false; any other save error, including
        /// UnauthorizedAccessException, is logged and rethrown.
        /// </summary>
        private bool SaveSettingFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            try
            {
                this.xmlDoc.Save(fileName);
            }
            catch (IOException)
            {
                return false;
            }
            catch (Exception exception)
            {
                CommonClass.LogOutput(exception.ToString());
                throw;
            }
            return true;
        }

        /// <summary>
        /// Writes only the specificText of each terminal; bEnable and bSpecifyText keep their file
        /// values, so UseEnable and StrEnable changes are not saved.
        /// </summary>
        private bool SetAlmInf()
        {
            string path = string.Empty;
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=0]/specificText";
                if (!this.SetStringTag(path, this.Camera[i].Motion.AlarmStr))
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
                for (int j = 0; j < CommonClass.MaxAlarmTerm; j++)
                {
                    path = "//IPCAlarm[@ID=" + i.ToString("000") + "]/stAlarmTerminal[@ID=" + (j + 1).ToString() + "]/specificText";
                    if (!this.SetStringTag(path, this.Camera[i].AlmTerm[j].AlarmStr))
                    {
                        CommonClass.LogOutput(path + "タグがありません。");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes only Title; Hostname in the file stays as loaded.
        /// </summary>
        private bool SetCamInf()
        {
            string path = string.Empty;
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                path = "//Camera[@ID=" + i.ToString("000") + "]/Title";
                if (!this.SetStringTag(path, this.Camera[i].CamName))
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
            }
            return true;
        }

        private bool SetSeqInf()
        {
            string path = string.Empty;
            for (int i = 0; i < CommonClass.MaxSeq; i++)
            {
                path = "//RegSeq[@ID=" + i.ToString("00") + "]/seqName";
                if (!this.SetStringTag(path, this.Seq[i].SeqName))
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes value into the first node matching path and returns true, or false when nothing
        /// matches. A null value also returns false, which callers log as a missing tag. Assigning
        /// InnerXml parses the text, which after encoding holds no markup.
        /// </summary>
        private bool SetStringTag(string path, string value)
        {
            bool bRes = false;
            if (string.IsNullOrEmpty(path) || (value == null))
            {
                return bRes;
            }
            try
            {
                XmlNodeList list = this.xmlDoc.SelectNodes(path);
                if (list.Count > 0)
                {
                    // Existing entities are decoded first, then all three are re-encoded, so text
                    // that is already escaped is not escaped twice. For example "a&lt;b" and "a<b"
                    // both become "a&lt;b".
                    value = value.Replace("&lt;", "<");
                    value = value.Replace("&gt;", ">");
                    value = value.Replace("&amp;", "&");
                    value = value.Replace("&", "&amp;");
                    value = value.Replace("<", "&lt;");
                    value = value.Replace(">", "&gt;");
                    list[0].InnerXml = value;
                    bRes = true;
                }
            }
            catch (Exception exception)
            {
                CommonClass.LogOutput(exception.ToString());
                throw;
            }
            return bRes;
        }

        /// <summary>
        /// Writes only viewName; pattern and camera entries stay as in the file.
        /// </summary>
        private bool SetViewInf()
        {
            string path = string.Empty;
            for (int i = 0; i < CommonClass.MaxView; i++)
            {
                path = "//RegView[@ID=" + i.ToString("00") + "]/viewName";
                if (!this.SetStringTag(path, this.View[i].ViewName))
                {
                    CommonClass.LogOutput(path + "タグがありません。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads the file from disk so the patch starts from its current content, not from a
        /// document left by an earlier read. Cameras, views, sequences and alarms are written in
        /// that order, and the file is saved only when all succeed, so a failure leaves it
        /// unchanged on disk.
        /// </summary>
        public bool WriteSettingFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            if (!this.LoadSettingFile(fileName))
            {
                return false;
            }
            if (!this.SetCamInf())
            {
                return false;
            }
            if (!this.SetViewInf())
            {
                return false;
            }
            if (!this.SetSeqInf())
            {
                return false;
            }
            if (!this.SetAlmInf())
            {
                return false;
            }
            if (!this.SaveSettingFile(fileName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the live array: callers edit records in place, and WriteSettingFile reads them
        /// from here. A replacement array needs at least CommonClass.MaxCamera entries, since the
        /// loops run to that limit.
        /// </summary>
        public CameraInf[] Camera
        {
            get
            {
                return this.camera;
            }
            set
            {
                this.camera = value;
            }
        }

        /// <summary>
        /// Works like Camera, sized by MaxSeq.
        /// </summary>
        public SeqInf[] Seq
        {
            get
            {
                return this.seq;
            }
            set
            {
                this.seq = value;
            }
        }

        /// <summary>
        /// Works like Camera, sized by MaxView.
        /// </summary>
        public ViewInf[] View
        {
            get
            {
                return this.view;
            }
            set
            {
                this.view = value;
            }
        }
    }
}
