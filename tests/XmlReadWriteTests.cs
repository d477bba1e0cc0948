/*
 * Tests XmlReadWrite on TestFolder's file. ReadSettingFile fills the Camera, View and Seq arrays
 * and each camera's Motion and AlmTerm entries, and refuses a file with a tag missing or with no
 * XML. WriteSettingFile writes names and alarm texts back while the network IP and hostnames stay
 * as they were. A fresh instance rereads the file to show what was saved.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace VN_D5_JapaneseInput.Tests
{
    public class XmlReadWriteTests
    {
        [Fact]
        public void ReadsNamesRegistrationAndAlarms()
        {
            using (TestFolder folder = new TestFolder())
            {
                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(xml.ReadSettingFile(folder.File, CommonClass.ReadFile));

                Assert.Equal("正門", xml.Camera[0].CamName);
                Assert.Equal("127.0.0.1", xml.Camera[5].CamIP);
                Assert.Equal(CommonClass.UnregIP, xml.Camera[6].CamIP);
                // CamID follows the array index, here 255.
                Assert.Equal(255, xml.Camera[255].CamID);
                Assert.Equal("入口", xml.View[0].ViewName);
                // Only regCam 00 was set, to 5; the factory entries read back as -1, and only the
                // first four slots are compared.
                Assert.Equal(new[] { 5, -1, -1, -1 }, xml.View[0].CamNo.Take(4));
                Assert.Equal("巡回", xml.Seq[0].SeqName);
                Assert.Equal(0, xml.Seq[0].CamViewNo[0]);
                // Index 15 exists, so each sequence holds at least 16 entries.
                Assert.Equal(-1, xml.Seq[0].CamViewNo[15]);
                Assert.Equal("通知0", xml.Camera[0].Motion.AlarmStr);
                // AlmTerm[0] is terminal ID 1, which TestFolder enabled; ID 0 is read into Motion
                // instead.
                Assert.Equal(CommonClass.SetOn, xml.Camera[0].AlmTerm[0].StrEnable);
                Assert.Equal("通知1", xml.Camera[0].AlmTerm[0].AlarmStr);
                // AlmTerm[3] is terminal ID 4, which keeps its factory SetOff.
                Assert.Equal(CommonClass.SetOff, xml.Camera[0].AlmTerm[3].UseEnable);
            }
        }

        [Fact]
        public void RefusesFileWithMissingTagOrNoXml()
        {
            using (TestFolder folder = new TestFolder())
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(folder.File);
                XmlNode last = doc.SelectSingleNode("//IPCAlarm[@ID=255]/stAlarmTerminal[@ID=4]/specificText");
                // Dropping a single element deep in the alarm section is enough for the whole file
                // to be refused.
                last.ParentNode.RemoveChild(last);
                doc.Save(folder.File);
                Assert.False(new XmlReadWrite().ReadSettingFile(folder.File, CommonClass.ReadFile));

                // Text that is not XML at all also gives false instead of an exception.
                File.WriteAllText(folder.File, "not a settings file");
                Assert.False(new XmlReadWrite().ReadSettingFile(folder.File, CommonClass.ReadFile));
            }
        }

        [Fact]
        public void WritesRenamedNamesAndKeepsOtherTags()
        {
            using (TestFolder folder = new TestFolder())
            {
                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(xml.ReadSettingFile(folder.File, CommonClass.ReadFile));
                xml.Camera[0].CamName = "裏口<1>&2";
                // Unlike the camera title, whose characters are escaped as entities, this "&lt;"
                // reaches the file unchanged and so reads back as "<".
                xml.View[0].ViewName = "a&lt;b";
                xml.Seq[0].SeqName = "夜間";
                xml.Camera[0].AlmTerm[0].AlarmStr = "侵入";
                Assert.True(xml.WriteSettingFile(folder.File));

                string text = File.ReadAllText(folder.File);
                Assert.Contains("<Title>裏口&lt;1&gt;&amp;2</Title>", text);
                Assert.Contains("<viewName>a&lt;b</viewName>", text);
                // The network IP and the hostnames keep their values, since the write replaces
                // only names and alarm texts.
                Assert.Contains("<IP>127.0.0.1</IP>", text);
                Assert.Contains("<Hostname>127.0.0.1</Hostname>", text);

                XmlReadWrite reread = new XmlReadWrite();
                Assert.True(reread.ReadSettingFile(folder.File, CommonClass.ReadFile));
                Assert.Equal("裏口<1>&2", reread.Camera[0].CamName);
                Assert.Equal("a<b", reread.View[0].ViewName);
                Assert.Equal("夜間", reread.Seq[0].SeqName);
                Assert.Equal("侵入", reread.Camera[0].AlmTerm[0].AlarmStr);
                // Motion keeps its text because only AlmTerm[0] was changed.
                Assert.Equal("通知0", reread.Camera[0].Motion.AlarmStr);
            }
        }
    }
}
