/*
 * Checks the Param INI wrappers against temporary files: a missing key, section or file gives the
 * default, and rewriting one section leaves the others untouched.
 */
using System.IO;
using System.Text;
using Xunit;

namespace SFCManager.Tests
{
    public class ParamTests
    {
        [Fact]
        public void MissingKeyOrFileGivesTheDefault()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "[General]\nTitle=Line1\n");
            StringBuilder value = new StringBuilder(512);

            Param.GetPrivateProfileString("General", "Nothing", "N/A", value, 512, file);
            Assert.Equal("N/A", value.ToString());
            Assert.Equal(10000, Param.GetPrivateProfileInt("Other", "List_MaxCount", 10000, file));
            Assert.Equal(7, Param.GetPrivateProfileInt("General", "List_MaxCount", 7, file + ".missing"));
        }

        [Fact]
        public void SectionRewriteLeavesOtherSectionsAlone()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "[General]\nTitle=Line1\n[List_Columns]\nA=1\nB=2\n[SFCS]\nEnable=1\n");

            Param.WritePrivateProfileSection("List_Columns", "C=3\r\nA=4", file);

            // C now comes before A and B is gone, so the old section is removed and rebuilt in the
            // given order, not merged.
            Assert.Equal(new[] { "C", "3", "A", "4" }, Param.GetSection("List_Columns", file));
            Assert.Equal(new[] { "Title", "Line1" }, Param.GetSection("General", file));
            Assert.Equal(1, Param.GetPrivateProfileInt("SFCS", "Enable", 0, file));
        }
    }
}
