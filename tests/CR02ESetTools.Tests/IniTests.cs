/*
 * Checks that Ini reads and writes keys within their own section of a file on disk. xUnit builds a
 * new instance for each test, so each test gets its own temp file, and Dispose deletes it. One
 * test writes the file by hand and the other starts with no file at all.
 */
using System;
using System.IO;
using QRCodeTicketsBoard;
using Xunit;

namespace CR02ESetTools.Tests
{
    public class IniTests : IDisposable
    {
        readonly string path = Path.GetTempFileName();

        public void Dispose() => File.Delete(path);

        [Fact]
        public void KeysAreReadAndWrittenWithinTheirSection()
        {
            // Key x is in both sections and blank lines sit inside them, so reading B.x as 2 shows
            // that lookup is scoped to the section.
            File.WriteAllText(path, "[A]\nx=1\n\n[B]\n\nx=2\n");
            Ini ini = new Ini(path);
            Assert.Equal("2", ini.IniReadValue("B", "x", ""));
            Assert.Equal("none", ini.IniReadValue("A", "y", "none"));

            // These three writes overwrite a key, add a key to an existing section and add a new
            // section, while B.x must stay 2.
            ini.IniWriteValue("A", "x", "10");
            ini.IniWriteValue("A", "y", "20");
            ini.IniWriteValue("C", "z", "30");
            Assert.Equal("10", ini.IniReadValue("A", "x", ""));
            Assert.Equal("20", ini.IniReadValue("A", "y", ""));
            Assert.Equal("2", ini.IniReadValue("B", "x", ""));
            Assert.Equal("30", ini.IniReadValue("C", "z", ""));
            Assert.Equal("none", ini.IniReadValue("B", "y", "none"));
        }

        [Fact]
        public void WithoutAFileTheFileIsMade()
        {
            // The temp file is removed first, so the read must fall back to its default and the
            // write must create the file.
            File.Delete(path);
            Ini ini = new Ini(path);
            Assert.Equal("d", ini.IniReadValue("A", "x", "d"));
            ini.IniWriteValue("A", "x", "1");
            Assert.Equal("1", ini.IniReadValue("A", "x", "d"));
        }
    }
}
