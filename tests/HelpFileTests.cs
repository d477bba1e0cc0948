using System;
using System.IO;
using System.Text;
using Xunit;

namespace VN_D5_JapaneseInput.Tests
{
    public class HelpFileTests
    {
        [Fact]
        public void HelpFileIsACompiledHelpFileInTheProgramFolder()
        {
            // CodeBase, not Location: the test runner may run a shadow copy of the program.
            string folder = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
            byte[] head = new byte[4];
            using (FileStream file = File.OpenRead(Path.Combine(folder, CommonClass.HelpFile)))
            {
                file.Read(head, 0, head.Length);
            }
            // Every compiled HTML help file starts with the signature "ITSF".
            Assert.Equal("ITSF", Encoding.ASCII.GetString(head));
        }
    }
}
