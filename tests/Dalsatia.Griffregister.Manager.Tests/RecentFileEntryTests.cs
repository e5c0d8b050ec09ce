/*
 * Checks that a title is the file name without its folder, kept whole up to 27 characters, while
 * this 31-character name becomes its first 25 characters plus three dots.
 */
using Xunit;

namespace Dalsatia.Griffregister.Manager.Tests
{
    public class RecentFileEntryTests
    {
        [Fact]
        public void TitleIsTheFileNameCutPast27Characters()
        {
            Assert.Equal("kurz.jgr", new RecentFileEntry("/home/erika/kurz.jgr").title);
            Assert.Equal("genau_siebenundzwanzig_.jgr", new RecentFileEntry("/a/genau_siebenundzwanzig_.jgr").title);
            Assert.Equal("achtundzwanzig_Zeichen_la...", new RecentFileEntry("/a/achtundzwanzig_Zeichen_lang.jgr").title);
        }
    }
}
