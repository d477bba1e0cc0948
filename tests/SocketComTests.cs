using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using VN_D5_JapaneseInput.Stub;
using Xunit;

namespace VN_D5_JapaneseInput.Tests
{
    public class SocketComTests
    {
        private const string Password = "pass1234";

        private static DecorderServer StartServer(TestFolder folder, string stubFile)
        {
            File.Copy(folder.File, stubFile);
            DecorderServer server = new DecorderServer(0, Password, stubFile);
            server.Start();
            return server;
        }

        private static DecorderInf Decorder(int port, string password)
        {
            DecorderInf decorder = new DecorderInf();
            decorder.DecIP = "127.0.0.1";
            decorder.PortNo = port;
            decorder.Password = password;
            return decorder;
        }

        /// <summary>
        /// Runs the call and closes each message box it shows; returns their titles.
        /// </summary>
        private static List<string> CloseMessageBoxes(Func<bool> call, out bool result)
        {
            List<string> titles = new List<string>();
            bool value = false;
            TestFolder.WhileModal(form => { titles.Add(form.Text); form.Close(); }, () => value = call());
            result = value;
            return titles;
        }

        [Fact]
        public void ReadDecorderSavesTheSettingsThatFillTheLists()
        {
            using (TestFolder folder = new TestFolder())
            {
                string stubFile = Path.Combine(folder.Folder, "decoder.xml");
                DecorderServer server = StartServer(folder, stubFile);
                string file = Path.Combine(CommonClass.StrDefFolder, CommonClass.XmlFile);

                Assert.True(new SocketCom().ReadDecorder(Decorder(server.Port, Password), file));
                server.Stop();
                Assert.Equal(File.ReadAllBytes(stubFile), File.ReadAllBytes(file));

                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(xml.ReadSettingFile(file, CommonClass.ReadDecorder));
                Assert.Equal("正門", xml.Camera[0].CamName);
                Assert.Contains("<IP>" + CommonClass.EscapeStr + "</IP>", File.ReadAllText(file));
            }
        }

        [Fact]
        public void WriteDecorderChangesTheDecoderSettings()
        {
            using (TestFolder folder = new TestFolder())
            {
                string stubFile = Path.Combine(folder.Folder, "decoder.xml");
                DecorderServer server = StartServer(folder, stubFile);
                string file = Path.Combine(CommonClass.StrDefFolder, CommonClass.XmlFile);
                DecorderInf decorder = Decorder(server.Port, Password);
                SocketCom socketCom = new SocketCom();
                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(socketCom.ReadDecorder(decorder, file));
                Assert.True(xml.ReadSettingFile(file, CommonClass.ReadDecorder));
                xml.Camera[0].CamName = "裏口";
                Assert.True(xml.WriteSettingFile(file));

                Assert.True(socketCom.WriteDecorder(decorder, file));
                server.Stop();
                XmlDocument stored = new XmlDocument();
                stored.Load(stubFile);
                Assert.Equal("裏口", stored.SelectSingleNode("//Camera[@ID=000]/Title").InnerText);
                Assert.Equal("127.0.0.1", stored.SelectSingleNode("//Network/IP").InnerText);
                Assert.Equal("0", stored.SelectSingleNode("//MonitorInfo/nHdmiResolution").InnerText);
            }
        }

        [Fact]
        public void FailuresReturnFalseAndShowTheirMessage()
        {
            using (TestFolder folder = new TestFolder())
            {
                string stubFile = Path.Combine(folder.Folder, "decoder.xml");
                DecorderServer server = StartServer(folder, stubFile);
                string file = Path.Combine(CommonClass.StrDefFolder, CommonClass.XmlFile);
                bool result;

                List<string> titles = CloseMessageBoxes(() => new SocketCom().ReadDecorder(Decorder(server.Port, "wrong"), file), out result);
                Assert.False(result);
                Assert.Equal(new[] { CommonClass.TitleAuthErr }, titles);
                Assert.False(File.Exists(file));

                int port = server.Port;
                server.Stop();
                titles = CloseMessageBoxes(() => new SocketCom().WriteDecorder(Decorder(port, Password), folder.File), out result);
                Assert.False(result);
                Assert.Equal(new[] { CommonClass.TitleConnectErr }, titles);
            }
        }
    }
}
