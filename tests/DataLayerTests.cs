/*
 * Runs the entity data layer against a live MySQL database. Each test opens a SYVIVOEntities
 * context from Ent, adds rows through the generated Create and AddTo methods, and saves. It then
 * checks what the stored procedures return, or reads the rows back in a second context. The static
 * constructor has to run before any context is built. Tests add uniquely named rows beside the
 * seeded archive root and admin user and never delete them, so the database must already hold that
 * seed.
 */
using System;
using System.Data.Entity;
using System.Linq;
using DalreRen;
using Xunit;

namespace SYVIVO.Tests
{
    /// <summary>
    /// The data layer as the program joins it: SYVIVOEntities on the model's metadata and the
    /// schema's stored procedures. Database from env SYVIVO_DB (a MySql.Data connection string).
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Id of the seeded archive folder. The tree test hangs its folders below it and expects it
        /// on level 0 when the whole forest is listed.
        /// </summary>
        static readonly Guid FoldersRoot = new Guid("00000000-0000-0000-0000-000000000001");

        /// <summary>
        /// Runs once, before the first context is created. EF6 requires
        /// DbConfiguration.SetConfiguration to be called before any context uses the configuration,
        /// so this cannot move into a test.
        /// </summary>
        static DataLayerTests()
        {
            MySqlCharsetPatch.Apply();
            DbConfiguration.SetConfiguration(new MySql.Data.Entity.MySqlEFConfiguration());
        }

        /// <summary>
        /// Builds an EntityClient connection string from the model's three metadata resources and
        /// the provider string taken from SYVIVO_DB, with a local default when the variable is
        /// unset. The provider string is wrapped in double quotes so its own semicolons stay inside
        /// that part.
        /// </summary>
        static SYVIVOEntities Ent()
        {
            string db = Environment.GetEnvironmentVariable("SYVIVO_DB") ?? "server=127.0.0.1;database=syvivo;uid=syvivo;pwd=syvivo";
            return new SYVIVOEntities("metadata=res://*/Model.csdl|res://*/Model.ssdl|res://*/Model.msl;provider=MySql.Data.MySqlClient;provider connection string=\"" + db + "\"");
        }

        /// <summary>
        /// Adds an unsaved child folder whose Url is the parent's Url, a slash and the name; for
        /// example, parent '/Arkiv' and name 'b' give '/Arkiv/b'. Nothing reaches the database
        /// until SaveChanges.
        /// </summary>
        static Folder NewFolder(SYVIVOEntities ent, Folder parent, string name)
        {
            Folder f = Folder.CreateFolder(Guid.NewGuid(), 0, name, false);
            f.ParentId = parent.FolderId;
            f.Url = parent.Url + "/" + name;
            ent.AddToFolders(f);
            return f;
        }

