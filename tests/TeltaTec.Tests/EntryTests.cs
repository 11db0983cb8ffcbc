using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace TeltaTec.Tests
{
    public class EntryTests
    {
        internal static string Hash(string salt, string password)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + password))).ToLowerInvariant();
        }

        [Fact]
        public void CheckUser_MatchesOnlyTheSaltedHashOfTheRightPassword()
        {
            string stored = Hash("s4lt", "secret");
            Assert.Equal(1, EntryViewModel.CheckUser("s4lt", stored, "secret"));
            Assert.Equal(0, EntryViewModel.CheckUser("s4lt", stored, "wrong"));
        }
    }
}
