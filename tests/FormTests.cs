/*
 * Tests three dialogs by calling Show and then working their controls directly by name, with no
 * message loop running. RenameForm takes its title, label and text from properties, and a button
 * click sets its DialogResult. AlarmForm is given camera 0 from a TestFolder settings file and
 * writes the texts back into that same camera object. VersionForm's labels and picture are checked
 * after Show.
 */
using System.Windows.Forms;
using Xunit;

namespace VN_D5_JapaneseInput.Tests
{
    public class FormTests
    {
        /// <summary>
        /// The true argument makes Find search nested controls too. Indexing [0] throws
        /// IndexOutOfRangeException when no control has that name, and the cast throws when the
        /// control is of another type.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Theory]
        [InlineData("btnOK", DialogResult.OK)]
        [InlineData("btnCancel", DialogResult.Cancel)]
        public void RenameFormClosesWithButtonResult(string button, DialogResult expected)
        {
            using (RenameForm form = new RenameForm())
            {
                form.FormName = CommonClass.FormCamera;
                form.Lbl = CommonClass.LblCamera;
                form.Txt = "正門";
                // Show creates the form and raises its Load event before the asserts read the
                // title and the label.
                form.Show();
                Assert.Equal(CommonClass.FormCamera, form.Text);
                Assert.Equal(CommonClass.LblCamera, Find<Label>(form, "lblName").Text);
                Find<TextBox>(form, "txtName").Text = "裏口";
                Find<Button>(form, button).PerformClick();
                Assert.Equal(expected, form.DialogResult);
                // Txt returns the edited text after OK and after Cancel alike, so only
                // DialogResult tells the two buttons apart.
                Assert.Equal("裏口", form.Txt);
            }
        }

        /// <summary>
        /// With OK, "侵入" replaces terminal 1's text. With Cancel, the "通知1" that TestFolder wrote
        /// there stays.
        /// </summary>
        [Theory]
        [InlineData("btnOK", "侵入")]
        [InlineData("btnCancel", "通知1")]
        public void AlarmFormWritesTextsOnlyOnOk(string button, string expected)
        {
            using (TestFolder folder = new TestFolder())
            using (AlarmForm form = new AlarmForm())
            {
                XmlReadWrite xml = new XmlReadWrite();
                Assert.True(xml.ReadSettingFile(folder.File, CommonClass.ReadFile));
                // The form edits this Camera[0] object itself, so the asserts below read the
                // change from xml without saving a file.
                form.CameraInf = xml.Camera[0];
                form.Show();
                // TestFolder enabled only terminal IDs 0 and 1. The motion box and txtAlarm1 are
                // therefore enabled and txtAlarm2 is not.
                Assert.True(Find<TextBox>(form, "txtMotion").Enabled);
                Assert.True(Find<TextBox>(form, "txtAlarm1").Enabled);
                Assert.False(Find<TextBox>(form, "txtAlarm2").Enabled);
                Assert.Equal("通知1", Find<TextBox>(form, "txtAlarm1").Text);
                Find<TextBox>(form, "txtAlarm1").Text = "侵入";
                Find<Button>(form, button).PerformClick();
                // AlmTerm[0] holds terminal ID 1, which txtAlarm1 shows, while Motion holds
                // terminal ID 0.
                Assert.Equal(expected, xml.Camera[0].AlmTerm[0].AlarmStr);
                Assert.Equal("通知0", xml.Camera[0].Motion.AlarmStr);
            }
        }

        [Fact]
        public void VersionFormShowsProductVersionAndCompany()
        {
            using (VersionForm form = new VersionForm())
            {
                form.Show();
                Assert.Equal("VN-D5 日本語入力ツール", Find<Label>(form, "lblProduct").Text);
                Assert.Equal("SPL3385 Version" + typeof(MainForm).Assembly.GetName().Version, Find<Label>(form, "lblVer").Text);
                Assert.Equal(CommonClass.CorpName, Find<Label>(form, "lblCorp").Text);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
            }
        }
    }
}