        [Fact]
        public void FolderTreeIsDepthFirstWithLevelsAndPrefixPaths_AndReplacePathFollowsAMove()
        {
            // These ids are copied out of the first context so the second context can look the
            // rows up after the first is disposed.
            Guid bId, zId, fileId;
            using (var ent = Ent())
            {
                Folder archive = ent.Folders.First(q => q.FolderId == FoldersRoot);
                // A unique root name keeps runs apart, since no rows are removed afterwards.
                Folder root = NewFolder(ent, archive, "Test " + Guid.NewGuid());
                // b is added before A, yet the expected tree lists A first, so siblings come back
                // ordered by name rather than by insertion.
                Folder b = NewFolder(ent, root, "b");
                Folder a = NewFolder(ent, root, "A");
                Folder z = NewFolder(ent, a, "z");
                File file = File.CreateFile(Guid.NewGuid(), z.FolderId, 0, "x.txt", "FILE", "x", Guid.NewGuid(), DateTime.Now);
                file.Url = z.Url + "/x.txt";
                ent.AddToFiles(file);
                ent.SaveChanges();

                // Lists the tree depth first from the given folder: z, the child of A, comes
                // before A's sibling b. Levels count from 0 at the start folder, and the start
                // folder's NodeParentId is its real parent, the archive.
                Navigation[] tree = ent.Folder_GetFullNavTree(root.FolderId, false).ToArray();
                Assert.Equal(new[] { root.FolderId, a.FolderId, z.FolderId, b.FolderId }, tree.Select(n => n.NodeId));
                Assert.Equal(new int?[] { 0, 1, 2, 1 }, tree.Select(n => n.NodeLevel));
                Assert.Equal(new Guid?[] { archive.FolderId, root.FolderId, a.FolderId, root.FolderId }, tree.Select(n => n.NodeParentId));
                // Each child's NodePath begins with its parent's path plus a slash, while b's path
                // does not contain A's path.
                Assert.StartsWith(tree[1].NodePath + "/", tree[2].NodePath);
                Assert.StartsWith(tree[0].NodePath + "/", tree[3].NodePath);
                Assert.DoesNotContain(tree[1].NodePath, tree[3].NodePath);
                Assert.Equal("A", tree[1].NodeName);
                // For a folder, the tooltip carries the same text as the name.
                Assert.Equal("A", tree[1].NodeToolTip);

                // The whole forest: the archive root on level 0, the test folder below it.
                Navigation[] all = ent.Folder_GetFullNavTree(null, false).ToArray();
                // With null as the start, levels count from the top of the forest, so the test
                // root is on level 1 here but on level 0 when passed as the start.
                Assert.Equal(0, all.First(n => n.NodeId == FoldersRoot).NodeLevel);
                Assert.Equal(1, all.First(n => n.NodeId == root.FolderId).NodeLevel);

                // Move A below b, as List_FileArchive does.
                string oldPath = a.Url;
                // oldPath is read before Url changes because Folder_ReplacePath needs the prefix
                // the descendants still carry. SaveChanges only updates A's own ParentId and Url.
                a.ParentId = b.FolderId;
                a.Url = b.Url + "/A";
                ent.SaveChanges();
                // Rewrites the Url prefix of the descendants' folders and files. For example,
                // '.../Test x/A/z' becomes '.../Test x/b/A/z', as the second context checks.
                ent.Folder_ReplacePath(oldPath, a.Url);
                bId = b.FolderId; zId = z.FolderId; fileId = file.FileId;
            }
            // A new context, so the Urls are read from the database rather than from entities
            // cached in the first context.
            using (var ent = Ent())
            {
                Assert.EndsWith("/b/A/z", ent.Folders.Single(q => q.FolderId == zId).Url);
                Assert.EndsWith("/b/A/z/x.txt", ent.Files.Single(q => q.FileId == fileId).Url);
                // From b the tree now runs b, A, z on levels 0, 1 and 2, so the tree follows the
                // changed ParentId.
                Assert.Equal(new[] { 0, 1, 2 }, ent.Folder_GetFullNavTree(bId, false).Select(n => n.NodeLevel.Value));
            }
        }

