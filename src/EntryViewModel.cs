/*
 * Checks a login name and password against the Users table and reports the access level granted.
 * GetUser reads the stored salt, hash and level for the name through a parameterized query. It
 * passes the salt, the stored hash and the supplied password to CheckUser, which hashes salt
 * followed by password with SHA-256 and compares lowercase hex strings. A match yields "ADMIN" for
 * level 1 and "USER" for any other level, and no match yields an empty string. The two-argument
 * constructor stores its arguments and runs the same check.
 */
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;

namespace TeltaTec
{
    public class EntryViewModel
    {
        private int level;
        private string userName = "";
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string pWord = "";
        public string PWord
        {
            get { return pWord; }
            set { pWord = value; }
        }
        private string salt = "";
        public string Salt
        {
            get { return salt; }
            set { salt = value; }
        }
        private string reqPWord = "";
        public string ReqPWord
        {
            get { return reqPWord; }
            set { reqPWord = value; }
        }
        static RNGCryptoServiceProvider rngCsp =
            new RNGCryptoServiceProvider();
        public EntryViewModel()
        {
        }
        public EntryViewModel(string _userName, string _reqPWord)
        {
            userName = _userName;
            pWord = _reqPWord;
            GetUser(_userName, _reqPWord);
        }
        /// <summary>
        /// Opens its own connection from SiteAccess.Connection and closes it before hashing, so the
        /// comparison runs with no database work pending. If several rows share the login name, the
        /// loop keeps the last one. If none match, the empty defaults remain, and an empty stored
        /// hash cannot equal a 64-character digest, so the result is an empty string. A NULL or
        /// non-numeric Level makes int.Parse throw out of the method.
        /// </summary>
        public static string GetUser(string userName, string reqPWord)
        {
            string accessLevel = "";
            EntryViewModel checkAccess = new EntryViewModel();
            using (SqlConnection sqlConn = new SqlConnection(SiteAccess.Connection))
            {
                sqlConn.Open();
                if (sqlConn.State == System.Data.ConnectionState.Open)
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "SELECT Salt, PWord, Level from Users WHERE LoginName=@LoginName;";
                    command.Connection = sqlConn;
                    command.Parameters.AddWithValue("@LoginName", userName);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            checkAccess.salt = reader[0].ToString();
                            checkAccess.pWord = reader[1].ToString();
                            checkAccess.level = int.Parse(reader[2].ToString());
                        }
                    }
                }
                sqlConn.Close();
                int check = CheckUser(checkAccess.salt, checkAccess.pWord, reqPWord);
                if (check == 1)
                {
                    if (checkAccess.level == 1)
                    {
                        accessLevel = "ADMIN";
                    }
                    else
                    {
                        accessLevel = "USER";
                    }
                }
            }
            return accessLevel;
        }
        /// <summary>
        /// Returns 1 when SHA-256 of salt concatenated with the supplied password, as lowercase
        /// hex, equals the stored hash exactly, and 0 otherwise. String equality here is ordinal
        /// and case-sensitive, so a stored hash written in uppercase hex never matches.
        /// </summary>
        public static int CheckUser(string salt, string pWord, string reqPWord)
        {
            int check = 0;
            if (sha256(salt + reqPWord) == pWord)
            {
                check = 1;
            }
            return check;
        }
        /// <summary>
        /// Encodes the text as UTF-8, hashes it, and writes each of the 32 digest bytes as two
        /// lowercase hex digits, so the result is always 64 characters; for example, a byte of 10
        /// becomes "0a".
        /// </summary>
        private static string sha256(string text)
        {
            var crypt = new SHA256Managed();
            StringBuilder hash = new StringBuilder();
            foreach (byte theByte in crypt.ComputeHash(Encoding.UTF8.GetBytes(text)))
            {
                hash.Append(theByte.ToString("x2"));
            }
            return hash.ToString();
        }
    }
}
