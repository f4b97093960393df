/*
 * Checks that deleting a record through the site's forms also removes the rows that point to it.
 * Each case seeds rows straight into the database with Db, then opens the record by searching its
 * list page and following its link. It posts the form's delete-and-close button and sums the
 * remaining counts in one query that must return 0. The constructor signs in as admin, so every
 * request of this Site carries that session.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>Deletes, through the site, of rows that other rows still point to.</summary>
    public class DeleteTests
    {
        /// <summary>
        /// Admin is a UserProfiles id used as creator, as a project member and as the holder of a
        /// root folder. ArchiveRoot is the parent of the seeded folder and the object of the group
        /// grant.
        /// </summary>
        const string Admin = "00000000-0000-0000-0000-0000000000b1", ArchiveRoot = "00000000-0000-0000-0000-000000000001";
        readonly Site s = new Site();

        public DeleteTests() { s.SignIn("admin", "Admin123!"); }

        /// <summary>
        /// On a status other than 200, the test fails with the page's HTML as the message, so a
        /// server error page shows up in the output.
        /// </summary>
        Page Post(Page p, string target, string argument = "", IDictionary<string, string> set = null)
        {
            var r = s.PostBack(p, target, set, argument: argument);
            Assert.True(r.Status == 200, r.Html);
            return r;
        }

        /// <summary>Searches the list at <paramref name="url"/> for <paramref name="name"/> and opens its form.</summary>
        Page Open(string url, string search, string name)
        {
            var p = s.Get(url);
            p = Post(p, p.Name("btnSearch"), set: new Dictionary<string, string> { { p.Name(search), name } });
            // Takes the postback target from the link whose text is exactly the name. It accepts
            // both __doPostBack with escaped single quotes and WebForm_DoPostback with escaped
            // double quotes. Group 1 stops at the & that begins the escaped closing quote.
            var link = Regex.Match(p.Html, @"(?:__doPostBack\(&#39;|WebForm_DoPostback\(&quot;)([^&]+)&[^>]*>" + Regex.Escape(name) + "</a>");
            Assert.True(link.Success, name + " not listed");
            return Post(p, link.Groups[1].Value);
        }

        [Fact]
        public void RowsThatOthersPointToAreDeletedWithTheirRows()
        {
            string type = Id(), company = Id(), name = "Firma " + company;
            Db("INSERT INTO DemoBusinessTypes VALUES (@v0, @v0)", type);
            Db("INSERT INTO DemoCompanies (CompanyId, Name, BusinessTypeId) VALUES (@v0, @v1, @v2)", company, name, type);
            // Arguments bind in order, so @v0 is the company and @v1 is a new employee id.
            Db("INSERT INTO DemoEmployees (EmployeeId, FirstName, LastName, CompanyId) VALUES (@v1, 'Anna', 'Svensson', @v0)", company, Id());
            var p = Open("Site/Company/Default.aspx", "txtSeachName", name);
            Post(p, p.Name("mcCompany$btnGUI$btnDelClose"));
            // Both counts must be zero, so the employee went with its company.
            Assert.Equal("0", Db("SELECT (SELECT COUNT(*) FROM DemoCompanies WHERE CompanyId = @v0) + (SELECT COUNT(*) FROM DemoEmployees WHERE CompanyId = @v0)", company));

            // A role given to a group on a folder.
            string role = Id(), group = Id(), folder = Id(), sub = Id(), file = Id(), data = Id();
            Db("INSERT INTO Roles (RoleId, Name) VALUES (@v0, @v1)", role, "Roll " + role);
            Db("INSERT INTO RoleFunctions VALUES (@v0, 'READ')", role);
            Db("INSERT INTO UserGroups (UserGroupId, Name, IsSystemGroup, IsSA) VALUES (@v0, @v0, 0, 0)", group);
            // The group's grant on the archive root refers to the role, and the count below
            // expects it to be gone with the role.
            Db("INSERT INTO ObjectGroupRoles VALUES (@v0, '00000000-0000-0000-0002-000000000002', @v1, @v2)", ArchiveRoot, group, role);
            p = Open("_admin/Roles.aspx", "txtSearchName", "Roll " + role);
            Post(p, p.Name("mcRole$btnGUI$btnDelClose"));
            Assert.Equal("0", Db("SELECT (SELECT COUNT(*) FROM Roles WHERE RoleId = @v0) + (SELECT COUNT(*) FROM RoleFunctions WHERE RoleId = @v0)"
                + " + (SELECT COUNT(*) FROM ObjectGroupRoles WHERE RoleId = @v0)", role));

            // A folder with a sub-folder that inherits its roles, and a file with a version; a user's root folder.
            Db("INSERT INTO Folders (FolderId, ParentId, FolderName, IsSystemFolder, Url) VALUES (@v0, @v1, @v0, 0, CONCAT('/Arkiv/', @v0))", folder, ArchiveRoot);
            // sub points at folder through both ParentId and InheritRolesFromFolder. The final
            // count expects sub to be gone as well.
            Db("INSERT INTO Folders (FolderId, ParentId, FolderName, InheritRolesFromFolder, IsSystemFolder) VALUES (@v0, @v1, @v0, @v1, 0)", sub, folder);
            Db("INSERT INTO Files (FileId, FolderId, FileName, FileTypeId, Name, CreatedBy, CreatedDate) VALUES (@v0, @v1, 'a.doc', 'FILE', 'a.doc', @v2, NOW())", file, folder, Admin);
            Db("INSERT INTO FileVersionDatas VALUES (@v0, NULL)", data);
            Db("INSERT INTO FileVersions (FileId, Version, CreatedBy, FileVersionDataId) VALUES (@v0, 1, @v1, @v2)", file, Admin, data);
            // Admin's profile now points at the folder as its root. The count expects no profile
            // to keep that link after the delete.
            Db("UPDATE UserProfiles SET RootFolderId = @v0 WHERE UserId = @v1", folder, Admin);
            p = s.Get("_admin/Files.aspx");
            // The folder is first selected through the tree's postback, with its id as the
            // argument, so btnFolderDelete acts on it.
            p = Post(p, p.Name("nmFolders"), folder);
            Post(p, p.Name("btnFolderDelete"));
            Assert.Equal("0", Db("SELECT (SELECT COUNT(*) FROM Folders WHERE FolderId IN (@v0, @v1)) + (SELECT COUNT(*) FROM Files WHERE FileId = @v2)"
                + " + (SELECT COUNT(*) FROM FileVersions WHERE FileId = @v2) + (SELECT COUNT(*) FROM UserProfiles WHERE RootFolderId = @v0)", folder, sub, file));

            // A project with a task and a member, and a customer with a project.
            string customer = Id(), project = Id(), task = Id(), other = Id();
            Db("INSERT INTO Customers (CustomerId, Name) VALUES (@v0, @v1)", customer, "Kund " + customer);
            // One customer gets two projects. project carries the task and the members, while
            // other remains for the customer delete to take.
            Db("INSERT INTO Projects (ProjectId, Name, CustomerId) VALUES (@v0, @v1, @v2), (@v3, @v3, @v2)", project, "Projekt " + project, customer, other);
            Db("INSERT INTO ProjectTasks (ProjecTasktId, ProjectId, Name, Time, Status) VALUES (@v0, @v1, 'Uppgift', 1, 'Ny')", task, project);
            Db("INSERT INTO ProjectMembers VALUES (@v0, @v1)", project, Admin);
            Db("INSERT INTO ProjectTaskMembers VALUES (@v0, @v1, @v2)", task, project, Admin);
            p = Open("Site/Project/Default.aspx", "txtSearchName", "Projekt " + project);
            Post(p, p.Name("mcProject$btnGUI$btnDelClose"));
            Assert.Equal("0", Db("SELECT (SELECT COUNT(*) FROM Projects WHERE ProjectId = @v0) + (SELECT COUNT(*) FROM ProjectTasks WHERE ProjectId = @v0)"
                + " + (SELECT COUNT(*) FROM ProjectMembers WHERE ProjectId = @v0) + (SELECT COUNT(*) FROM ProjectTaskMembers WHERE ProjectId = @v0)", project));
            // Deleting the customer must also remove other, its remaining project.
            p = Open("Site/Customer/Default.aspx", "txtSearchName", "Kund " + customer);
            Post(p, p.Name("mcCustomer$btnGUI$btnDelClose"));
            Assert.Equal("0", Db("SELECT (SELECT COUNT(*) FROM Customers WHERE CustomerId = @v0) + (SELECT COUNT(*) FROM Projects WHERE CustomerId = @v0)", customer));
        }
    }
}