        [Fact]
        public void ObjectRolesAndFunctionsHeldDirectlyAndThroughAGroup()
        {
            Guid objectId = Guid.NewGuid();
            // type and key must match a seeded ObjectFunctionTypes row, or First below throws.
            const string type = "DalreRen.DemoCompany", key = "COMPANY_EDIT_EMPLOYEES";
            string tag = Guid.NewGuid().ToString();
            using (var ent = Ent())
            {
                ObjectFunctionTypes function = ent.ObjectFunctionTypes.First(q => q.FunctionKey == key && q.ObjectTypes.TypeString == type);
                Role role = Role.CreateRole(Guid.NewGuid(), 0, "Roll " + tag);
                role.ObjectFunctionTypes.Add(function);
                UserProfile direct = UserProfile.CreateUserProfile(Guid.NewGuid(), "Direkt", tag, 0);
                UserProfile member = UserProfile.CreateUserProfile(Guid.NewGuid(), "Medlem", tag, 0);
                UserProfile other = UserProfile.CreateUserProfile(Guid.NewGuid(), "Annan", tag, 0);
                UserGroup group = UserGroup.CreateUserGroup(Guid.NewGuid(), 0, "Grupp " + tag, false, false);
                group.UserProfiles.Add(member);
                ent.AddToRoles(role);
                ent.AddToUserProfiles(direct);
                ent.AddToUserProfiles(other);
                ent.AddToUserGroups(group);
                // The same role is granted on one object twice: once directly to the user direct
                // and once to the group that holds member. The user other gets nothing.
                ent.AddToObjectUserRoles(ObjectUserRoles.CreateObjectUserRoles(objectId, function.ObjectTypeId, direct.UserId, role.RoleId));
                ent.AddToObjectGroupRoles(ObjectGroupRole.CreateObjectGroupRole(objectId, function.ObjectTypeId, group.UserGroupId, role.RoleId));
                ent.SaveChanges();

                // Returns one row per grant, tagged USER or GROUP. A group row carries the group's
                // name and an empty LastName.
                Security_ObjectRole[] roles = ent.Security_GetObjectRoles(objectId, type).ToArray();
                Assert.Equal(2, roles.Length);
                Security_ObjectRole u = roles.Single(r => r.IdType == "USER");
                Assert.Equal(new object[] { direct.UserId, "Direkt", tag, role.RoleId, role.Name }, new object[] { u.Id, u.Name, u.LastName, u.RoleId, u.RoleName });
                Security_ObjectRole g = roles.Single(r => r.IdType == "GROUP");
                Assert.Equal(new object[] { group.UserGroupId, group.Name, "", role.RoleId }, new object[] { g.Id, g.Name, g.LastName, g.RoleId });
                // The object id is matched together with the type string, so the same id under
                // another type yields nothing.
                Assert.Empty(ent.Security_GetObjectRoles(objectId, "DalreRen.Folder"));

                // Each call returns a sequence holding one nullable bool. True for member shows
                // that a function held through a group counts. False follows for a user without a
                // grant, for another object, and for a key the role lacks.
                Assert.True(ent.Security_HasFunction(direct.UserId, objectId, type, key).First().Value);
                Assert.True(ent.Security_HasFunction(member.UserId, objectId, type, key).First().Value);
                Assert.False(ent.Security_HasFunction(other.UserId, objectId, type, key).First().Value);
                Assert.False(ent.Security_HasFunction(direct.UserId, Guid.NewGuid(), type, key).First().Value);
                Assert.False(ent.Security_HasFunction(direct.UserId, objectId, type, "FOLDER_READ").First().Value);

                // The seeded administrator is a super-admin; others are not.
                Guid admin = ent.UserProfiles.Single(q => q.aspnet_Users.UserName == "admin").UserId;
                // The admin is found through the aspnet user name. A fresh profile with no
                // super-admin group is not a super-admin.
                Assert.True(ent.Security_UserIsSA(admin).First().Value);
                Assert.False(ent.Security_UserIsSA(member.UserId).First().Value);
            }
        }

        [Fact]
        public void CustomerWithProjectSavesAndReadsBack()
        {
            Guid customerId = Guid.NewGuid(), projectId = Guid.NewGuid();
            string name = "Kund " + customerId;
            using (var ent = Ent())
            {
                Customer c = Customer.CreateCustomer(customerId, name);
                c.Email = "kund@example.com";
                ent.AddToCustomers(c);
                // The project refers to the customer only by its id, and both rows go in with one
                // SaveChanges.
                ent.AddToProjects(Project.CreateProject(projectId, "Projekt " + name, customerId));
                ent.SaveChanges();
            }
            using (var ent = Ent())
            {
                // Customer is reached through the navigation property in a fresh context, so the
                // foreign key mapping is what links the two rows.
                Project p = ent.Projects.Single(q => q.ProjectId == projectId);
                Assert.Equal(name, p.Customer.Name);
                Assert.Equal("kund@example.com", p.Customer.Email);
                // The filter on the navigation property is evaluated by the query provider, so the
                // join runs in the database.
                Assert.Equal("Projekt " + name, ent.Projects.Where(q => q.Customer.Name == name).Select(q => q.Name).Single());
            }
        }
    }
}
