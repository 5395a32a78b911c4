using QuaroRo.Business.weixin;
using Xunit;

namespace App.Tests
{
    /// <summary>The text helpers that callers use as a library: MainForm's DES pair and EncryptString.CutStr.</summary>
    public class TextHelperTests
    {
        [Fact]
        public void EncryptedTextComesBackWithAnyKeyAndCutTextKeepsToItsWidth()
        {
            // DES takes the key's first eight characters, in both directions.
            foreach (string key in new[] { "12345678", "1234567890" })
            {
                string cipher = MainForm.EncryptText("会员 text", key);
                Assert.NotEqual("会员 text", cipher);
                Assert.Equal("会员 text", MainForm.DecryptText(cipher, key));
            }
            // A key too short to use, or the wrong key, gives no text back.
            Assert.Null(MainForm.EncryptText("会员 text", "1234"));
            Assert.Null(MainForm.DecryptText(MainForm.EncryptText("会员 text", "12345678"), "87654321"));
            // A text that fits comes back whole; a cut one is no wider than asked (a CJK character is 2 wide) before its "...".
            Assert.Equal("abc", EncryptString.CutStr("abc", 3));
            Assert.Equal("abc...", EncryptString.CutStr("abcd", 3));
            Assert.Equal("a会...", EncryptString.CutStr("a会员", 4));
        }
    }
}
