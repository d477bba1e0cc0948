/*
 * Tests MainForm through reflection, because the fields and handlers it needs are non-public:
 * Member reads a private field and Call invokes a private method. LoadedForm adjusts a TestFolder
 * file, reads it with the form's own XmlReadWrite and then calls AfterReadSetting, after which the
 * list views hold the settings. The tests then check row counts, which rows are grey, and renaming
 * through a modal RenameForm.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace VN_D5_JapaneseInput.Tests
{
    /// <summary>
    /// Drives MainForm's own handlers on a settings file, without Form_Load's default folder.
    /// </summary>
    public class MainFormTests
    {
        private static object Member(MainForm form, string name)
        {
            // GetField returns null for an unknown name, so a mistyped field name ends in a
            // NullReferenceException here.
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(MainForm form, string name, params object[] args)
        {
            // Invoke wraps any exception the handler throws in a TargetInvocationException.
            typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static MainForm LoadedForm(TestFolder folder)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(folder.File);
            // Sequence 2 shows view No.1, which is view index 0 (registered through camera 5).
            TestFolder.Set(doc, "//RegSeq[@ID=01]/splitPattern", "4");
            TestFolder.Set(doc, "//RegSeq[@ID=01]/regDisp[@ID=00]", "1");
            doc.Save(folder.File);
            MainForm form = new MainForm();
            // The file is read through the form's own xmlReadWrite field, not a new instance, so
            // AfterReadSetting and the rename handlers see these settings.
            Assert.True(((XmlReadWrite)Member(form, "xmlReadWrite")).ReadSettingFile(folder.File, CommonClass.ReadFile));
            Call(form, "AfterReadSetting", CommonClass.ReadFile);
            return form;
        }

        private static bool[] Grey(MainForm form, string list, int count)
        {
            ListView listView = (ListView)Member(form, list);
            // Only the first count rows are checked, and a row counts as grey only when its
            // BackColor equals Color.Gray.
            return listView.Items.Cast<ListViewItem>().Take(count).Select(item => item.BackColor == Color.Gray).ToArray();
        }

        [Fact]
        public void ReadFileFillsListsAndGreysUnregisteredRows()
        {
            using (TestFolder folder = new TestFolder())
            using (MainForm form = LoadedForm(folder))
            {
                Assert.Equal(CommonClass.MaxCamera, ((ListView)Member(form, "lvCam")).Items.Count);
                Assert.Equal(CommonClass.MaxView, ((ListView)Member(form, "lvView")).Items.Count);
                Assert.Equal(CommonClass.MaxSeq, ((ListView)Member(form, "lvSeq")).Items.Count);
                // Only cameras 0 and 5 have hostnames, so rows 0 and 5 are not grey and rows 1 to
                // 4 are.
                Assert.Equal(new[] { false, true, true, true, true, false }, Grey(form, "lvCam", 6));
                // View 0 has camera 5 registered, and view 1 has nothing registered.
                Assert.Equal(new[] { false, true }, Grey(form, "lvView", 2));
                // Sequence 0 shows view 0 and sequence 1 was given a view in LoadedForm, while
                // sequence 2 keeps the factory entries.
                Assert.Equal(new[] { false, false, true }, Grey(form, "lvSeq", 3));
                // Alarm row 0 is camera 0, which has a hostname and enabled terminals; row 1 has
                // neither.
                Assert.Equal(new[] { false, true }, Grey(form, "lvAlm", 2));
            }
        }

        [Theory]
        [InlineData("lvCam", "RenameCam")]
        [InlineData("lvView", "RenameView")]
        [InlineData("lvSeq", "RenameSeq")]
        public void RenameChangesTheRowAndTheSettings(string list, string rename)
        {
            using (TestFolder folder = new TestFolder())
            using (MainForm form = LoadedForm(folder))
            {
                ListView listView = (ListView)Member(form, list);
                // The list keeps a selection once its window exists.
                Assert.NotEqual(IntPtr.Zero, listView.Handle);
                // Row 0 is selected because the rename handlers act on the selected row.
                listView.Items[0].Selected = true;
                TestFolder.WhileModal(dialog =>
                {
                    // A form that is not a RenameForm is left open by this handler.
                    RenameForm renameForm = dialog as RenameForm;
                    if (renameForm != null)
                    {
                        renameForm.Txt = "新名称";
                        ((Button)renameForm.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                }, () => Call(form, rename));

                // Column 1 holds the name in all three lists.
                Assert.Equal("新名称", listView.Items[0].SubItems[1].Text);
                XmlReadWrite xml = (XmlReadWrite)Member(form, "xmlReadWrite");
                // These names start as 正門, 入口 and 巡回, so Contains holds only if the handler wrote
                // the new name into one of them.
                string[] names = { xml.Camera[0].CamName, xml.View[0].ViewName, xml.Seq[0].SeqName };
                Assert.Contains("新名称", names);
                if (list == "lvCam")
                {
                    // Renaming a camera also changes its row in the alarm list.
                    Assert.Equal("新名称", ((ListView)Member(form, "lvAlm")).Items[0].SubItems[1].Text);
                }
            }
        }
    }
}
