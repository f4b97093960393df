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
            p = s.PostBack(p, p.Name("btnNew"));
            return s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> {
                { p.Name("txtUserName"), userName }, { p.Name("txtPassword"), password },
                { p.Name("txtFirstName"), firstName }, { p.Name("txtLastName"), lastName } });
        }

        static Page NewGroup(Site s, string name)
        {
            var p = s.Get("_admin/Groups.aspx");
            p = s.PostBack(p, p.Name("btnNew"));
            return s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> { { p.Name("txtName"), name } });
        }

        /// <summary>The full name of control <paramref name="id"/> in the list row that shows <paramref name="text"/>.</summary>
        static string InRow(Page p, string text, string id)
        {
            foreach (Match row in Regex.Matches(p.Html, @"<tr\b.*?</tr>", RegexOptions.Singleline))
            {
                if (!row.Value.Contains(text)) continue;
                var m = Regex.Match(row.Value, @"(?:name=""|__doPostBack\(&#39;|WebForm_PostBackOptions\(&quot;)([^""&]+\$" + id + @")\b");
                if (m.Success) return m.Groups[1].Value;
            }
            throw new Exception("No row with " + text + " and " + id);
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
            var s = new Site();
            s.SignIn(userName, password);
            return !s.Get("_admin/User.aspx").Url.Contains("Login.aspx");
        }

        static void Sql(string sql, params object[] args)
        {
            string cs = "Server=" + new Uri(Site.BaseUrl).Host + ";Database=syvivo;Uid=syvivo;Pwd=syvivo";
            using (var conn = new MySqlConnection(cs))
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
            System.IO.File.WriteAllText("/tmp/h8dbg.html", p.Url + "\n" + p.Html);
            Assert.Contains(">Admin</a>", p.Html);
            p = s.PostBack(p, p.Name("btnSearch"), new Dictionary<string, string> { { p.Name("txtSearchFirstName"), "Adm" }, { p.Name("txtSearchLastName"), "SYVIVO" } });
            Assert.Contains(">Admin</a>", p.Html);
            p = s.PostBack(p, p.Name("btnSearch"), new Dictionary<string, string> { { p.Name("txtSearchFirstName"), Unique("x") } });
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
            p = s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> {
                { p.Name("txtFirstName"), "Förnamn" + user }, { p.Name("txtLastName"), "Efternamn" + user },
                { p.Name("txtMobile"), "070-" + user }, { p.Name("txtEmail"), user + "@example.com" } });
            string row = Regex.Match(p.Html, @"<tr\b(?:(?!</tr>).)*" + user + @"@example\.com.*?</tr>", RegexOptions.Singleline).Value;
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
            p = s.PostBack(p, p.Name("btnSearch"), new Dictionary<string, string> { { p.Name("searchGroupType"), "1" } });
            Assert.Contains("Administratörer", p.Html);
            Assert.DoesNotContain(group, p.Html);
            p = s.PostBack(p, p.Name("btnSearch"), new Dictionary<string, string> { { p.Name("searchName"), group }, { p.Name("searchGroupType"), "" } });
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
            p = s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> { { p.Name("txtName"), renamed } });
            Assert.DoesNotContain(group, p.Html);
            p = s.PostBack(p, InRow(p, renamed, "lkb1"));
            p = s.PostBack(p, p.Name("btnDelClose"));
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
            p = s.PostBack(p, p.Name("btnAdd"));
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
