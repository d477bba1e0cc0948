// Part of the stand-in for the VN-D5 decoder device, which this project does not have.
using System.Xml;

namespace VN_D5_JapaneseInput.Stub
{
    /// <summary>
    /// The decoder's factory settings, built in code: every tag XmlReadWrite reads, with every
    /// camera, view, sequence and alarm terminal unregistered. The tests build their files on it.
    /// </summary>
    public static class SettingsFile
    {
        public static XmlDocument Create()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Setting");
            doc.AppendChild(root);
            Add(Add(root, CommonClass.TagNetwork, null), CommonClass.TagIP, "127.0.0.1");
            Add(Add(root, CommonClass.TagMonitor, null), CommonClass.TagResolution, "0");
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                XmlElement camera = Add(root, CommonClass.TagCamera, null, i.ToString(CommonClass.IDFormatDigit3));
                Add(camera, CommonClass.TagCamName, string.Empty);
                Add(camera, CommonClass.TagCamIP, CommonClass.UnregIP);
            }
            for (int i = 0; i < CommonClass.MaxView; i++)
            {
                XmlElement view = Add(root, CommonClass.TagView, null, i.ToString(CommonClass.IDFormatDigit2));
                Add(view, CommonClass.TagViewName, string.Empty);
                Add(view, CommonClass.TagSplit, CommonClass.DivPattern4.ToString());
                for (int j = 0; j < CommonClass.MaxPattern; j++)
                {
                    Add(view, CommonClass.TagRegCam, CommonClass.UnRegistered.ToString(), j.ToString(CommonClass.IDFormatDigit2));
                }
            }
            for (int i = 0; i < CommonClass.MaxSeq; i++)
            {
                XmlElement seq = Add(root, CommonClass.TagSeq, null, i.ToString(CommonClass.IDFormatDigit2));
                Add(seq, CommonClass.TagSeqName, string.Empty);
                Add(seq, CommonClass.TagSplit, CommonClass.DivPattern1.ToString());
                for (int j = 0; j < CommonClass.Max1SeqCamView; j++)
                {
                    Add(seq, CommonClass.TagRegCamView, CommonClass.UnRegistered.ToString(), j.ToString(CommonClass.IDFormatDigit2));
                }
            }
            for (int i = 0; i < CommonClass.MaxCamera; i++)
            {
                XmlElement alarm = Add(root, CommonClass.TagAlarm, null, i.ToString(CommonClass.IDFormatDigit3));
                // Terminal 0 is the motion entry, 1 to MaxAlarmTerm the alarm terminals.
                for (int j = 0; j <= CommonClass.MaxAlarmTerm; j++)
                {
                    XmlElement term = Add(alarm, CommonClass.TagAlarmTerm, null, j.ToString());
                    Add(term, CommonClass.TagEnable, CommonClass.SetOff.ToString());
                    Add(term, CommonClass.TagEnableStr, CommonClass.SetOff.ToString());
                    Add(term, CommonClass.TagStr, string.Empty);
                }
            }
            return doc;
        }

        private static XmlElement Add(XmlElement parent, string name, string text, string id = null)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            if (id != null)
            {
                element.SetAttribute(CommonClass.TagID, id);
            }
            if (text != null)
            {
                element.InnerText = text;
            }
            parent.AppendChild(element);
            return element;
        }
    }
}
