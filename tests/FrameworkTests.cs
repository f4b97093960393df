/*
 * Drives the running site over HTTP through one signed-in Site session to check the shared page
 * framework: the master page's menu and columns, the page container that loads a list, the modal
 * container's buttons, and list sorting and paging, mostly on the customers list. Each test
 * fetches pages with Get, posts them back with Post or PostBack and checks the returned HTML with
 * string and regex matches. The helpers here read postback targets, modal visibility and listed
 * names out of that HTML. NewCustomer creates the rows that the sorting and paging tests then find
 * by searching for a unique name, so the other data in the database does not disturb them.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>The master page, the page and modal containers and list sorting, on the customers list.</summary>
    public class FrameworkTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own Site and its own
        /// cookie session.
        /// </summary>
        readonly Site s = new Site();

        /// <summary>
        /// Runs before every test, so each test starts signed in as the administrator.
        /// </summary>
        public FrameworkTests() { s.SignIn("admin", "Admin123!"); }

        /// <summary>The postback target of the link that shows <paramref name="text"/>.</summary>
        static string Link(Page p, string text)
        {
            // Matches an anchor whose href is a __doPostBack call with an HTML-encoded quoted
            // target and an empty argument, immediately followed by the link text. The text is
            // escaped so spaces and symbols match literally. If no such link exists,
            // Groups[1].Value is an empty string and the next postback goes out with an empty
            // event target.
            return Regex.Match(p.Html, @"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)"">" + Regex.Escape(text) + "</a>").Groups[1].Value;
        }

        /// <summary>
        /// A modal counts as open unless its container element, whose id ends in
        /// "_&lt;modal&gt;_Container", carries an inline display:none style. The assertion fails
        /// the test when the container is not rendered at all, so a missing modal is never mistaken
        /// for a closed one.
        /// </summary>
        static bool IsOpen(Page p, string modal)
        {
            var m = Regex.Match(p.Html, @"id=""[^""]*_" + modal + @"_Container""( style=""display:none;"")?");
            Assert.True(m.Success, modal + " not on the page");
            return !m.Groups[1].Success;
        }

        /// <summary>
        /// Names are shown as link text, so matching "&gt;name&lt;/a&gt;" does not hit the same
        /// name sitting in the search box's value attribute.
        /// </summary>
        static bool Listed(Page p, string name) { return p.Has(">" + name + "</a>"); }

        Page Customers() { return s.Get("Site/Customer/Default.aspx"); }

        Page NewCustomer(string name)
        {
            // Opens the new-customer modal with btnNew, types the name and saves with OK, then
            // returns the page after saving. Post resolves each short path through Page.Name, so
            // these "$" paths only need to match the end of the full control names.
            return s.Post(s.Post(Customers(), "btnNew"), "mcCustomer$btnGUI$btnOK", "mcCustomer$ctl00$txtName", name);
        }

        [Fact]
        public void ThePagesLoadJQuery()
        {
            // Takes the first script tag whose src contains "jquery" and fetches that URL in the
            // same session. The file must answer 200 and start with jQuery's banner comment.
            string src = Regex.Match(Customers().Html, @"<script [^>]*src=""([^""]*jquery[^""]*)""").Groups[1].Value;
            var script = s.Get(src);
            Assert.Equal(200, script.Status);
            Assert.StartsWith("/*! jQuery", script.Html);
        }

        [Fact]
        public void TopMenuLinksTheSectionsAndMarksTheOneShown()
        {
            // Each pair is a menu label and its section URL. The location line on that section
            // must end with the same label.
            foreach (var section in new[] { Tuple.Create("Kunder", "Site/Customer/default.aspx"), Tuple.Create("Projekt", "Site/Project/default.aspx") })
            {
                var p = s.Get(section.Item2);
                Assert.Equal(200, p.Status);
                Assert.Contains(@"<h2><a href=""/default.aspx"" title=""Klicka för att öppna SYVIVO"">SYVIVO</a></h2>", p.Html);
                Assert.Contains(@"<a href=""/Site/Project/default.aspx"" title=""Klicka för att öppna Projekt"">Projekt</a>", p.Html);
                Assert.Contains(@"<a href=""/Site/Customer/default.aspx"" title=""Klicka för att öppna Kunder"">Kunder</a>", p.Html);
                // The backslash after SYVIVO is literal text in the location line. It is written
                // as a single backslash inside the verbatim string.
                Assert.Contains(@"class=""foundicon-location"">SYVIVO\" + section.Item1 + "</a>", p.Html);
            }
            Assert.Equal(200, s.Get("default.aspx").Status);
        }

        [Fact]
        public void FullpagePageHasNoRightColumnEvenAfterAPostBack()
        {
            var p = Customers();
            // The customers page has a right column, so its main div is nine columns wide.
            // Roles.aspx below must instead be twelve columns wide and have no right div at all.
            Assert.Contains(@"id=""ctl00_mainDiv"" class=""nine columns""", p.Html);
            Assert.Contains(@"id=""ctl00_rightDiv""", p.Html);
            p = s.Get("_admin/Roles.aspx");
            // The first pass checks the page from the GET. The for increment then posts btnSearch,
            // so the second pass checks the page returned by that postback.
            for (int i = 0; i < 2; i++, p = s.Post(p, "btnSearch"))
            {
                Assert.Contains(@"id=""ctl00_mainDiv"" class=""twelve columns""", p.Html);
                Assert.DoesNotContain("ctl00_rightDiv", p.Html);
            }
        }

        [Fact]
        public void PageContainerLoadsTheListItsPageAsksForAndKeepsIt()
        {
            var p = Customers();
            for (int i = 0; i < 2; i++, p = s.Post(p, "btnSearch"))
            {
                Assert.Contains("<h3>Kunder</h3>", p.Html);
                // The sort button must sit under pcCustomers and then a list control named lv,
                // which shows that the page container loaded the list. The mcCustomer modal must
                // be present on the page but closed.
                Assert.Matches(@"\$pcCustomers\$[^$]+\$lv\$btnSortName", p.Name("btnSortName"));
                Assert.False(IsOpen(p, "mcCustomer"));
            }
        }

        [Fact]
        public void ModalDoSavesAndStaysOpenOkCancelAndDeleteActCloseAndReloadTheList()
        {
            string name = Unique("Kund");
            // Searching on a unique name first narrows the list, so the new customer appears on
            // the first page. btnNew then opens the modal.
            var p = s.Post(s.Post(Customers(), "btnSearch", "txtSearchName", name), "btnNew");
            Assert.True(IsOpen(p, "mcCustomer"));
            // Do saves but leaves the modal open with the name still in its field. Cancel then
            // closes the modal, and the saved customer is listed.
            p = s.Post(p, "mcCustomer$btnGUI$btnDo", "mcCustomer$ctl00$txtName", name);
            Assert.True(IsOpen(p, "mcCustomer") && p.Field("txtName") == name);
            p = s.Post(p, "mcCustomer$btnGUI$btnCancel");
            Assert.True(!IsOpen(p, "mcCustomer") && Listed(p, name));

            // Clicking the name link reopens that customer. OK with a changed name saves the
            // change and closes the modal.
            p = s.Post(s.PostBack(p, Link(p, name)), "mcCustomer$btnGUI$btnOK", "mcCustomer$ctl00$txtName", name + " b");
            Assert.True(!IsOpen(p, "mcCustomer") && Listed(p, name + " b") && !Listed(p, name));

            // Cancel after typing a " c" name must discard the edit, leaving the " b" name listed.
            p = s.Post(s.PostBack(p, Link(p, name + " b")), "mcCustomer$btnGUI$btnCancel", "mcCustomer$ctl00$txtName", name + " c");
            Assert.True(!IsOpen(p, "mcCustomer") && Listed(p, name + " b") && !Listed(p, name + " c"));

            // DelClose deletes the customer that is open and closes the modal.
            p = s.Post(s.PostBack(p, Link(p, name + " b")), "mcCustomer$btnGUI$btnDelClose");
            Assert.True(!IsOpen(p, "mcCustomer") && !Listed(p, name + " b"));
        }

        [Fact]
        public void ModalLoadsTheControlAskedForWhileAnotherIsStillLoaded()
        {
            // Opens the group named Administratörer and clicks Add on its user list, which opens
            // mcUser with a picker that offers the SEL action. Clicking the Admin user link must
            // then load the user form into the same modal, replacing the picker.
            var p = s.Post(s.Get("_admin/Groups.aspx"), "btnSearch", "searchName", "Administratörer");
            p = s.Post(s.PostBack(p, Link(p, "Administratörer")), "listUsers$btnAdd");
            Assert.True(IsOpen(p, "mcUser") && p.Has("value=\"SEL\""));
            p = s.PostBack(p, Link(p, "Admin"));
            Assert.True(IsOpen(p, "mcUser") && !p.Has("value=\"SEL\""));
            Assert.Equal("admin", p.Field("txtUserName"));
        }

        [Fact]
        public void ListSortsByAHeaderReversesOnASecondClickAndKeepsItAfterAReload()
        {
            string name = Unique("Kund");
            // The " b" customer is created before " a", so creation order differs from
            // alphabetical order.
            NewCustomer(name + " b");
            NewCustomer(name + " a");
            // Compares where the two names first appear in the HTML. If " a" were missing, IndexOf
            // would give -1 and the check would pass, so the tests also assert Listed on " a".
            Func<Page, bool> ascending = q => q.Html.IndexOf(">" + name + " a<") < q.Html.IndexOf(">" + name + " b<");
            var p = s.Post(s.Post(Customers(), "btnSearch", "txtSearchName", name), "btnSortName");
            Assert.True(ascending(p) && Listed(p, name + " a"));
            // btnAction posts the list again; the sort order must survive that reload.
            p = s.Post(p, "btnAction");
            Assert.True(ascending(p));
            // A second click on the same header reverses the order, and the next btnAction reload
            // must keep it reversed.
            p = s.Post(p, "btnSortName");
            Assert.False(ascending(p));
            p = s.Post(p, "btnAction");
            Assert.True(Listed(p, name + " a") && !ascending(p));
        }

        [Fact]
        public void PagerMarksAnArrowWithNoPageBehindItUnavailable()
        {
            string name = Unique("Kund");
            // One matching customer fits on a single page, so both pager arrows must render as
            // disabled anchors inside "arrow unavailable" items.
            var p = s.Post(NewCustomer(name), "btnSearch", "txtSearchName", name);
            Assert.Contains(@"<ul class=""pagination""><li class=""arrow unavailable""><a class=""aspNetDisabled disabled"">&laquo;</a></li>", p.Html);
            Assert.Contains(@"<li class=""arrow unavailable""><a class=""aspNetDisabled disabled"">&raquo;</a></li></ul>", p.Html);
        }
    }
}
