using System.Text;
using Xunit;

namespace SyvaTra
{
    public class CryptHandlerTests
    {
        [Fact]
        public void DecryptGivesTheDataBackOnlyWithTheSameKeyAndSalt()
        {
            byte[] data = Encoding.UTF8.GetBytes("saved game");
            byte[] key = Encoding.UTF8.GetBytes("key");
            byte[] encrypted = CryptHandler.Encrypt(data, key, new byte[] { 1 });
            Assert.NotEqual(data, encrypted);
            Assert.Equal(data, CryptHandler.Decrypt(encrypted, key, new byte[] { 1 }));
            Assert.Null(CryptHandler.Decrypt(encrypted, key, new byte[] { 2 }));
        }
    }
}
