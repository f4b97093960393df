/*
 * Exercises the administrator's role pages, role and group permissions and object roles, keeping
 * the current page in the field p and moving it forward with every step. Click, Search and Action
 * resolve full control names in p's HTML, post back and replace p, so each call acts on the page
 * the previous one returned. The order of calls therefore follows a user's path through the lists
 * and nested modals. Before picks a control by its position just before a shown text, which is how
 * rows are chosen. Some tests change rows directly through Db to simulate another user, and
 * SignedIn opens a second session to see what a new user may do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>Roles, role and group permissions and object roles, as the administrator.</summary>
    public class RoleTests
    {
        /// <summary>
        /// The password every user made by NewUser gets; SignedIn signs in with it.
        /// </summary>
        const string Password = "Hemligt1!";
        readonly Site s = new Site();
        /// <summary>
        /// The page the helpers act on. It starts at Roles.aspx and is replaced by every Click,
        /// Search, Action and direct PostBack.
        /// </summary>
        Page p;

        public RoleTests()
        {
            s.SignIn("admin", "Admin123!");
            p = s.Get("_admin/Roles.aspx");
        }


        /// <summary>The name of control <paramref name="id"/> that comes last before <paramref name="text"/>.</summary>
        string Before(string text, string id)
        {
            // Takes the last occurrence of the text, then the last matching control before it, so
            // the control returned is the one in that text's row. The assertion requires i > 0, so
            // text at position 0 also counts as not shown.
            int i = p.Html.LastIndexOf(text);
            Assert.True(i > 0, text + " not shown");
            // Accepts a name attribute or the target of a postback call, ending in "$" plus id and
            // followed by a quote or an encoded entity. The id is a regex fragment here, which is
            // why the company test can pass ctl\d+. Last throws if no such control comes before
            // the text.
            return Regex.Matches(p.Html.Substring(0, i), @"(?:name=""|__doPostBack\(&#39;|WebForm_DoPostback\(&quot;)([^""&]+\$" + id + ")[\"&]").Cast<Match>().Last().Groups[1].Value;
        }

        /// <summary>
        /// A click with no fields changed.
        /// </summary>
        void Click(params string[] ids) { Click(new Dictionary<string, string>(), ids); }

        /// <summary>Searches the list whose search box is <paramref name="field"/>, so a new row is on its first page.</summary>
        void Search(string field, string text)
        {
            string f = p.Name(field);
            // Assumes the search button shares the search box's naming container. For a box named
            // x$y$searchName, cutting after the last "$" gives x$y$, so the target becomes
            // x$y$btnSearch, and the search text is sent in the same post.
            p = s.PostBack(p, f.Substring(0, f.LastIndexOf('$') + 1) + "btnSearch", new Dictionary<string, string> { { f, text } });
            Assert.Equal(200, p.Status);
        }

        /// <summary>
        /// Page.Name joins the ids into a path, so ("mcRole", "btnOK") picks the OK button inside
        /// the role modal and not another btnOK.
        /// </summary>
        void Click(Dictionary<string, string> set, params string[] ids) { p = s.PostBack(p, p.Name(ids), set); Assert.Equal(200, p.Status); }

        /// <summary>Ticks the rows that show <paramref name="texts"/> and runs <paramref name="action"/> of their list.</summary>
        void Action(string action, params string[] texts)
        {
            // Maps each text to the checkbox of its row, with "on" as a ticked checkbox posts.
            // Each text must lead to a different checkbox, since ToDictionary rejects a repeated
            // key.
            var set = texts.ToDictionary(t => Before(t, "chkSel"), t => "on");
            // The list's name is the part before "$lv$" of the first checkbox's name. The action
            // dropdown and the btnAction target are built from it, so every text must be in the
            // same list.
            string list = set.Keys.First().Substring(0, set.Keys.First().IndexOf("$lv$"));
            set[list + "$ddlAction"] = action;
            p = s.PostBack(p, list + "$btnAction", set);
        }

        bool Listed(string text) { return p.Has(">" + text + "</a>"); }

        /// <summary>
        /// A checked input immediately followed by a label whose text is exactly the given text.
        /// </summary>
        bool Ticked(string text) { return Regex.IsMatch(p.Html, @"<input [^>]*checked=""checked""[^>]*/><label [^>]*>" + Regex.Escape(text) + "</label>"); }

        void NewRole(string name, string comment = "")
        {
            Click("btnNew");
            // Both field names are looked up on the page returned by btnNew, where the role modal
            // is open.
            Click(new Dictionary<string, string> { { p.Name("mcRole", "txtName"), name }, { p.Name("mcRole", "txtComment"), comment } }, "mcRole", "btnOK");
        }

        /// <summary>A new user, named <paramref name="user"/> also as first name, from ~/_admin/User.aspx.</summary>
        void NewUser(string user)
        {
            p = s.Get("_admin/User.aspx");
            Click("btnNew");
            // The last name "Roll" is what Grant and the project test later look for as user + "
            // Roll".
            Click(new Dictionary<string, string> { { p.Name("txtUserName"), user }, { p.Name("txtPassword"), Password }, { p.Name("txtFirstName"), user }, { p.Name("txtLastName"), "Roll" } }, "mcUser", "btnOK");
        }

        static Page SignedIn(string user, string url)
        {
            // A fresh Site has its own cookie container, so signing in as the new user leaves the
            // administrator's session in s untouched.
            var other = new Site();
            other.SignIn(user, Password);
            return other.Get(url);
        }

        string Option(string text)
        {
            // The value of the option whose text is exactly the given text, or an empty string if
            // there is none.
            return Regex.Match(p.Html, @"<option[^>]*value=""([^""]+)""[^>]*>" + Regex.Escape(text) + "</option>").Groups[1].Value;
        }

        /// <summary>On the open object-role list: a role made in Select_Role's picker, given to the user and the group through their pickers.</summary>
        string Grant(string mc, string user, string group)
        {
            string role = Unique("Roll");
            // btnOpen opens the role picker nested in mc as mContainer. OK there creates a role
            // with a unique name.
            Click(mc, "btnOpen");
            Click(new Dictionary<string, string> { { p.Name(mc, "mContainer", "txtName"), role } }, mc, "mContainer", "btnOK");
            // The role dropdown's full name is taken here and kept for the final post. The option
            // for the new role is looked up only just before that post.
            string ddl = p.Name(mc, "selRole", "ddl");
            Click(mc, "btnSelUsers");
            Search("txtSearchFirstName", user);
            // Users and groups are picked in lists that open inside mc, by ticking the row and
            // running the SEL action. Each pick is appended to txtConSelected, as the assertion
            // below expects.
            Action("SEL", user);
            Click(mc, "btnSelGroups");
            Search("searchName", group);
            Action("SEL", group);
            Assert.Contains(user + " Roll; " + group + "; ", p.Field("txtConSelected"));
            // btnDo gives the chosen role to the selected user and group. Their rows show the
            // user's full name and the group name followed by a space.
            Click(new Dictionary<string, string> { { ddl, Option(role) } }, mc, "btnDo");
            Assert.Contains(user + " Roll", p.Html);
            Assert.Contains(">" + group + " <", p.Html);
            // Returns the role's name so callers can give the same role again elsewhere.
            return role;
        }

        [Fact]
        public void RolesAreListedAndSearchedByName()
        {
            string a = Unique("Roll"), b = Unique("Roll");
            NewRole(a);
            NewRole(b);
            Assert.True(Listed(a) && Listed(b));
            // Searching for a must hide b, which differs only in its unique suffix.
            Click(new Dictionary<string, string> { { p.Name("txtSearchName"), a } }, "btnSearch");
            Assert.True(Listed(a) && !Listed(b));
        }

        [Fact]
        public void RoleIsCreatedEditedAndDeletedAndAnEmptyNameIsRefused()
        {
            string name = Unique("Roll");
            // An empty name must be refused with a message, leaving the modal open. Cancel is
            // needed before the next NewRole can open it again.
            NewRole("");
            Assert.Contains("Ange ett namn", p.Html);
            Click("mcRole", "btnCancel");
            NewRole(name, "Kommentar " + name);
            Assert.True(Listed(name) && Listed("Kommentar " + name));
            // lkb1 is the link in the role's row. Opening it must fill txtName with the role's
            // name.
            p = s.PostBack(p, Before(name, "lkb1"));
            Assert.Equal(name, p.Field("txtName"));
            Click(new Dictionary<string, string> { { p.Name("mcRole", "txtName"), name + " b" } }, "mcRole", "btnOK");
            Assert.True(Listed(name + " b"));
            p = s.PostBack(p, Before(name + " b", "lkb1"));
            Click("mcRole", "btnDelClose");
            // Has rather than Listed, so the comment, which contains the name, must be gone too.
            Assert.False(p.Has(name));
        }

        [Fact]
        public void SelectedRolesAreDeleted()
        {
            string a = Unique("Roll"), b = Unique("Roll"), c = Unique("Roll");
            NewRole(a);
            NewRole(b);
            NewRole(c);
            // Ticks a and b and deletes them in one post.
            Action("DEL", a, b);
            Assert.True(!p.Has(a) && !p.Has(b) && Listed(c));
        }

        [Fact]
        public void ARoleGoneMeanwhileIsOpenedEmptySavedAnewAndDeletedWithoutAnError()
        {
            string a = Unique("Roll"), b = Unique("Roll"), c = Unique("Roll"), d = Unique("Roll");
            foreach (string r in new[] { a, b, c, d }) NewRole(r);
            // Radera pressed twice: the second post finds the role gone.
            p = s.PostBack(p, Before(a, "lkb1"));
            // Keeps the open form so that the same delete can be posted a second time from it.
            var form = p;
            Click("mcRole", "btnDelClose");
            p = form;
            Click("mcRole", "btnDelClose");
            Assert.False(p.Has(a));

            // Deleted by another user while the form or the list shows it.
            p = s.PostBack(p, Before(b, "lkb1"));
            // Removes b from the database while its form is open. OK then saves it again, so b is
            // listed once more.
            Db("DELETE FROM Roles WHERE Name = @v0", b);
            Click("mcRole", "btnOK");
            Assert.True(Listed(b));
            Db("DELETE FROM Roles WHERE Name = @v0", c);
            var list = p;
            p = s.PostBack(p, Before(c, "lkb1"));
            // c was deleted before its link was clicked, so the form opens with an empty name.
            Assert.Equal("", p.Field("txtName"));
            p = list;
            // The older list page still shows c. Deleting c together with d must answer 200 and
            // still remove d.
            Action("DEL", c, d);
            Assert.Equal(200, p.Status);
            Assert.False(p.Has(d));
        }

        [Fact]
        public void RoleFunctionsAreTickedAndFoundTickedOnReopening()
        {
            string name = Unique("Roll");
            NewRole(name);
            p = s.PostBack(p, Before(name, "lkb1"));
            Click("mcRole", "btnPerm");
            Assert.False(Ticked("Läsa"));
            // Ticks the checkbox just before the Läsa label and saves the permissions with the
            // modal's OK.
            Click(new Dictionary<string, string> { { Before("Läsa</label>", "chkSel"), "on" } }, "mcPermissions", "btnOK");
            // The permissions were saved by their own OK, so cancelling the role modal must not
            // undo them.
            Click("mcRole", "btnCancel");
            p = s.PostBack(p, Before(name, "lkb1"));
            Click("mcRole", "btnPerm");
            Assert.True(Ticked("Läsa") && !Ticked("Redigera anställda"));
        }

        [Fact]
        public void SystemGroupPermissionsAreSavedAndGiveTheirMembersTheSystemFunction()
        {
            // Unique puts a space after the prefix, so "u 3f2a9c1b" becomes "u3f2a9c1b" for a user
            // name.
            string user = Unique("u").Replace(" ", ""), group = Unique("Grupp");
            NewUser(user);
            // Before the grant, the new user's control panel must not show the _lnkUser link.
            Assert.DoesNotContain("_lnkUser", SignedIn(user, "_admin/ControlPanel.aspx").Html);
            p = s.Get("_admin/Groups.aspx");
            Click("btnNew");
            Click(new Dictionary<string, string> { { p.Name("mcGroup", "txtName"), group }, { p.Name("mcGroup", "chkIsSystemGroup"), "on" } }, "mcGroup", "btnOK");
            Search("searchName", group);
            p = s.PostBack(p, Before(group, "lkb1"));
            Click("mcGroup", "btnPerm");
            Assert.False(Ticked("Användare") || Ticked("Läsa"));
            // btnDo saves and leaves the permissions modal open. Cancel then closes it, and
            // reopening must show the saved ticks.
            Click(new Dictionary<string, string> { { Before("Användare</label>", "chkSel"), "on" }, { Before("Läsa</label>", "chkSel"), "on" } }, "mcPermissions", "btnDo");
            Click("mcPermissions", "btnCancel");
            Click("mcGroup", "btnPerm");
            Assert.True(Ticked("Användare") && Ticked("Läsa") && !Ticked("Filarkiv"));
            // Membership is set directly: adding it is the groups' job, and signing in again reloads the profile.
            Db("INSERT INTO UserGroupUsers (UserGroupId, UserId) SELECT g.UserGroupId, p.UserId FROM UserGroups g, UserProfiles p JOIN aspnet_Users u ON u.UserId = p.AspNetUserId WHERE g.Name = @v0 AND u.UserName = @v1", group, user);
            Assert.Contains("_lnkUser", SignedIn(user, "_admin/ControlPanel.aspx").Html);
        }

        [Fact]
        public void ObjectRolesAreGivenOnAFolderAndAProjectAndRevokedOnThatObjectOnly()
        {
            string user = Unique("u").Replace(" ", ""), group = Unique("Grupp"), customer = Unique("Kund"), project = Unique("Projekt");
            NewUser(user);
            p = s.Get("_admin/Groups.aspx");
            Click("btnNew");
            Click(new Dictionary<string, string> { { p.Name("mcGroup", "txtName"), group } }, "mcGroup", "btnOK");
            p = s.Get("_admin/Files.aspx");
            Click("btnPermission");
            // Gives the role on the file archive's folder through its permission modal.
            string role = Grant("mcPermission", user, group);

            // The same user and role on a project.
            p = s.Get("Site/Customer/Default.aspx");
            Click("btnNew");
            Click(new Dictionary<string, string> { { p.Name("mcCustomer", "txtName"), customer } }, "mcCustomer", "btnOK");
            p = s.Get("Site/Project/Default.aspx");
            Click("btnNew");
            // The project's customer is chosen by the option value whose text is the new
            // customer's name.
            Click(new Dictionary<string, string> { { p.Name("mcProject", "txtName"), project }, { p.Name("mcProject", "selCustomer", "ddl"), Option(customer) } }, "mcProject", "btnOK");
            Search("txtSearchName", project);
            // btnOpen in the project's row opens the project modal.
            p = s.PostBack(p, Before(project, "btnOpen"));
            Click("mcProject", "btnPermission");
            Click("mcPermissions", "btnSelUsers");
            Search("txtSearchFirstName", user);
            Action("SEL", user);
            Click("mcPermissions", "btnSelGroups");
            Search("searchName", group);
            Action("SEL", group);
            // The same role made for the folder is given here to the same user and group.
            Click(new Dictionary<string, string> { { p.Name("mcPermissions", "selRole", "ddl"), Option(role) } }, "mcPermissions", "btnDo");
            Assert.Contains(user + " Roll", p.Html);

            // Revoked on the project, the folder's rows for the same user, group and role stay.
            Action("DEL", user + " Roll", ">" + group + " <");
            Assert.DoesNotContain(user + " Roll", p.Html);
            Assert.DoesNotContain(">" + group + " <", p.Html);
            p = s.Get("_admin/Files.aspx");
            Click("btnPermission");
            // The folder's grants must still show after the project's grants were revoked.
            Assert.Contains(user + " Roll", p.Html);
            Assert.Contains(">" + group + " <", p.Html);
        }

        [Fact]
        public void ObjectRolesAreGivenOnACompany()
        {
            string user = Unique("u").Replace(" ", ""), group = Unique("Grupp"), type = Unique("Typ"), company = Unique("Företag");
            NewUser(user);
            p = s.Get("_admin/Groups.aspx");
            Click("btnNew");
            Click(new Dictionary<string, string> { { p.Name("mcGroup", "txtName"), group } }, "mcGroup", "btnOK");
            p = s.Get("Site/Company/Default.aspx");
            Click("btnNew");
            Click("mcCompany", "btnOpen");
            // Creates a company type in the picker nested in mcCompany, then selects it for the
            // new company.
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "mContainer", "txtName"), type } }, "mcCompany", "mContainer", "btnOK");
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "txtName"), company }, { p.Name("mcCompany", "ddl"), Option(type) } }, "mcCompany", "btnOK");
            Search("txtSeachName", company);
            // The company's row link has a generated ctl name, so Before is given a pattern for
            // it.
            p = s.PostBack(p, Before(company, @"ctl\d+"));
            Click("mcCompany", "btnPermission");
            Grant("mcPermission", user, group);
        }
    }
}
