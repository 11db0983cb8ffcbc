/*
 * Tests the login path: CheckUser compares a salted SHA-256 hash, and GetUser turns a stored
 * user's Level into a role name once SiteAccess can reach the database.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace TeltaTec.Tests
{
    [Collection("site")]
    public class EntryTests
    {
        readonly SiteDatabase site;

        public EntryTests(SiteDatabase site)
        {
            this.site = site;
            site.Clear();
        }

        /// <summary>
        /// This builds the stored form of a password: the salt is prepended, the text is encoded as
        /// UTF-8, hashed with SHA-256 and written as lowercase hex. Seeded Users rows must use it
        /// for CheckUser to match.
        /// </summary>
        internal static string Hash(string salt, string password)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + password))).ToLowerInvariant();
        }

        [Fact]
        public void CheckUser_MatchesOnlyTheSaltedHashOfTheRightPassword()
        {
            string stored = Hash("s4lt", "secret");
            // CheckUser gives 1 for a match and 0 otherwise.
            Assert.Equal(1, EntryViewModel.CheckUser("s4lt", stored, "secret"));
            Assert.Equal(0, EntryViewModel.CheckUser("s4lt", stored, "wrong"));
        }

        [Fact]
        public async System.Threading.Tasks.Task Login_GivesTheUsersLevelForTheRightPasswordOnly()
        {
            site.Run("INSERT INTO Users (LoginName, Salt, PWord, Level) VALUES (@n, @s, @p, @l)", "@n", "boss", "@s", "a1", "@p", Hash("a1", "pw1"), "@l", 1);
            site.Run("INSERT INTO Users (LoginName, Salt, PWord, Level) VALUES (@n, @s, @p, @l)", "@n", "clerk", "@s", "b2", "@p", Hash("b2", "pw2"), "@l", 2);

            // Entry's SiteAccess, without its constructor's GetList (ApplicationData, which only a UWP app can run).
            var entry = (SiteAccess)RuntimeHelpers.GetUninitializedObject(typeof(SiteAccess));
            // The object is never constructed, so CheckConnection relies on the static
            // SiteAccess.Connection that the fixture set.
            Assert.True(await entry.CheckConnection());
            // Level 1 maps to "ADMIN" and 2 to "USER". A wrong password or an unknown name gives
            // an empty string.
            Assert.Equal("ADMIN", EntryViewModel.GetUser("boss", "pw1"));
            Assert.Equal("USER", EntryViewModel.GetUser("clerk", "pw2"));
            Assert.Equal("", EntryViewModel.GetUser("boss", "pw2"));
            Assert.Equal("", EntryViewModel.GetUser("nobody", "pw1"));
            Assert.Equal("boss", new EntryViewModel("boss", "pw1").UserName);
        }
    }
}
