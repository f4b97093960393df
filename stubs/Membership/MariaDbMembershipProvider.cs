// Stands in for SQL Server's membership provider, which can't run here: a small membership provider
// over the site's MariaDB database. Users are rows of aspnet_Users; their e-mail and salted, hashed
// password are in aspnet_Membership (Membership.sql). Only the members that the Login,
// CreateUserWizard and ChangePassword controls and the site's own code use are implemented.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web.Security;
using MySql.Data.MySqlClient;

namespace MembershipStandIn
{
    public class MariaDbMembershipProvider : MembershipProvider
    {
        private const int SaltSize = 16;
        private const int HashSize = 32;
        private const int Iterations = 10000;

        private string connectionString;
        private int minRequiredPasswordLength;
        private int minRequiredNonAlphanumericCharacters;
        private bool requiresUniqueEmail;
        private int maxInvalidPasswordAttempts;
        private int passwordAttemptWindow;
        private string passwordStrengthRegularExpression;

        /// <summary>
        /// The application name is kept, but no query filters by it, so every application shares
        /// one set of users, unlike SqlMembershipProvider, which scopes users by application.
        /// </summary>
        public override string ApplicationName { get; set; }
        /// <summary>
        /// Retrieval, reset, question-and-answer and the Hashed format are fixed here, whereas
        /// SqlMembershipProvider reads each of them from configuration.
        /// </summary>
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return requiresUniqueEmail; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override int MinRequiredPasswordLength { get { return minRequiredPasswordLength; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return minRequiredNonAlphanumericCharacters; } }
        public override int MaxInvalidPasswordAttempts { get { return maxInvalidPasswordAttempts; } }
        public override int PasswordAttemptWindow { get { return passwordAttemptWindow; } }
        public override string PasswordStrengthRegularExpression { get { return passwordStrengthRegularExpression; } }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (string.IsNullOrEmpty(name))
                name = "MariaDbMembershipProvider";
            base.Initialize(name, config);

            // Missing settings fall back to defaults here: the connection string name to SYVIVODb,
            // where SqlMembershipProvider throws; password length 6 and non-alphanumerics 0, where
            // it uses 7 and 1; unique e-mail false, where it uses true.
            string connectionStringName = config["connectionStringName"] ?? "SYVIVODb";
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionStringName];
            if (settings == null)
                throw new ProviderException("Connection string '" + connectionStringName + "' not found.");
            connectionString = settings.ConnectionString;

