/*
 * Tests the company page through postbacks: making business types, companies and employees,
 * searching for them, editing them through their list links and deleting them one at a time or
 * through the action list. The class keeps one signed-in Site and the current Page p. Every helper
 * reads the names it needs from p.Html and then replaces p with the page the postback returns, so
 * helpers must be called in the order the page's forms appear. Unique gives fresh names, so one
 * test's rows do not show up in another's search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>Companies, business types and employees on ~/Site/Company/Default.aspx.</summary>
    public class CompanyTests
    {
        /// <summary>
        /// Matches the opening of a postback name in each form the markup uses: a name attribute, a
        /// __doPostBack call with a plain or &amp;#39; quote, or a WebForm_PostBackOptions or
        /// WebForm_DoPostback call with &amp;quot; or a double quote. The capture group is left
        /// open so that Link can close it and add what must follow.
        /// </summary>
        const string Names = @"(?:name=""|__doPostBack\((?:&#39;|')|WebForm_(?:PostBackOptions|DoPostback)\((?:&quot;|""))([^""'&]+";
        readonly Site s = new Site();
        /// <summary>
        /// p is the page the next action starts from; the constructor loads the list after signing
        /// in.
        /// </summary>
        Page p;

        public CompanyTests()
        {
            s.SignIn("admin", "Admin123!");
            p = s.Get("Site/Company/Default.aspx");
        }

        /// <summary>The name of the tick box on the row that shows the text.</summary>
        string Tick(string text)
        {
            // The last element whose whole text equals the given text marks the row; the tick box
            // comes earlier in that row, so the last chkSel name before that point belongs to it.
            int i = p.Html.LastIndexOf(">" + text + "<");
            Assert.True(i > 0, text + " not shown");
            return Regex.Matches(p.Html.Substring(0, i), @"name=""([^""]+\$chkSel)""").Cast<Match>().Last().Groups[1].Value;
        }

        /// <summary>The postback target of the last link showing the text.</summary>
        string Link(string text)
        {
            // Closes the group after the name, then requires the tag to end just before the
            // escaped text and </a>; if several links show that text, the last one is used.
            return Regex.Matches(p.Html, Names + @")[^>]*>" + Regex.Escape(text) + "</a>").Cast<Match>().Last().Groups[1].Value;
        }

        string Option(string text)
        {
            // The text is HTML-encoded before it is escaped, because the markup shows option texts
            // encoded; when nothing matches, the value is an empty string.
            return Regex.Match(p.Html, @"<option[^>]*value=""([^""]+)""[^>]*>" + Regex.Escape(System.Web.HttpUtility.HtmlEncode(text)) + "</option>").Groups[1].Value;
        }

        /// <summary>
        /// Every click asserts a 200 answer, so a server error fails the test at the step that
        /// caused it.
        /// </summary>
        void Click(params string[] ids) { p = s.PostBack(p, p.Name(ids)); Assert.Equal(200, p.Status); }

        void Click(Dictionary<string, string> set, params string[] ids) { p = s.PostBack(p, p.Name(ids), set); Assert.Equal(200, p.Status); }

        /// <summary>
        /// The text must be the whole link text, so with a and a + " B" listed, looking for a does
        /// not count the second link.
        /// </summary>
        bool Listed(string text) { return p.Has(">" + text + "</a>"); }

        /// <summary>A business type made in the new-company form's picker, saved with the Do button.</summary>
        string NewBusinessType()
        {
            string type = Unique("Typ");
            // Opens the picker from a new-company form, saves a type, closes the picker and checks
            // that the type is now an option, then cancels so that no company is saved.
            Click("btnNew");
            Click("mcCompany", "btnOpen");
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "mContainer", "txtName"), type } }, "mcCompany", "mContainer", "btnDo");
            Click("mcCompany", "mContainer", "btnCancel");
            Assert.Contains(">" + type + "</option>", p.Html);
            Click("mcCompany", "btnCancel");
            return type;
        }

        /// <summary>
        /// Leaves p on whatever page follows OK; after refused input, the tests go on using it as
        /// the still-open form.
        /// </summary>
        void NewCompany(string name, string type, string email = "", string web = "")
        {
            Click("btnNew");
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "txtName"), name }, { p.Name("mcCompany", "ddl"), Option(type) },
                { p.Name("mcCompany", "txtEmail"), email }, { p.Name("mcCompany", "txtWebSite"), web } }, "mcCompany", "btnOK");
        }

        void NewEmployee(string first, string company, string start = "")
        {
            Click("mcEmployee", "btnNew");
            // Employee fields sit one level deeper, under mcEmployee twice. The last name is
            // always Svensson, and the start date may be left empty.
            Click(new Dictionary<string, string> { { p.Name("mcEmployee", "mcEmployee", "txtFirstName"), first }, { p.Name("mcEmployee", "mcEmployee", "txtLastName"), "Svensson" },
                { p.Name("mcEmployee", "mcEmployee", "ddl"), Option(company) }, { p.Name("mcEmployee", "mcEmployee", "txtStartDate"), start } }, "mcEmployee", "mcEmployee", "btnOK");
        }

        [Fact]
        public void CompaniesAreSearchedByNameAndBusinessType()
        {
            // b extends a, so searching for a's name lists both, and only the business-type filter
            // can tell them apart.
            string t1 = NewBusinessType(), t2 = NewBusinessType(), a = Unique("Företag"), b = a + " B";
            NewCompany(a, t1);
            NewCompany(b, t2);
            // The list is loaded again so the search is posted from a plain list page.
            p = s.Get("Site/Company/Default.aspx");
            Click(new Dictionary<string, string> { { p.Name("txtSeachName"), a } }, "btnSearch");
            Assert.True(Listed(a) && Listed(b));
            Click(new Dictionary<string, string> { { p.Name("selSearchBusinessType", "ddl"), Option(t2) } }, "btnSearch");
            Assert.True(!Listed(a) && Listed(b));
        }

        [Fact]
        public void CompanyIsCreatedEditedAndDeletedAndBadInputIsRefused()
        {
            string type = NewBusinessType(), name = Unique("Företag");
            Click("btnNew");
            // Deleting from a new form that was never saved must still answer 200.
            Click("mcCompany", "btnDelClose");
            // Each of these three tries leaves one field wrong: no type chosen, an email that is
            // not an address, or a web address that is not one. The Cancel that follows must leave
            // no company listed.
            NewCompany(name, "--- Välj typ (ny)---");
            NewCompany(name, type, email: "ingen adress");
            NewCompany(name, type, web: "inte en webbadress");
            Click("mcCompany", "btnCancel");
            Assert.False(Listed(name));
            NewCompany(name, type, "info@example.se", "http://www.example.se");
            Assert.True(Listed(name));
            // The company's list link opens its edit form, which the rename below posts.
            p = s.PostBack(p, Link(name));
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "txtName"), name + " AB" } }, "mcCompany", "btnOK");
            Assert.True(Listed(name + " AB"));
            p = s.PostBack(p, Link(name + " AB"));
            Click("mcCompany", "btnDelClose");
            Assert.False(Listed(name + " AB"));
        }

        [Fact]
        public void BusinessTypeIsEditedFromThePickerAndFromTheList()
        {
            string type = NewBusinessType(), name = Unique("Företag");
            Click("btnNew");
            Click("mcCompany", "btnOpen");
            // The picker's delete is pressed before any type is chosen, and it must still answer
            // 200.
            Click("mcCompany", "mContainer", "btnDelClose");
            // Choosing the type and opening the picker again opens that type for editing.
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "ddl"), Option(type) } }, "mcCompany", "btnOpen");
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "mContainer", "txtName"), type + " b" } }, "mcCompany", "mContainer", "btnOK");
            Click(new Dictionary<string, string> { { p.Name("mcCompany", "txtName"), name } }, "mcCompany", "btnOK");
            Assert.True(Listed(type + " b"));
            p = s.PostBack(p, Link(type + " b"));
            // From the list, a type's link opens it in a separate mcBusinessType form.
            Click(new Dictionary<string, string> { { p.Name("mcBusinessType", "txtName"), type + " c" } }, "mcBusinessType", "btnOK");
            Assert.True(Listed(type + " c") && !Listed(type + " b"));
        }

        [Fact]
        public void SelectedCompaniesAreDeletedWithTheirEmployees()
        {
            string type = NewBusinessType(), name = Unique("Företag");
            NewCompany(name, type);
            p = s.PostBack(p, Link(name));
            // The employee is added through the company's own employee list, so the company has a
            // dependent row when the action list deletes it.
            Click("mcCompany", "btnEmployees");
            NewEmployee(Unique("Anna"), name);
            p = s.Get("Site/Company/Default.aspx");
            // The row's tick box is posted as "on" together with the DEL action.
            Click(new Dictionary<string, string> { { Tick(name), "on" }, { p.Name("ddlAction"), "DEL" } }, "btnAction");
            Assert.False(Listed(name));
        }

        [Fact]
        public void CompanyEmployeesAreListedSearchedCreatedEditedAndDeleted()
        {
            string type = NewBusinessType(), name = Unique("Företag"), anna = Unique("Anna"), bo = Unique("Bo");
            NewCompany(name, type);
            p = s.PostBack(p, Link(name));
            Click("mcCompany", "btnEmployees");
            Click("mcEmployee", "btnNew");
            // On an empty new-employee form, the company validator must be visible, that is, not
            // styled display:none within its tag.
            Assert.Matches(@"id=""[^""]*Sel_Companies1_reqVal""(?![^>]*display:none)", p.Html);
            Click("mcEmployee", "mcEmployee", "btnCancel");
            Click("mcEmployee", "btnNew");
            Click("mcEmployee", "mcEmployee", "btnDelClose");
            NewEmployee(anna, name, "inte ett datum");
            // A start date that is not a date must mark the start-date validator with error.
            Assert.Matches(@"id=""[^""]*valStartDate""[^>]*error", p.Html);
            Click("mcEmployee", "mcEmployee", "btnCancel");
            Assert.False(Listed(anna));
            NewEmployee(anna, name);
            NewEmployee(bo, name);
            Assert.True(Listed(anna) && Listed(bo));
            Click(new Dictionary<string, string> { { p.Name("txtSearchFirstName"), bo } }, "mcEmployee", "btnSearch");
            Assert.True(Listed(bo) && !Listed(anna));
            p = s.PostBack(p, Link(bo));
            Click(new Dictionary<string, string> { { p.Name("mcEmployee", "mcEmployee", "txtFirstName"), bo + "rje" } }, "mcEmployee", "mcEmployee", "btnOK");
            // Clearing the first-name search brings back the full list, which is needed to find
            // the renamed employee.
            Click(new Dictionary<string, string> { { p.Name("txtSearchFirstName"), "" } }, "mcEmployee", "btnSearch");
            Assert.True(Listed(bo + "rje"));
            p = s.PostBack(p, Link(bo + "rje"));
            Click("mcEmployee", "mcEmployee", "btnDelClose");
            Assert.False(Listed(bo + "rje"));
            // The remaining employee is deleted through its tick box and the list's DEL action.
            Click(new Dictionary<string, string> { { Tick(anna), "on" }, { p.Name("mcEmployee", "ddlAction"), "DEL" } }, "mcEmployee", "btnAction");
            Assert.False(Listed(anna));
        }

        [Fact]
        public void CompanyPermissionsListOpens()
        {
            string type = NewBusinessType(), name = Unique("Företag");
            NewCompany(name, type);
            p = s.PostBack(p, Link(name));
            Click("mcCompany", "btnPermission");
            // The test ends once p.Name can name btnSelUsers inside the permission form that was
            // opened.
            p.Name("mcPermission", "btnSelUsers");
        }
    }
}
