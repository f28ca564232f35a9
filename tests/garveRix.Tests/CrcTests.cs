/*
 * Checks ccrc.get_crc, built with 0, against fixed four-character checksums for three frame texts.
 */
using Xunit;

namespace garveRix.Tests
{
    public class CrcTests
    {
        [Theory]
        [InlineData("#ZGA", "8256")]
        [InlineData("@3 +", "6910")]
        [InlineData("@3-", "47F9")]
        public void Crc_matches_the_frames_the_code_holds(string text, string crc)
        {
            Assert.Equal(crc, new ccrc(0).get_crc(text));
        }
    }
}