            ApplicationName = config["applicationName"] ?? "/";
            minRequiredPasswordLength = int.Parse(config["minRequiredPasswordLength"] ?? "6");
            minRequiredNonAlphanumericCharacters = int.Parse(config["minRequiredNonalphanumericCharacters"] ?? "0");
            requiresUniqueEmail = bool.Parse(config["requiresUniqueEmail"] ?? "false");
            maxInvalidPasswordAttempts = int.Parse(config["maxInvalidPasswordAttempts"] ?? "5");
            passwordAttemptWindow = int.Parse(config["passwordAttemptWindow"] ?? "10");
            passwordStrengthRegularExpression = config["passwordStrengthRegularExpression"] ?? "";
        }

        /// <summary>
        /// No failed attempts are counted and no user is locked out, so MaxInvalidPasswordAttempts
        /// and PasswordAttemptWindow have no effect, unlike in SqlMembershipProvider.
        /// </summary>
        public override bool ValidateUser(string username, string password)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(
                "SELECT m.PasswordHash, m.PasswordSalt FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId " +
                "WHERE u.UserName = @UserName AND m.IsApproved = 1", conn))
            {
                cmd.Parameters.AddWithValue("@UserName", username);
                using (MySqlDataReader r = cmd.ExecuteReader())
                {
                    return r.Read() && r.GetString(0) == Hash(password, r.GetString(1));
                }
            }
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (!IsValidPassword(password))
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            if (GetUser(username, false) != null)
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            if (RequiresUniqueEmail && GetUserNameByEmail(email) != null)
            {
                status = MembershipCreateStatus.DuplicateEmail;
                return null;
            }

            Guid userId = providerUserKey is Guid ? (Guid)providerUserKey : Guid.NewGuid();
            string salt = Convert.ToBase64String(NewSalt());
            using (MySqlConnection conn = Open())
            using (MySqlTransaction tx = conn.BeginTransaction())
            {
                MySqlCommand cmd = new MySqlCommand("INSERT INTO aspnet_Users (UserId, UserName) VALUES (@UserId, @UserName)", conn, tx);
                cmd.Parameters.AddWithValue("@UserId", userId.ToString());
                cmd.Parameters.AddWithValue("@UserName", username);
                cmd.ExecuteNonQuery();

                cmd = new MySqlCommand(
                    "INSERT INTO aspnet_Membership (UserId, Email, PasswordHash, PasswordSalt, IsApproved, CreateDate, LastPasswordChangedDate) " +
                    "VALUES (@UserId, @Email, @PasswordHash, @PasswordSalt, @IsApproved, @Now, @Now)", conn, tx);
                cmd.Parameters.AddWithValue("@UserId", userId.ToString());
                cmd.Parameters.AddWithValue("@Email", email);
                cmd.Parameters.AddWithValue("@PasswordHash", Hash(password, salt));
                cmd.Parameters.AddWithValue("@PasswordSalt", salt);
                cmd.Parameters.AddWithValue("@IsApproved", isApproved);
                cmd.Parameters.AddWithValue("@Now", DateTime.Now);
                cmd.ExecuteNonQuery();
                tx.Commit();
            }
            status = MembershipCreateStatus.Success;
            return GetUser(username, false);
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // userIsOnline is ignored; SqlMembershipProvider updates the last activity date when
            // it is true.
            return ReadUser("u.UserName = @Key", username);
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            return ReadUser("u.UserId = @Key", providerUserKey.ToString());
        }

        public override string GetUserNameByEmail(string email)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(
                "SELECT u.UserName FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId WHERE m.Email = @Email", conn))
            {
                cmd.Parameters.AddWithValue("@Email", email);
                return cmd.ExecuteScalar() as string;
            }
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            // An invalid new password gives false here, where SqlMembershipProvider throws an
            // ArgumentException.
            if (!ValidateUser(username, oldPassword) || !IsValidPassword(newPassword))
                return false;
            string salt = Convert.ToBase64String(NewSalt());
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(
                "UPDATE aspnet_Membership m JOIN aspnet_Users u ON u.UserId = m.UserId " +
                "SET m.PasswordHash = @PasswordHash, m.PasswordSalt = @PasswordSalt, m.LastPasswordChangedDate = @Now " +
                "WHERE u.UserName = @UserName", conn))
            {
                cmd.Parameters.AddWithValue("@PasswordHash", Hash(newPassword, salt));
                cmd.Parameters.AddWithValue("@PasswordSalt", salt);
                cmd.Parameters.AddWithValue("@Now", DateTime.Now);
                cmd.Parameters.AddWithValue("@UserName", username);
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        // The aspnet_Membership row goes with the aspnet_Users row (ON DELETE CASCADE). Rows of other
        // tables that point at the user follow their own foreign keys.
        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            // deleteAllRelatedData is ignored; SqlMembershipProvider also removes the user's
            // profile, role and personalization data when it is true.
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand("DELETE FROM aspnet_Users WHERE UserName = @UserName", conn))
            {
                cmd.Parameters.AddWithValue("@UserName", username);
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        private MembershipUser ReadUser(string where, string key)
        {
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = new MySqlCommand(
                "SELECT u.UserId, u.UserName, m.Email, m.IsApproved, m.CreateDate, m.LastPasswordChangedDate " +
                "FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId WHERE " + where, conn))
            {
                cmd.Parameters.AddWithValue("@Key", key);
                using (MySqlDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read())
                        return null;
                    DateTime created = r.GetDateTime(4);
                    // The user is never shown as locked out, and its last login and activity dates
                    // are its creation date, unlike SqlMembershipProvider, which reads them from
                    // the store.
                    return new MembershipUser(Name, r.GetString(1), Guid.Parse(r.GetString(0)),
                        r.IsDBNull(2) ? null : r.GetString(2), null, null, r.GetBoolean(3), false,
                        created, created, created, r.GetDateTime(5), DateTime.MinValue);
                }
            }
        }

        private bool IsValidPassword(string password)
        {
            if (password == null || password.Length < MinRequiredPasswordLength)
                return false;
            int nonAlphanumeric = 0;
            foreach (char c in password)
                if (!char.IsLetterOrDigit(c))
                    nonAlphanumeric++;
            if (nonAlphanumeric < MinRequiredNonAlphanumericCharacters)
                return false;
            return PasswordStrengthRegularExpression.Length == 0 || Regex.IsMatch(password, PasswordStrengthRegularExpression);
        }

        private static byte[] NewSalt()
        {
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            return salt;
        }

        // PBKDF2 (HMAC-SHA1) of the password with the base64 salt, as base64.
        private static string Hash(string password, string salt)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt), Iterations))
                return Convert.ToBase64String(kdf.GetBytes(HashSize));
        }

        private MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection(connectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Each of these throws here, while SqlMembershipProvider implements all of them.
        /// </summary>
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
