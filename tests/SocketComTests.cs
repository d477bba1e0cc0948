/*
 * Tests SocketCom against the stub decoder server on the loopback address. StartServer copies the
 * test settings file to decoder.xml, which the server sends and replaces. ReadDecorder downloads
 * into the file in the default folder and WriteDecorder uploads a file. The tests stop the server
 * before checking its stored file. On failure a call returns false after showing a message box,
 * which CloseMessageBoxes closes while recording its title.
 */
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
        /// <summary>
        /// Both the server and the client are given this password; passing any other drives the
        /// authentication failure.
        /// </summary>
        private const string Password = "pass1234";

        /// <summary>
        /// Starts the stand-in on a free port, serving a copy of the folder's settings file.
        /// </summary>
        private static DecorderServer StartServer(TestFolder folder)
        {
            // File.Copy throws if decoder.xml already exists, so StartServer runs once per
            // TestFolder.
            File.Copy(folder.File, StubFile(folder));
            // With port 0 the server is given a port by the system, and server.Port reports which
            // one.
            DecorderServer server = new DecorderServer(0, Password, StubFile(folder));
            server.Start();
            return server;
        }

        private static string StubFile(TestFolder folder)
        {
            return Path.Combine(folder.Folder, "decoder.xml");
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
        private static List<string> CloseMessageBoxes(Action call)
        {
            List<string> titles = new List<string>();
            // Every open form is closed at each 300 ms tick, and the titles are recorded in the
            // order the forms were handled.
            TestFolder.WhileModal(form => { titles.Add(form.Text); form.Close(); }, call);
            return titles;
        }

        [Fact]
        public void ReadDecorderSavesTheSettingsThatFillTheLists()
        {
            using (TestFolder folder = new TestFolder())
            {
                DecorderServer server = StartServer(folder);
                // TestFolder pointed StrDefFolder at its temporary folder, so this file is deleted
                // together with that folder.
                string file = Path.Combine(CommonClass.StrDefFolder, CommonClass.XmlFile);

                Assert.True(new SocketCom().ReadDecorder(Decorder(server.Port, Password), file));
                server.Stop();
                // The download is saved unchanged, byte for byte the file the server holds.
                Assert.Equal(File.ReadAllBytes(StubFile(folder)), File.ReadAllBytes(file));

                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(xml.ReadSettingFile(file, CommonClass.ReadDecorder));
                Assert.Equal("正門", xml.Camera[0].CamName);
                // The file matched the server's copy before reading but holds EscapeStr as its IP
                // afterwards, so reading in ReadDecorder mode writes the file back with the
                // network IP replaced.
                Assert.Contains("<IP>" + CommonClass.EscapeStr + "</IP>", File.ReadAllText(file));
            }
        }

        [Fact]
        public void WriteDecorderChangesTheDecoderSettings()
        {
            using (TestFolder folder = new TestFolder())
            {
                DecorderServer server = StartServer(folder);
                string file = Path.Combine(CommonClass.StrDefFolder, CommonClass.XmlFile);
                DecorderInf decorder = Decorder(server.Port, Password);
                SocketCom socketCom = new SocketCom();
                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(socketCom.ReadDecorder(decorder, file));
                Assert.True(xml.ReadSettingFile(file, CommonClass.ReadDecorder));
                xml.Camera[0].CamName = "裏口";
                // The change is saved to the local file first, because WriteDecorder uploads that
                // file.
                Assert.True(xml.WriteSettingFile(file));

                Assert.True(socketCom.WriteDecorder(decorder, file));
                server.Stop();
                XmlDocument stored = new XmlDocument();
                stored.Load(StubFile(folder));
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
                DecorderServer server = StartServer(folder);
                string file = Path.Combine(CommonClass.StrDefFolder, CommonClass.XmlFile);
                // result starts true, so the false asserted below shows that the call itself
                // returned false.
                bool result = true;

                List<string> titles = CloseMessageBoxes(() => result = new SocketCom().ReadDecorder(Decorder(server.Port, "wrong"), file));
                Assert.False(result);
                Assert.Equal(new[] { CommonClass.TitleAuthErr }, titles);
                // A failed authentication leaves no downloaded file behind.
                Assert.False(File.Exists(file));

                // The port is kept before Stop, so the write aims at an address where nothing is
                // listening any more.
                int port = server.Port;
                server.Stop();
                result = true;
                titles = CloseMessageBoxes(() => result = new SocketCom().WriteDecorder(Decorder(port, Password), folder.File));
                Assert.False(result);
                Assert.Equal(new[] { CommonClass.TitleConnectErr }, titles);
            }
        }
    }
}
