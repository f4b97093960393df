/*
 * Runs admin pages in headless Chromium to check what their scripts do before anything is posted:
 * a permission save with no role chosen, and a folder delete that needs confirming. Each test gets
 * its own Browser, signed in as admin, which is made with the class and closed in Dispose. Rows a
 * test needs are put straight into the database with Db under a name from Id. Mark and Unposted
 * show whether a click stayed on the page.
 */
using System;
using OpenQA.Selenium;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>What the pages' scripts do, in headless Chromium.</summary>
    public class BrowserTests : IDisposable
    {
        /// <summary>
        /// xUnit builds the class afresh for each fact, so each test starts its own browser.
        /// </summary>
        readonly Browser b = new Browser("admin", "Admin123!");

        public void Dispose() { b.Dispose(); }

        [Fact]
        public void ObjectRolesAreNotSavedWithoutARole()
        {
            string group = Id();
            // The group's id is also its name, so the search box and the checkbox XPath can find
            // it by the same string.
            Db("INSERT INTO UserGroups (UserGroupId, Name, IsSystemGroup, IsSA) VALUES (@v0, @v0, 0, 0)", group);
            b.Go("_admin/Files.aspx");
            b.PostBack("[id$=_btnPermission]");
            b.PostBack("[id$=_btnSelGroups]");
            b.El("[id$=_searchName]").SendKeys(group);
            b.PostBack("[id*=_mcGroups_][id$=_btnSearch]");
            b.Driver.FindElement(By.XPath("//tr[.//a[text()='" + group + "']]//input[@type='checkbox']")).Click();
            b.PostBack("[id*=_mcGroups_][id$=_btnAction]");
            Assert.Contains(group, b.El("[id$=_txtConSelected]").GetAttribute("value"));

            // Marking the page before the save click lets Unposted show that the client-side
            // validator stopped the postback.
            b.Mark();
            b.El("[id$=_mcPermission_btnGUI_btnDo]").Click();
            Assert.True(b.El("[id$=_selRole_reqVal]").Displayed);
            Assert.Equal("Välj en roll", b.El("[id$=_selRole_reqVal]").Text);
            Assert.True(b.Unposted());
            // The count of zero shows that no role row was stored for the group.
            Assert.Equal("0", Db("SELECT COUNT(*) FROM ObjectGroupRoles WHERE UserGroupId = @v0", group));
        }

        [Fact]
        public void RaderaMappAsksBeforeItDeletes()
        {
            string folder = Id();
            // The folder gets a fixed parent id and a Url under /Arkiv/, and the Files page is
            // then expected to show a link whose title holds its name.
            Db("INSERT INTO Folders (FolderId, ParentId, FolderName, IsSystemFolder, Url) VALUES (@v0, '00000000-0000-0000-0000-000000000001', @v0, 0, CONCAT('/Arkiv/', @v0))", folder);
            b.Go("_admin/Files.aspx");
            b.PostBack("a[title='Klicka för att öppna " + folder + "']");
            b.Mark();
            b.El("[id$=_btnFolderDelete]").Click();
            Assert.Equal("Vill du radera mappen?", b.El("[id$=_cmFolderDelete_pnlConfirm] p").Text);
            b.El("[id$=_btnFolderNoDelete]").Click();
            Assert.False(b.El("[id$=_cmFolderDelete_pnlConfirm]").Displayed);
            // Cancelling the confirmation must hide the panel without a postback, and the folder
            // row must still exist.
            Assert.True(b.Unposted());
            Assert.Equal("1", Db("SELECT COUNT(*) FROM Folders WHERE FolderId = @v0", folder));

            b.El("[id$=_btnFolderDelete]").Click();
            b.El("[id$=_btnFolderOkDelete]").Click();
            // The test does not wait for the page after the OK click, so Until checks the database
            // every half second for up to half a minute.
            Browser.Until(() => Db("SELECT COUNT(*) FROM Folders WHERE FolderId = @v0", folder) == "0");
        }
    }
}
