using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Xunit;

namespace SYVIVO.Tests
{
    public class UserGroupTests
    {
        const string Password = "Hemligt1!";

        static Site Admin()
        {
            var s = new Site();
            s.SignIn("admin", "Admin123!");
            return s;
        }

        static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>Fills the new-user form from the user list and presses OK.</summary>
        static Page NewUser(Site s, string userName, string password, string firstName = "Förnamn", string lastName = "Efternamn")
        {
            var p = s.Get("_admin/User.aspx");
            p = s.PostBack(p, N(p, "btnNew"));
            return s.PostBack(p, N(p, "btnOK"), new Dictionary<string, string> {
                { N(p, "txtUserName"), userName }, { N(p, "txtPassword"), password },
                { N(p, "txtFirstName"), firstName }, { N(p, "txtLastName"), lastName } });
        }

        static Page NewGroup(Site s, string name)
        {
            var p = s.Get("_admin/Groups.aspx");
            p = s.PostBack(p, N(p, "btnNew"));
            return s.PostBack(p, N(p, "btnOK"), new Dictionary<string, string> { { N(p, "txtName"), name } });
        }

        /// <summary>Page.Name, also for the WebForm_DoPostback( links that Mono writes for validating buttons.</summary>
        static string N(Page p, string id)
        {
            var m = Regex.Match(p.Html, @"WebForm_DoPostback\(&quot;([\w$]*\$" + id + ")&quot;");
            return m.Success ? m.Groups[1].Value : p.Name(id);
        }

        /// <summary>The full name of control <paramref name="id"/> in the list row that shows <paramref name="text"/>.</summary>
        static string InRow(Page p, string text, string id)
        {
            foreach (string row in Rows(p, text))
            {
                var m = Regex.Match(row, @"(?:name=""|__doPostBack\(&#39;|WebForm_DoPostback\(&quot;)([\w$]+\$" + id + @")\b");
                if (m.Success) return m.Groups[1].Value;
            }
            throw new Exception("No row with " + text + " and " + id);
        }

        static IEnumerable<string> Rows(Page p, string text)
        {
            return p.Html.Split(new[] { "</tr>" }, StringSplitOptions.None).Select(r => r.Substring(Math.Max(0, r.LastIndexOf("<tr")))).Where(r => r.Contains(text));
        }

        /// <summary>Ticks the rows that show <paramref name="texts"/> and runs <paramref name="action"/> of their list.</summary>
        static Page RunAction(Site s, Page p, string action, params string[] texts)
        {
            var set = texts.ToDictionary(t => InRow(p, t, "chkSel"), t => "on");
            string chk = set.Keys.First();
            string list = chk.Substring(0, chk.IndexOf("$lv$"));
            set[list + "$ddlAction"] = action;
            return s.PostBack(p, list + "$btnAction", set);
        }

        static bool CanSignIn(string userName, string password)
        {
            return !new Site().SignIn(userName, password).Url.Contains("Login.aspx");
        }

