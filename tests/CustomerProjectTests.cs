/*
 * Tests customers, projects and the tasks, members and permissions of a project through postbacks.
 * Each call to s.Post gives a page, the control to post and then pairs of field names and values,
 * written in full such as mcProject$btnGUI$btnOK. The helpers take a Page and return the next one
 * instead of holding one. Every name comes from Unique, and the creating helpers first search the
 * list for that name so the new row shows on the page they return. A few tests delete rows through
 * Db to reach states the forms alone cannot.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>Customers, projects, their tasks, members and permissions on ~/Site/Customer and ~/Site/Project.</summary>
    public class CustomerProjectTests
    {
        readonly Site s = new Site();

        /// <summary>
        /// Signs in once per test, since xUnit builds the class for each fact.
        /// </summary>
        public CustomerProjectTests() { s.SignIn("admin", "Admin123!"); }

        static string Option(Page p, string select, string text)
        {
            // Singleline lets .*? reach across lines from the select's name attribute to the first
            // option showing the text; when there is no such option, the value is an empty string.
            return Regex.Match(p.Html, "name=\"" + Regex.Escape(p.Name(select)) + "\".*?<option[^>]*value=\"([^\"]*)\">" + Regex.Escape(text) + "</option>", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>The postback name of the list link showing <paramref name="text"/>, or null.</summary>
        static string Link(Page p, string text)
        {
            // Matches only links whose __doPostBack argument is empty and whose whole text is the
            // given text; the paging test finds its "2" link the same way.
            var m = Regex.Match(p.Html, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)"">" + Regex.Escape(text) + "</a>");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The name of control <paramref name="id"/> in the list row whose link shows <paramref name="text"/>.</summary>
        static string InRow(Page p, string text, string id)
        {
            string link = Link(p, text);
            // Keeps the link's name up to and including its last $ and adds id, so
            // lv$ctl01$btnOpen with chkSel gives lv$ctl01$chkSel.
            return link.Substring(0, link.LastIndexOf('$') + 1) + id;
        }

        Page Open(Page p, string text) { return s.Post(p, Link(p, text)); }

        Page Customers(string search = "")
        {
            // Posts the search with the name filled in, so only customers matching it are listed.
            return s.Post(s.Get("Site/Customer/Default.aspx"), "btnSearch", "txtSearchName", search);
        }

        /// <summary>Creates a customer from the list searched for its name, which then shows it.</summary>
        Page NewCustomer(string name)
        {
            var p = s.Post(Customers(name), "btnNew");
            // Posts OK with only the name set; since the form was opened from a list searched for
            // that name, the page that comes back lists it.
            return s.Post(p, "mcCustomer$btnGUI$btnOK", "mcCustomer$ctl00$txtName", name);
        }

        Page Projects(string name = "", string customer = "")
        {
            return s.Post(s.Get("Site/Project/Default.aspx"), "btnSearch", "txtSearchName", name, "txtCustomerName", customer);
        }

        /// <summary>Creates a project from the list searched for its name, which then shows it.</summary>
        Page NewProject(string name, string customer)
        {
            var p = s.Post(Projects(name), "btnNew");
            // The customer is chosen by its option value, read from the form page that the post
            // goes to.
            p = s.Post(p, "mcProject$btnGUI$btnOK", "mcProject$ctl00$txtName", name, "selCustomer$ddl", Option(p, "selCustomer$ddl", customer));
            Assert.NotNull(Link(p, name));
            return p;
        }

        /// <summary>A new project of a new customer, opened in its form.</summary>
        Page OpenNewProject(out string customer)
        {
            customer = Unique("Kund");
            string name = Unique("Projekt");
            NewCustomer(customer);
            // Opens the project's form from the list that NewProject returns, and hands back the
            // customer's name through the out parameter.
            return Open(NewProject(name, customer), name);
        }

        Page NewTask(Page p, string name, string time, string deadline, string status = "Ny")
        {
            p = s.Post(p, "mcTasks$ctl00$btnNew");
            // Status is posted as text, Ny by default; the tests post Klar for a finished task.
            return s.Post(p, "mcTask$btnGUI$btnOK", "mcTask$ctl00$txtName", name, "mcTask$ctl00$txtTime", time, "mcTask$ctl00$txtDeadLine", deadline, "mcTask$ctl00$selStatus", status);
        }

        [Fact]
        public void CustomersAreListedAndSearchedByName()
        {
            // Both names start with the tag, so a search for the tag lists both, while a search
            // for a's full name leaves out b.
            string tag = Unique("Kund"), a = tag + " A", b = tag + " B";
            NewCustomer(a);
            NewCustomer(b);
            var p = Customers(tag);
            Assert.NotNull(Link(p, a));
            Assert.NotNull(Link(p, b));
            // The plain list page must hold exactly one DEL action value.
            Assert.Single(Regex.Matches(s.Get("Site/Customer/Default.aspx").Html, "value=\"DEL\""));
            p = Customers(a);
            Assert.NotNull(Link(p, a));
            Assert.Null(Link(p, b));
        }

        [Fact]
        public void CustomerIsCreatedOnlyWithANameThenEditedAndDeletedFromItsForm()
        {
            string name = Unique("Kund");
            var p = s.Post(Customers(), "btnNew");
            // An empty name with an email typed in must be refused, and the form must keep the
            // email.
            p = s.Post(p, "mcCustomer$btnGUI$btnOK", "mcCustomer$ctl00$txtName", "", "mcCustomer$ctl00$txtEmail", name);
            Assert.Contains("Ange ett namn", p.Html);
            Assert.Contains(name, p.Field("mcCustomer$ctl00$txtEmail"));

            p = Open(NewCustomer(name), name);
            p = s.Post(p, "mcCustomer$btnGUI$btnOK", "mcCustomer$ctl00$txtName", name + " AB");
            // After the rename, the customer is deleted from its form; both the page returned and
            // a new search must be without the new name.
            p = s.Post(Open(p, name + " AB"), "mcCustomer$btnGUI$btnDelClose");
            Assert.Null(Link(p, name + " AB"));
            Assert.Null(Link(Customers(name), name + " AB"));
        }

        [Fact]
        public void SelectedCustomersAreDeletedFromTheActionList()
        {
            string name = Unique("Kund");
            var p = NewCustomer(name);
            // Ticks the row found through its link and posts the DEL action.
            p = s.Post(p, "btnAction", InRow(p, name, "chkSel"), "on", "ddlAction", "DEL");
            Assert.Null(Link(p, name));
            Assert.Null(Link(Customers(name), name));
        }

        [Fact]
        public void CustomerFormListsThatCustomersProjectsOnly()
        {
            string mine = Unique("Kund"), other = Unique("Kund"), p1 = Unique("Projekt"), p2 = Unique("Projekt");
            NewCustomer(mine);
            NewCustomer(other);
            NewProject(p1, mine);
            NewProject(p2, other);
            // Opening a customer and posting btnProjects must list only the projects of that
            // customer.
            var p = s.Post(Open(Customers(mine), mine), "btnProjects");
            Assert.NotNull(Link(p, p1));
            Assert.Null(Link(p, p2));
        }

        [Fact]
        public void ProjectsAreSearchedByProjectAndCustomerName()
        {
            string c1 = Unique("Kund"), c2 = Unique("Kund"), p1 = Unique("Projekt"), p2 = Unique("Projekt");
            NewCustomer(c1);
            NewCustomer(c2);
            NewProject(p1, c1);
            Assert.Contains(c2, NewProject(p2, c2).Html);
            var p = Projects(p1);
            Assert.NotNull(Link(p, p1));
            Assert.Null(Link(p, p2));
            // An empty project name with a customer name filters by the customer alone.
            p = Projects("", c2);
            Assert.NotNull(Link(p, p2));
            Assert.Null(Link(p, p1));
        }

        [Fact]
        public void ProjectNeedsACustomerThenIsEditedAndDeleted()
        {
            string customer = Unique("Kund"), name = Unique("Projekt");
            NewCustomer(customer);
            var p = s.Post(Projects(), "btnNew");
            // A project with no customer is refused, and the typed name is kept in the field.
            p = s.Post(p, "mcProject$btnGUI$btnOK", "mcProject$ctl00$txtName", name);
            Assert.Contains("Välj en kund", p.Html);
            Assert.Equal(name, p.Field("mcProject$ctl00$txtName"));

            p = Open(NewProject(name, customer), name);
            p = s.Post(p, "mcProject$btnGUI$btnOK", "mcProject$ctl00$txtName", name + " 2");
            p = s.Post(Open(p, name + " 2"), "mcProject$btnGUI$btnDelClose");
            Assert.Null(Link(p, name + " 2"));
            Assert.Null(Link(Projects(name), name + " 2"));
        }

        [Fact]
        public void AProjectOrCustomerGoneMeanwhileIsSavedAnewOrOpensEmpty()
        {
            string customer;
            var form = OpenNewProject(out customer);
            string project = form.Field("mcProject$ctl00$txtName");
            // The project is deleted while its form is open; saving the form must store it again,
            // as a new search then lists it.
            Db("DELETE FROM Projects WHERE Name = @v0", project);
            s.Post(form, "mcProject$btnGUI$btnOK");
            Assert.NotNull(Link(Projects(project), project));

            var list = Customers(customer);
            // The customer is deleted after the list is loaded, so its link is still there;
            // opening it must give a form with an empty name.
            Db("DELETE FROM Customers WHERE Name = @v0", customer);
            Assert.Equal("", Open(list, customer).Field("mcCustomer$ctl00$txtName"));
        }

        [Fact]
        public void ProjectListShowsTwentyRowsAPage()
        {
            string customer = Unique("Kund");
            NewCustomer(customer);
            var p = Projects("", customer);
            // 21 projects are one more than a page holds, so page one must show 20 open links and
            // page two must show one.
            for (int i = 1; i <= 21; i++)
            {
                var f = s.Post(p, "btnNew");
                // The option is read from f, the form that this post submits.
                p = s.Post(f, "mcProject$btnGUI$btnOK", "mcProject$ctl00$txtName", customer + " P" + i, "selCustomer$ddl", Option(f, "selCustomer$ddl", customer));
            }
            // Each row's open link is counted by its $btnOpen name followed by an encoded quote.
            Assert.Equal(20, Regex.Matches(p.Html, "\\$btnOpen&#39;").Count);
            p = s.Post(p, Link(p, "2"));
            Assert.Single(Regex.Matches(p.Html, "\\$btnOpen&#39;").Cast<Match>());
        }

        [Fact]
        public void CustomerIsCreatedFromTheProjectFormsPicker()
        {
            string customer = Unique("Kund");
            var p = s.Post(s.Post(Projects(), "btnNew"), "selCustomer$btnOpen");
            p = s.Post(p, "mContainer$btnGUI$btnOK", "mContainer$ctl00$txtName", customer);
            // The new customer must now be an option in the project form's customer select.
            Assert.NotEqual("", Option(p, "selCustomer$ddl", customer));
        }

        [Fact]
        public void ProjectFormKeepsItsCustomerAfterEditingItFromThePicker()
        {
            string customer;
            var p = OpenNewProject(out customer);
            // The option value of the customer must stay the same after the customer is renamed in
            // the picker, and it must still be the form's selected value.
            string id = Option(p, "selCustomer$ddl", customer);
            p = s.Post(p, "selCustomer$btnOpen");
            p = s.Post(p, "mContainer$btnGUI$btnOK", "mContainer$ctl00$txtName", customer + " AB");
            Assert.Equal(id, Option(p, "selCustomer$ddl", customer + " AB"));
            Assert.Equal(id, p.Field("selCustomer$ddl"));
        }

        [Fact]
        public void ProjectTasksAreCreatedSearchedEditedAndDeleted()
        {
            string customer, a = Unique("Uppgift"), b = Unique("Uppgift");
            var p = s.Post(OpenNewProject(out customer), "btnTasks");
            p = NewTask(p, a, "", "");
            // A task with no time is not saved; then a time of 100000 is refused with the range
            // message and 8 is accepted, which saves a.
            Assert.Equal("0", Db("SELECT COUNT(*) FROM ProjectTasks WHERE Name = @v0", a));
            p = s.Post(p, "mcTask$btnGUI$btnOK", "mcTask$ctl00$txtTime", "100000");
            Assert.Contains("Ange en tid mellan", p.Html);
            p = s.Post(p, "mcTask$btnGUI$btnOK", "mcTask$ctl00$txtTime", "8");
            // b gets the status Klar, so the status search below keeps b and leaves out a.
            p = NewTask(p, b, "2", "2030-01-01", "Klar");
            Assert.NotNull(Link(p, a));

            p = s.Post(p, "mcTasks$ctl00$btnSearch", "mcTasks$ctl00$selSearchStatus", "Klar");
            Assert.NotNull(Link(p, b));
            Assert.Null(Link(p, a));

            p = s.Post(Open(p, b), "mcTask$btnGUI$btnOK", "mcTask$ctl00$txtName", b + " 2");
            p = s.Post(Open(p, b + " 2"), "mcTask$btnGUI$btnDelClose");
            Assert.Null(Link(p, b + " 2"));
        }

        [Fact]
        public void TaskDeadlineIsRedWhenPassedAndOrangeWithinItsTime()
        {
            string customer;
            var p = s.Post(OpenNewProject(out customer), "btnTasks");
            // The 2001 deadline is past and must be red; 2099 is far enough off to be neither red
            // nor orange.
            p = NewTask(p, Unique("Passerad"), "1", "2001-02-03");
            p = NewTask(p, Unique("Framtida"), "1", "2099-02-03");
            Assert.Single(Regex.Matches(p.Html, "<span style=\"color:Red;\">").Cast<Match>());
            Assert.DoesNotContain("<span style=\"color:Orange;\">", p.Html);
            // A deadline two days away with a time of 1000 falls within its time, so it must be
            // the only orange one.
            p = NewTask(p, Unique("Snart"), "1000", DateTime.Today.AddDays(2).ToString("yyyy-MM-dd"));
            Assert.Single(Regex.Matches(p.Html, "<span style=\"color:Orange;\">").Cast<Match>());
        }

        [Fact]
        public void ProjectMembersAreAddedThroughTheUserPickerAndRemoved()
        {
            string customer;
            var p = s.Post(OpenNewProject(out customer), "btnProjectMembers");
            // The test takes $lkb1 in the markup as the sign of a member row.
            Assert.DoesNotContain("$lkb1", p.Html);
            p = s.Post(p, "mcProjectMembers$ctl00$btnAdd");
            // Ticks the first user row (ctl01) in the picker and posts the SEL action.
            p = s.Post(p, "mcSelectUsers$ctl00$btnAction", "mcSelectUsers$ctl00$lv$ctl01$chkSel", "on", "mcSelectUsers$ctl00$ddlAction", "SEL");
            Assert.Contains("$lkb1", p.Html);

            // Deleting that same first row must take the member out again.
            p = s.Post(p, "mcProjectMembers$ctl00$btnAction", "mcProjectMembers$ctl00$lv$ctl01$chkSel", "on", "mcProjectMembers$ctl00$ddlAction", "DEL");
            Assert.DoesNotContain("$lkb1", p.Html);
        }

        [Fact]
        public void ProjectPermissionsListOpens()
        {
            string customer;
            var p = s.Post(OpenNewProject(out customer), "btnPermission");
            // The permission form counts as open when its "Kopplade roller" text shows.
            Assert.Contains("Kopplade roller", p.Html);
        }
    }
}
