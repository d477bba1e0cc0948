using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using VN_D5_JapaneseInput.Stub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VN_D5_JapaneseInput.Tests
{
    /// <summary>
    /// A temporary default folder with a settings file in which cameras 0 and 5, view 0 and
    /// sequence 0 are registered and camera 0's motion entry and first terminal have texts.
    /// </summary>
    public class TestFolder : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly string File;

        public TestFolder()
        {
            Directory.CreateDirectory(this.Folder);
            CommonClass.StrDefFolder = this.Folder;
            this.File = Path.Combine(this.Folder, "sample.xml");
            XmlDocument doc = SettingsFile.Create();
            Set(doc, "//Camera[@ID=000]/Title", "正門");
            Set(doc, "//Camera[@ID=000]/Hostname", "127.0.0.1");
            Set(doc, "//Camera[@ID=005]/Hostname", "127.0.0.1");
            Set(doc, "//RegView[@ID=00]/viewName", "入口");
            Set(doc, "//RegView[@ID=00]/regCam[@ID=00]", "5");
            Set(doc, "//RegSeq[@ID=00]/seqName", "巡回");
            Set(doc, "//RegSeq[@ID=00]/regDisp[@ID=00]", "0");
            for (int term = 0; term < 2; term++)
            {
                Set(doc, "//IPCAlarm[@ID=000]/stAlarmTerminal[@ID=" + term + "]/bEnable", "1");
                Set(doc, "//IPCAlarm[@ID=000]/stAlarmTerminal[@ID=" + term + "]/bSpecifyText", "1");
                Set(doc, "//IPCAlarm[@ID=000]/stAlarmTerminal[@ID=" + term + "]/specificText", "通知" + term);
            }
            doc.Save(this.File);
        }

        public static void Set(XmlDocument doc, string path, string text)
        {
            doc.SelectSingleNode(path).InnerText = text;
        }

        /// <summary>
        /// Runs the call on this thread and hands each form that opens meanwhile (a modal dialog or
        /// message box) to handle, which must close it.
        /// </summary>
        public static void WhileModal(Action<Form> handle, Action call)
        {
            using (Timer timer = new Timer())
            {
                timer.Interval = 300;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        handle(form);
                    }
                };
                timer.Start();
                call();
            }
        }

        public void Dispose()
        {
            Directory.Delete(this.Folder, true);
        }
    }
}
