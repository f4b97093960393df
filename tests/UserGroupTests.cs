/*
 * Tests the user and group admin pages through signed-in sessions that post forms back. The tests
 * read the returned HTML rather than calling server code. Helpers open forms, search lists and
 * tick rows; they find controls by matching their generated names in the markup of the row that
 * shows a given text. Each step passes on the page the previous postback returned, because control
 * names are looked up on that page. Names come from Unique, so tests can run again against the
 * same database without hitting taken names or rows left by earlier runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    public class UserGroupTests
    {
        /// <summary>
        /// Every created user gets this password, and CanSignIn uses it to check whether that user
        /// can sign in.
        /// </summary>
        const string Password = "Hemligt1!";

        /// <summary>
        /// Each call returns a new Site, so tests never share a signed-in session.
        /// </summary>
        static Site Admin()
        {
            var s = new Site();
            s.SignIn("admin", "Admin123!");
            return s;
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, and the first ten are kept, so
        /// Unique("u") is "u" plus ten hex digits.
        /// </summary>
        static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>Fills the new-user form from the user list and presses OK.</summary>
        static Page NewUser(Site s, string userName, string password, string firstName = null, string lastName = "Efternamn")
        {
            var p = s.Get("_admin/User.aspx");
            // The form opened by btnNew is on the returned page, so the field names for the OK
            // postback are looked up on that page and not on the list.
            p = s.PostBack(p, p.Name("btnNew"));
            // A null firstName falls back to the user name, which lets later tests find the user
            // by putting the user name into the first-name search box.
            return s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> {
                { p.Name("txtUserName"), userName }, { p.Name("txtPassword"), password },
                { p.Name("txtFirstName"), firstName ?? userName }, { p.Name("txtLastName"), lastName } });
        }

        static Page NewGroup(Site s, string name)
        {
            var p = s.Get("_admin/Groups.aspx");
            p = s.PostBack(p, p.Name("btnNew"));
            return s.PostBack(p, p.Name("mcGroup$btnGUI$btnOK"), new Dictionary<string, string> { { p.Name("txtName"), name } });
        }

        /// <summary>The full name of control <paramref name="id"/> in the list row that shows <paramref name="text"/>.</summary>
        static string InRow(Page p, string text, string id)
        {
            foreach (string row in Rows(p, text))
            {
                // The control name can appear as a name attribute, inside an HTML-encoded
                // __doPostBack('…') call, or inside WebForm_DoPostback("…"). It must end in "$"
                // plus id at a word boundary, so id "lkb1" does not match "ctl00$lv$ctrl0$lkb10".
                var m = Regex.Match(row, @"(?:name=""|__doPostBack\(&#39;|WebForm_DoPostback\(&quot;)([\w$]+\$" + id + @")\b");
                if (m.Success) return m.Groups[1].Value;
            }
            // Only the first row that contains the text and has the control is used.
            throw new Exception("No row with " + text + " and " + id);
        }

        static IEnumerable<string> Rows(Page p, string text)
        {
            // Splitting "<tr><td>a</td></tr><tr><td>b</td></tr></table>" gives "<tr><td>a</td>",
            // "<tr><td>b</td>" and "</table>". The last piece follows the final </tr> and is
            // dropped.
            var parts = p.Html.Split(new[] { "</tr>" }, StringSplitOptions.None);
            // Each piece is cut back to its last "<tr", so markup before the row is not searched.
            // A piece without "<tr" gives -1, and Math.Max keeps the whole piece. The result is
            // lazy and reads p.Html on each enumeration.
            return parts.Take(parts.Length - 1).Select(r => r.Substring(Math.Max(0, r.LastIndexOf("<tr")))).Where(r => r.Contains(text));
        }

        /// <summary>Whether a list row links <paramref name="name"/> (the lists show 20 rows a page, so tests search first).</summary>
        static bool Listed(Page p, string name) { return Rows(p, ">" + name + "</a>").Any(); }

        /// <summary>Searches a list: <paramref name="fields"/> are pairs of a search box's id and its text.</summary>
        static Page Search(Site s, Page p, string button, params string[] fields)
        {
            var set = new Dictionary<string, string>();
            // Fields are read in pairs, so an odd count throws on fields[i + 1]. An empty text
            // clears that search box.
            for (int i = 0; i < fields.Length; i += 2) set[p.Name(fields[i])] = fields[i + 1];
            return s.PostBack(p, p.Name(button), set);
        }

        /// <summary>Ticks the rows that show <paramref name="texts"/> and runs <paramref name="action"/> of their list.</summary>
        static Page RunAction(Site s, Page p, string action, params string[] texts)
        {
            // Each text becomes a ticked checkbox. If two texts resolve to the same row,
            // ToDictionary throws, and with no texts First throws.
            var set = texts.ToDictionary(t => InRow(p, t, "chkSel"), t => "on");
            string chk = set.Keys.First();
            // The list prefix is everything before "$lv$" in the first checkbox name, so
            // "ctl00$main$lv$ctrl0$chkSel" gives "ctl00$main$ddlAction" and
            // "ctl00$main$btnAction". All ticked rows must belong to that one list.
            string list = chk.Substring(0, chk.IndexOf("$lv$"));
            set[list + "$ddlAction"] = action;
            return s.PostBack(p, list + "$btnAction", set);
        }

        static bool CanSignIn(string userName, string password)
        {
            // A new Site keeps the caller's session signed in. Sign-in counts as failed when the
            // resulting URL is still the login page.
            return !new Site().SignIn(userName, password).Url.Contains("Login.aspx");
        }

        [Fact]
        public void UsersAreListedAndSearchedByName()
        {
            var s = Admin();
            var p = s.Get("_admin/User.aspx");
            Assert.NotEmpty(Rows(p, "chkSel"));
            p = Search(s, p, "btnSearch", "txtSearchFirstName", "Adm", "txtSearchLastName", "SYVIVO");
            Assert.True(Listed(p, "Admin"));
            // An unmatched first name with the last-name box emptied must hide the admin row.
            p = Search(s, p, "btnSearch", "txtSearchFirstName", Unique("x"), "txtSearchLastName", "");
            Assert.False(Listed(p, "Admin"));
        }

        [Fact]
        public void NewUserCanSignInWhileATakenNameOrEmptyPasswordIsRefused()
        {
            var s = Admin();
            string user = Unique("u");
            Assert.Contains("Ogiltigt lösenord", NewUser(s, user, "").Html);
            Assert.Contains("Användarnamnet är upptaget", NewUser(s, "admin", Password).Html);
            // Both refused attempts must leave no account behind that can sign in.
            Assert.False(CanSignIn(user, Password));

            // The first name differs from the user name, so Listed checks the link text, which is
            // the first name.
            var p = NewUser(s, user, Password, "Ny" + user);
            p = Search(s, p, "btnSearch", "txtSearchFirstName", user);
            Assert.True(Listed(p, "Ny" + user));
            Assert.True(CanSignIn(user, Password));
        }

        [Fact]
        public void EditedNameMobileAndEmailShowInTheList()
        {
            var s = Admin();
            string user = Unique("u");
            var p = Search(s, NewUser(s, user, Password), "btnSearch", "txtSearchFirstName", user);
            p = s.PostBack(p, InRow(p, user, "lkb1"));
            Assert.Equal(user, p.Field("txtUserName"));
            // btnDelClose on the edit form shows that the admin is offered deletion.
            Assert.Contains("btnDelClose", p.Html);
            p = s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> {
                { p.Name("txtFirstName"), "Förnamn" + user }, { p.Name("txtLastName"), "Efternamn" + user },
                { p.Name("txtMobile"), "070-" + user }, { p.Name("txtEmail"), user + "@example.com" } });
            // The e-mail address contains the unique name, so exactly one row shows it and Single
            // passes.
            string row = Rows(p, user + "@example.com").Single();
            Assert.Contains(">Förnamn" + user + "</a>", row);
            Assert.Contains("Efternamn" + user, row);
            Assert.Contains("070-" + user, row);

            // A user deleted by another user meanwhile is made anew on saving, which asks for a password, and opens as a new one.
            var list = p;
            p = s.PostBack(p, InRow(p, user + "@example.com", "lkb1"));
            Db("DELETE FROM UserProfiles WHERE FirstName = @v0", "Förnamn" + user);
            p = s.PostBack(p, p.Name("btnOK"));
            Assert.Contains("Ogiltigt lösenord", p.Html);
            Assert.Equal("", s.PostBack(list, InRow(list, user + "@example.com", "lkb1")).Field("txtFirstName"));
        }

        [Fact]
        public void SelectedUsersAreDeletedWithTheirSignInByAUserAdminOnly()
        {
            var s = Admin();
            // Both users share the tag, so one search shows them both.
            string tag = Unique("u"), user = tag + "a", other = tag + "b";
            NewUser(s, other, Password);
            var p = Search(s, NewUser(s, user, Password), "btnSearch", "txtSearchFirstName", tag);
            p = RunAction(s, p, "DEL", user);
            Assert.False(Listed(p, user));
            Assert.True(Listed(p, other));
            Assert.False(CanSignIn(user, Password));

            var plain = new Site();
            plain.SignIn(other, Password);
            p = plain.Get("_admin/User.aspx");
            // A user without user-admin rights gets no DEL choice in the action list, and below,
            // no delete button in the edit form.
            Assert.DoesNotContain("value=\"DEL\"", p.Html);
            p = Search(plain, p, "btnSearch", "txtSearchFirstName", other);
            Assert.True(Listed(p, other));
            Assert.DoesNotContain("btnDelClose", plain.PostBack(p, InRow(p, other, "lkb1")).Html);
        }

        [Fact]
        public void GroupsAreListedAndSearchedAndSystemGroupsNeedTheirPermission()
        {
            var s = Admin();
            string group = Unique("Grupp ");
            var p = NewGroup(s, group);
            Assert.NotEmpty(Rows(p, "chkSel"));
            // With group type "1", the admin group is listed and the new group is not. With the
            // type emptied, the reverse holds.
            p = Search(s, p, "btnSearch", "searchName", "Administratörer", "searchGroupType", "1");
            Assert.True(Listed(p, "Administratörer"));
            p = Search(s, p, "btnSearch", "searchName", group, "searchGroupType", "1");
            Assert.False(Listed(p, group));
            p = Search(s, p, "btnSearch", "searchName", group, "searchGroupType", "");
            Assert.True(Listed(p, group));
            Assert.False(Listed(p, "Administratörer"));

            // A user without SYS_USERGROUPS is refused; with it alone, system groups stay hidden.
            string user = Unique("u");
            NewUser(s, user, Password);
            var plain = new Site();
            plain.SignIn(user, Password);
            Assert.NotEqual(200, plain.Get("_admin/Groups.aspx").Status);
            string groupId = Guid.NewGuid().ToString();
            // A new system group gets only the SYS_USERGROUPS function, and the user becomes its
            // member. The user's profile is found by joining UserProfiles to aspnet_Users on the
            // user name.
            Db("INSERT INTO UserGroups (UserGroupId, Name, IsSystemGroup, IsSA) VALUES (@v0, @v1, 1, 0)", groupId, Unique("Sys "));
            Db("INSERT INTO SystemGroupFunctions (UserGroupId, SystemFunctionTypeId) SELECT @v0, SystemFunctionTypeId FROM SystemFunctionTypes WHERE FunctionKey = 'SYS_USERGROUPS'", groupId);
            Db("INSERT INTO UserGroupUsers (UserGroupId, UserId) SELECT @v0, p.UserId FROM UserProfiles p JOIN aspnet_Users u ON u.UserId = p.AspNetUserId WHERE u.UserName = @v1", groupId, user);
            // The user signs in again in a fresh session before the groups page is requested.
            plain = new Site();
            plain.SignIn(user, Password);
            p = plain.Get("_admin/Groups.aspx");
            // Both searches start from the same page p.
            Assert.True(Listed(Search(plain, p, "btnSearch", "searchName", group), group));
            Assert.False(Listed(Search(plain, p, "btnSearch", "searchName", "Administratörer"), "Administratörer"));
        }

        [Fact]
        public void GroupIsCreatedEditedAndDeleted()
        {
            var s = Admin();
            string tag = Unique("Grupp "), group = tag + "a", renamed = tag + "b";
            var p = Search(s, NewGroup(s, group), "btnSearch", "searchName", tag);
            p = s.PostBack(p, InRow(p, group, "lkb1"));
            Assert.Equal(group, p.Field("txtName"));
            // The returned list must show the new name and not the old one.
            p = s.PostBack(p, p.Name("mcGroup$btnGUI$btnOK"), new Dictionary<string, string> { { p.Name("txtName"), renamed } });
            Assert.False(Listed(p, group));
            Assert.True(Listed(p, renamed));
            p = s.PostBack(p, InRow(p, renamed, "lkb1"));
            p = s.PostBack(p, p.Name("mcGroup$btnGUI$btnDelClose"));
            Assert.False(Listed(p, renamed));

            // Radera on a new group deletes nothing; a group deleted by another user is saved anew, or opens empty.
            p = s.PostBack(p, p.Name("btnNew"));
            // Deleting a form that was never saved must still return a 200 page.
            p = s.PostBack(p, p.Name("mcGroup$btnGUI$btnDelClose"));
            Assert.Equal(200, p.Status);
            p = Search(s, NewGroup(s, group), "btnSearch", "searchName", tag);
            p = s.PostBack(p, InRow(p, group, "lkb1"));
            // The group is removed while its form is open, and OK must save it again.
            Db("DELETE FROM UserGroups WHERE Name = @v0", group);
            p = s.PostBack(p, p.Name("mcGroup$btnGUI$btnOK"));
            Assert.True(Listed(p, group));
            Db("DELETE FROM UserGroups WHERE Name = @v0", group);
            // Opened from a list that still shows the deleted group, the form comes up with an
            // empty name.
            Assert.Equal("", s.PostBack(p, InRow(p, group, "lkb1")).Field("txtName"));
        }

        [Fact]
        public void MembersArePickedWithTheUserPickerAndRemoved()
        {
            var s = Admin();
            string user = Unique("u"), group = Unique("Grupp ");
            NewUser(s, user, Password);
            var p = Search(s, NewGroup(s, group), "btnSearch", "searchName", group);
            p = s.PostBack(p, InRow(p, group, "lkb1"));
            p = s.PostBack(p, p.Name("btnAdd"));
            // btnAdd opens a user picker whose action list has SEL preselected.
            Assert.Contains("<option selected=\"selected\" value=\"SEL\">", p.Html);
            // The picker's search controls sit under mcUser$ctl00. RunAction then takes the
            // picker's list prefix from its checkbox name.
            p = Search(s, p, "mcUser$ctl00$btnSearch", "mcUser$ctl00$txtSearchFirstName", user);
            p = RunAction(s, p, "SEL", user);
            Assert.True(Listed(p, user));
            // After the pick, the picker is gone and the user is listed as a member.
            Assert.DoesNotContain("value=\"SEL\"", p.Html);

            // Spara keeps the form open with the member listed; OK closes it.
            p = s.PostBack(p, p.Name("mcGroup$btnGUI$btnDo"));
            Assert.Equal(200, p.Status);
            Assert.True(Listed(p, user));
            Assert.Equal(group, p.Field("txtName"));
            // OK closes the form. The group list does not show members, so the user is absent
            // until the group is opened again.
            p = s.PostBack(p, p.Name("mcGroup$btnGUI$btnOK"));
            Assert.Equal(200, p.Status);
            Assert.False(Listed(p, user));
            p = s.PostBack(p, InRow(p, group, "lkb1"));
            Assert.True(Listed(p, user));
            // DEL on the member row removes the user from the group.
            p = RunAction(s, p, "DEL", user);
            Assert.False(Listed(p, user));
        }

        [Fact]
        public void SelectedGroupsAreDeleted()
        {
            var s = Admin();
            string tag = Unique("Grupp "), a = tag + "a", b = tag + "b", c = tag + "c";
            NewGroup(s, a);
            NewGroup(s, b);
            var p = Search(s, NewGroup(s, c), "btnSearch", "searchName", tag);
            // Two rows are ticked in one postback, and the third group must remain.
            p = RunAction(s, p, "DEL", a, b);
            Assert.False(Listed(p, a));
            Assert.False(Listed(p, b));
            Assert.True(Listed(p, c));
        }
    }
}
