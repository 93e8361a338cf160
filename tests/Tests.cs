/*
 * Checks the encryption round trip and the arcade scheme end to end through Program.Load. Load
 * blocks until each handler calls Continue, so the assertions see a finished response.
 */
using CefSharp;
using System.IO;
using Xunit;

namespace SyvaTra
{
    public class Tests
    {
        [Fact]
        public void DecryptGivesTheDataBackOnlyWithTheSameKeyAndSalt()
        {
            byte[] data = { 1, 2, 3 };
            byte[] encrypted = CryptHandler.Encrypt(data, data, new byte[] { 1 });
            Assert.NotEqual(data, encrypted);
            Assert.Equal(data, CryptHandler.Decrypt(encrypted, data, new byte[] { 1 }));
            // Only the third argument changes here, and the mismatch must give null instead of
            // throwing.
            Assert.Null(CryptHandler.Decrypt(encrypted, data, new byte[] { 2 }));
        }

        [Fact]
        public void ServesAnEmbeddedFileWithoutTheQueryString()
        {
            ResourceHandler handler = Program.Load("arcade://app/main.js?v=2");
            Assert.Equal(200, handler.StatusCode);
            Assert.Equal("text/javascript", handler.MimeType);
            // 25 is the byte length of the expected body: 24 visible characters plus the newline,
            // with the ?v=2 query ignored by the lookup.
            Assert.Equal(25, handler.ResponseLength);
            Assert.Equal("document.title = \"Game\";\n", new StreamReader(handler.Stream).ReadToEnd());
        }

        [Fact]
        public void AnswersNotFoundForAnUnknownPathAndAMissingResource()
        {
            // This entry has no mimeType and stays in the static list for any later test.
            Program.factory.gameData.Add(new GameData { requestUri = "lost.png", resourceName = "game.lost.png" });
            foreach (string url in new[] { "arcade://app/none.png", "arcade://app/lost.png" })
            {
                ResourceHandler handler = Program.Load(url);
                Assert.Equal(404, handler.StatusCode);
                Assert.Equal(0, handler.ResponseLength);
                Assert.Null(handler.Stream);
            }
        }
    }
}