        static void Sql(string sql, params object[] args)
        {
            DalreRen.MySqlCharsetPatch.Apply();
            using (var conn = new MySqlConnection(Environment.GetEnvironmentVariable("SYVIVO_DB") ?? "server=127.0.0.1;database=syvivo;uid=syvivo;pwd=syvivo"))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void UsersAreListedAndSearchedByName()
        {
            var s = Admin();
            var p = s.Get("_admin/User.aspx");
            Assert.Contains(">Admin</a>", p.Html);
            p = s.PostBack(p, N(p, "btnSearch"), new Dictionary<string, string> { { N(p, "txtSearchFirstName"), "Adm" }, { N(p, "txtSearchLastName"), "SYVIVO" } });
            Assert.Contains(">Admin</a>", p.Html);
            p = s.PostBack(p, N(p, "btnSearch"), new Dictionary<string, string> { { N(p, "txtSearchFirstName"), Unique("x") } });
            Assert.DoesNotContain(">Admin</a>", p.Html);
        }

        [Fact]
        public void NewUserCanSignInWhileATakenNameOrEmptyPasswordIsRefused()
        {
            var s = Admin();
            string user = Unique("u");
            Assert.Contains("Ogiltigt lösenord", NewUser(s, user, "").Html);
            Assert.Contains("Användarnamnet är upptaget", NewUser(s, "admin", Password).Html);
            Assert.False(CanSignIn(user, Password));

            var p = NewUser(s, user, Password, "Ny" + user);
            Assert.Contains(">Ny" + user + "</a>", p.Html);
            Assert.True(CanSignIn(user, Password));
        }

        [Fact]
        public void EditedNameMobileAndEmailShowInTheList()
        {
            var s = Admin();
            string user = Unique("u");
            var p = NewUser(s, user, Password);
            p = s.PostBack(p, InRow(p, user, "lkb1"));
            Assert.Equal(user, p.Field("txtUserName"));
            p = s.PostBack(p, N(p, "btnOK"), new Dictionary<string, string> {
                { N(p, "txtFirstName"), "Förnamn" + user }, { N(p, "txtLastName"), "Efternamn" + user },
                { N(p, "txtMobile"), "070-" + user }, { N(p, "txtEmail"), user + "@example.com" } });
            string row = Rows(p, user + "@example.com").Single();
            Assert.Contains("Förnamn" + user, row);
            Assert.Contains("Efternamn" + user, row);
            Assert.Contains("070-" + user, row);
        }

        [Fact]
        public void SelectedUsersAreDeletedWithTheirSignInByAUserAdminOnly()
        {
            var s = Admin();
            string user = Unique("u"), other = Unique("u");
            NewUser(s, other, Password);
            var p = NewUser(s, user, Password);
            p = RunAction(s, p, "DEL", user);
            Assert.DoesNotContain(user, p.Html);
            Assert.False(CanSignIn(user, Password));

            var plain = new Site();
            plain.SignIn(other, Password);
            p = plain.Get("_admin/User.aspx");
            Assert.Contains(other, p.Html);
            Assert.DoesNotContain("value=\"DEL\"", p.Html);
        }

        [Fact]
        public void GroupsAreListedAndSearchedAndSystemGroupsNeedTheirPermission()
        {
            var s = Admin();
            string group = Unique("Grupp ");
            var p = NewGroup(s, group);
            Assert.Contains("Administratörer", p.Html);
            Assert.Contains(group, p.Html);
            p = s.PostBack(p, N(p, "btnSearch"), new Dictionary<string, string> { { N(p, "searchGroupType"), "1" } });
            Assert.Contains("Administratörer", p.Html);
            Assert.DoesNotContain(group, p.Html);
            p = s.PostBack(p, N(p, "btnSearch"), new Dictionary<string, string> { { N(p, "searchName"), group }, { N(p, "searchGroupType"), "" } });
            Assert.DoesNotContain("Administratörer", p.Html);
            Assert.Contains(group, p.Html);

            // A user without SYS_USERGROUPS is refused; with it alone, system groups stay hidden.
            string user = Unique("u");
            NewUser(s, user, Password);
            var plain = new Site();
            plain.SignIn(user, Password);
            Assert.NotEqual(200, plain.Get("_admin/Groups.aspx").Status);
            string groupId = Guid.NewGuid().ToString();
            Sql("INSERT INTO UserGroups (UserGroupId, Name, IsSystemGroup, IsSA) VALUES (@p0, @p1, 1, 0)", groupId, Unique("Sys "));
            Sql("INSERT INTO SystemGroupFunctions (UserGroupId, SystemFunctionTypeId) SELECT @p0, SystemFunctionTypeId FROM SystemFunctionTypes WHERE FunctionKey = 'SYS_USERGROUPS'", groupId);
            Sql("INSERT INTO UserGroupUsers (UserGroupId, UserId) SELECT @p0, p.UserId FROM UserProfiles p JOIN aspnet_Users u ON u.UserId = p.AspNetUserId WHERE u.UserName = @p1", groupId, user);
            plain = new Site();
            plain.SignIn(user, Password);
            p = plain.Get("_admin/Groups.aspx");
            Assert.Contains(group, p.Html);
            Assert.DoesNotContain("Administratörer", p.Html);
        }

        [Fact]
        public void GroupIsCreatedEditedAndDeleted()
        {
            var s = Admin();
            string group = Unique("Grupp "), renamed = Unique("Grupp ");
            var p = NewGroup(s, group);
            p = s.PostBack(p, InRow(p, group, "lkb1"));
            Assert.Equal(group, p.Field("txtName"));
            p = s.PostBack(p, N(p, "btnOK"), new Dictionary<string, string> { { N(p, "txtName"), renamed } });
            Assert.DoesNotContain(group, p.Html);
            p = s.PostBack(p, InRow(p, renamed, "lkb1"));
            p = s.PostBack(p, N(p, "btnDelClose"));
            Assert.DoesNotContain(renamed, p.Html);
        }

        [Fact]
        public void MembersArePickedWithTheUserPickerAndRemoved()
        {
            var s = Admin();
            string user = Unique("u"), group = Unique("Grupp ");
            NewUser(s, user, Password);
            var p = NewGroup(s, group);
            p = s.PostBack(p, InRow(p, group, "lkb1"));
            p = s.PostBack(p, N(p, "btnAdd"));
            Assert.Contains("<option selected=\"selected\" value=\"SEL\">", p.Html);
            p = RunAction(s, p, "SEL", user);
            Assert.Contains(user, p.Html);
            Assert.DoesNotContain("value=\"SEL\"", p.Html);
            p = RunAction(s, p, "DEL", user);
            Assert.DoesNotContain(user, p.Html);
        }

        [Fact]
        public void SelectedGroupsAreDeleted()
        {
            var s = Admin();
            string a = Unique("Grupp "), b = Unique("Grupp ");
            NewGroup(s, a);
            var p = NewGroup(s, b);
            p = RunAction(s, p, "DEL", a, b);
            Assert.DoesNotContain(a, p.Html);
            Assert.DoesNotContain(b, p.Html);
            Assert.Contains("Administratörer", p.Html);
        }
    }
}
