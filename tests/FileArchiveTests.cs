/*
 * Drives the archive page through HTTP postbacks as a signed-in admin and checks the results in
 * the returned HTML and in the database. Helpers chain page states: NewRootFolder creates and
 * selects a folder, while NewFolder and Upload open a dialog and post its OK button. Regex helpers
 * pull folder ids and postback targets out of the markup, and Bytes fetches thumbnails and library
 * files with the same session cookies. Each test builds its own folders, named by Unique, under
 * the archive root.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static SYVIVO.Tests.Site;

namespace SYVIVO.Tests
{
    /// <summary>The file archive on ~/_admin/Files.aspx: folders, uploads, file details, thumbnails and downloads.</summary>
    public class FileArchiveTests
    {
        readonly Site s = new Site();

        public FileArchiveTests() { s.SignIn("admin", "Admin123!"); }

        /// <summary>
        /// Unlike Select, this helper resolves target through p.Name and fails with the HTML when
        /// the status is not 200.
        /// </summary>
        Page Post(Page p, string target, IDictionary<string, string> set = null, Tuple<string, string, byte[]> file = null)
        {
            var r = s.PostBack(p, p.Name(target), set, file: file);
            Assert.True(r.Status == 200, r.Html);
            return r;
        }

        /// <summary>
        /// Finds a tree node by its tooltip and returns the 36-character id passed to nmFolders as
        /// the postback argument. Returns null when the folder is not in the tree, which tests use
        /// to show a folder is gone.
        /// </summary>
        static string FolderId(Page p, string name)
        {
            var m = Regex.Match(p.Html, @"nmFolders&#39;,&#39;([0-9a-f-]{36})&#39;\)"" title=""Klicka för att öppna " + Regex.Escape(name) + @"""");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The folder tree's location text, e.g. Arkiv\A\B.</summary>
        static string Crumb(Page p)
        {
            // The search starts after nmFoldersnavmenu so a location icon earlier in the page is
            // not matched. If that marker is missing, IndexOf gives -1 and Substring throws.
            return Regex.Match(p.Html.Substring(p.Html.IndexOf("nmFoldersnavmenu")), @"class=""foundicon-location"">([^<]*)<").Groups[1].Value;
        }

        /// <summary>
        /// Posts the tree's postback with the folder's id as the argument, as a click on the node
        /// would.
        /// </summary>
        Page Select(Page p, string folder) { return s.PostBack(p, p.Name("nmFolders"), argument: FolderId(p, folder)); }

        Page NewFolder(Page p, string name)
        {
            p = Post(p, "btnFolderNew");
            // The name field is looked up on the dialog page that btnFolderNew returned, because
            // control names are read from the page being posted.
            return Post(p, "mcFolder$btnGUI$btnOK", new Dictionary<string, string> { { p.Name("mcFolder$ctl00$txtName"), name } });
        }

        /// <summary>A new folder under the archive root, selected.</summary>
        Page NewRootFolder(string name)
        {
            // On a fresh load the root is the selected folder (its edit form shows Arkiv), so the
            // new folder is created under it.
            var p = NewFolder(s.Get("_admin/Files.aspx"), name);
            return Select(p, name);
        }

        Page Upload(Page p, string fileName, byte[] data)
        {
            p = Post(p, "btnFileAdd");
            // The file goes in as the fupUpload field: a tuple of field name, file name and bytes.
            return Post(p, "mcUpload$btnGUI$btnOK", file: Tuple.Create(p.Name("fupUpload"), fileName, data));
        }

        /// <summary>The postback target of the picker row that shows <paramref name="folder"/>.</summary>
        static string PickerRow(Page p, string folder)
        {
            // Returns the btnSel postback target of the picker row titled with the folder name.
            // Returns an empty string when no row shows that folder, which the permission test
            // relies on.
            return Regex.Match(p.Html, "title=\"" + Regex.Escape(folder) + "\" href=\"javascript:__doPostBack\\(&#39;([^&]*btnSel)&#39;").Groups[1].Value;
        }

        static string FileRowTarget(Page p, string name, string control)
        {
            // Finds the file's link, steps back to the <li> that opens its row, and takes the
            // control prefix ending in $ from that row's chkSel checkbox. It then appends the
            // wanted control's name.
            int i = p.Html.IndexOf(">" + name + "</a>");
            int j = p.Html.LastIndexOf("<li>", i);
            return Regex.Match(p.Html.Substring(j), @"name=""([^""]*\$)chkSel""").Groups[1].Value + control;
        }

        /// <summary>
        /// A w by h PNG filled red, so the size checks run on real image data.
        /// </summary>
        static byte[] Png(int w, int h)
        {
            using (var b = new Bitmap(w, h))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(b)) g.Clear(Color.Red);
                b.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Bytes uploaded as a non-image document; the thumb handler answers them with an icon.
        /// </summary>
        static readonly byte[] Doc = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 1, 2, 3 };

        /// <summary>
        /// Fetches a site-relative URL with the session's cookies and returns the body, handing
        /// back ContentType and Content-Disposition. An error status makes GetResponse throw a
        /// WebException before the Assert runs.
        /// </summary>
        byte[] Bytes(string url, out string contentType, out string disposition)
        {
            var req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Site.BaseUrl), url));
            req.CookieContainer = s.Cookies;
            using (var res = (HttpWebResponse)req.GetResponse())
            using (var ms = new MemoryStream())
            {
                Assert.Equal(HttpStatusCode.OK, res.StatusCode);
                contentType = res.ContentType;
                disposition = res.Headers["Content-Disposition"];
                res.GetResponseStream().CopyTo(ms);
                return ms.ToArray();
            }
        }

        string FileIdOf(string folderId, string name)
        {
            // Matches on folder and display Name, so a renamed file is found under its new name.
            return Db("SELECT FileId FROM Files WHERE FolderId = @v0 AND Name = @v1", folderId, name);
        }

        [Fact]
        public void TheTreeShowsTheFoldersAndASelectedFolderItsFiles()
        {
            string a = Unique("Mapp"), b = Unique("Mapp");
            var p = NewFolder(NewRootFolder(a), b);
            // The file goes into a after b exists, so one page shows both b's node and a's file.
            p = Upload(Select(p, a), "a.doc", Doc);
            Assert.NotNull(FolderId(p, b));
            Assert.Contains(">a.doc</a>", p.Html);
            p = Select(p, b);
            // The crumb joins the path from Arkiv with backslashes. b's own file list does not
            // show a's file.
            Assert.Equal("Arkiv\\" + a + "\\" + b, Crumb(p));
            Assert.DoesNotContain(">a.doc</a>", p.Html);
        }

        [Fact]
        public void AFolderIsCreatedUnderTheSelectedOneOnlyWithAName()
        {
            string a = Unique("Mapp"), b = Unique("Under");
            var p = NewRootFolder(a);
            // OK with an empty name keeps the dialog and its message instead of creating a folder.
            var r = Post(Post(p, "btnFolderNew"), "mcFolder$btnGUI$btnOK");
            Assert.Contains("Ange ett namn", r.Html);
            p = NewFolder(p, b);
            // The new folder's ParentId is a's id, the folder selected in the page state posted
            // from.
            Assert.Equal(FolderId(p, a), Db("SELECT ParentId FROM Folders WHERE FolderId = @v0", FolderId(p, b)));
        }

        [Fact]
        public void TheSelectedFolderStaysSelectedAfterANewSubFolder()
        {
            string a = Unique("Mapp");
            var p = NewFolder(NewRootFolder(a), Unique("Under"));
            // After the dialog closes, the crumb still names a.
            Assert.Equal("Arkiv\\" + a, Crumb(p));
        }

        [Fact]
        public void ARenamedFolderTakesItsSubFoldersAndFilesAddressesAlong()
        {
            string a = Unique("Mapp"), b = Unique("Under");
            var p = NewFolder(NewRootFolder(a), b);
            p = Upload(Select(p, b), "b.doc", Doc);
            string bId = FolderId(p, b);
            p = Post(Select(p, a), "btnFolderEdit");
            Assert.Contains("value=\"" + a + "\"", p.Html);
            p = Post(p, "mcFolder$btnGUI$btnOK", new Dictionary<string, string> { { p.Name("mcFolder$ctl00$txtName"), a + "x" } });
            Assert.NotNull(FolderId(p, a + "x"));
            string url = Db("SELECT Url FROM Folders WHERE FolderId = @v0", FolderId(p, a + "x"));
            // The sub-folder's Url and its file's Url both start with the renamed Url plus a
            // slash, so the rename rewrote the descendants.
            Assert.StartsWith(url + "/", Db("SELECT Url FROM Folders WHERE FolderId = @v0", bId));
            Assert.StartsWith(url + "/", Db("SELECT Url FROM Files WHERE FolderId = @v0", bId));
        }

        [Fact]
        public void TheArchiveRootWithoutAParentIsSavedFromItsForm()
        {
            // A fresh page has the root selected, so Edit opens the root's form.
            var p = Post(s.Get("_admin/Files.aspx"), "btnFolderEdit");
            Assert.Contains("value=\"Arkiv\"", p.Html);
            Post(p, "mcFolder$btnGUI$btnOK");
            // Saving must keep the root without a parent and with the Url '/Arkiv'.
            Assert.Equal("/Arkiv", Db("SELECT Url FROM Folders WHERE FolderId = '00000000-0000-0000-0000-000000000001' AND ParentId IS NULL"));
        }

        [Fact]
        public void AFolderMovesThroughThePickerButNotIntoItsOwnSubtree()
        {
            string a = Unique("Mapp"), b = Unique("Under"), c = Unique("Mapp");
            NewRootFolder(c);
            var p = NewFolder(NewRootFolder(a), b);
            string aId = FolderId(p, a), rootId = Db("SELECT ParentId FROM Folders WHERE FolderId = @v0", aId);
            p = Post(p, "btnFolderMove");
            // Picking a's own sub-folder b leaves a's ParentId unchanged. Picking c moves a, after
            // which b's Url starts with c's Url.
            p = Post(p, PickerRow(p, b));
            Assert.Equal(rootId, Db("SELECT ParentId FROM Folders WHERE FolderId = @v0", aId));
            p = Post(p, "btnFolderMove");
            p = Post(p, PickerRow(p, c));
            Assert.Equal(FolderId(p, c), Db("SELECT ParentId FROM Folders WHERE FolderId = @v0", aId));
            Assert.StartsWith(Db("SELECT Url FROM Folders WHERE FolderId = @v0", FolderId(p, c)) + "/",
                Db("SELECT Url FROM Folders WHERE FolderId = @v0", FolderId(p, b)));
        }

        [Fact]
        public void TheFolderPickerTreeIsBalancedOverThreeLevels()
        {
            var p = NewFolder(NewRootFolder(Unique("Mapp")), Unique("Under"));
            p = Post(p, "btnFolderMove");
            // Cuts the markup from the first folders list to the next </div> and checks that li
            // and ul tags open and close in equal numbers. The tree spans the root, the new folder
            // and its child.
            int i = p.Html.IndexOf("<ul class=\"folders\">");
            string tree = p.Html.Substring(i, p.Html.IndexOf("</div>", i) - i);
            Assert.Equal(Regex.Matches(tree, "<li[ >]").Count, Regex.Matches(tree, "</li>").Count);
            Assert.Equal(Regex.Matches(tree, "<ul[ >]").Count, Regex.Matches(tree, "</ul>").Count);
        }

        [Fact]
        public void AFolderIsDeletedFromItsFormAndFromTheMenu()
        {
            string a = Unique("Mapp"), b = Unique("Mapp");
            var p = NewRootFolder(a);
            // btnDelClose on the edit form deletes the selected folder, and its node leaves the
            // tree.
            p = Post(Post(p, "btnFolderEdit"), "mcFolder$btnGUI$btnDelClose");
            Assert.Null(FolderId(p, a));
            p = Select(NewFolder(p, b), b);
            p = Post(p, "btnFolderDelete");
            Assert.Null(FolderId(p, b));
            // The count goes by FolderName, which Unique keeps apart from other runs.
            Assert.Equal("0", Db("SELECT COUNT(*) FROM Folders WHERE FolderName = @v0", b));
        }

        [Fact]
        public void AFoldersPermissionsOpen()
        {
            var p = Post(NewRootFolder(Unique("Mapp")), "btnFolderPermission");
            Assert.Matches("mcPermission_ModalDialog\"[^>]*>\\s*<div class=\"modalTitle\">\\s*Kopplade roller", p.Html);
        }

        [Fact]
        public void AnImageAndAnotherFileAreUploadedAndListedTheImageWithItsThumbnail()
        {
            var p = NewRootFolder(Unique("Mapp"));
            p = Upload(Upload(p, "bild.png", Png(300, 200)), "text.doc", Doc);
            Assert.Contains(">text.doc</a>", p.Html);
            var n = Post(p, "btnFileAdd");
            // Posting OK with an empty file name and no bytes must still return 200, as Post
            // asserts.
            Post(n, "mcUpload$btnGUI$btnOK", file: Tuple.Create(n.Name("fupUpload"), "", new byte[0]));
            // The thumbnail is requested at 80 by 80 with the file id; &amp; is the HTML-encoded
            // ampersand.
            Assert.Matches("<img title=\"bild.png\" src=\"/thumb.aspx\\?w=80&amp;h=80&amp;id=[0-9a-f-]{36}\"", p.Html);
        }

        [Fact]
        public void AFileIsRenamedInItsDetailsAndOpensThroughTheLibrary()
        {
            // A random name keeps the renamed file's Url apart from other runs.
            string a = Unique("Mapp"), name = "ny" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".png";
            var p = Upload(NewRootFolder(a), "bild.png", Png(30, 20));
            string id = FileIdOf(FolderId(p, a), "bild.png");
            p = s.PostBack(p, FileRowTarget(p, "bild.png", "btnOpenFile"));
            // Opening renders a script that opens /Library/ followed by the file id.
            Assert.Contains("window.open(&#39;/Library/" + id + "&#39;)", p.Html);
            p = Post(p, "mcFile$btnGUI$btnOK", new Dictionary<string, string> { { p.Name("mcFile$ctl00$txtName"), name } });
            Assert.Contains(">" + name + "</a>", p.Html);
            // The rename rebuilds the file's Url from its folder's Url, a slash and the new name.
            Assert.Equal(Db("SELECT Url FROM Folders WHERE FolderId = @v0", FolderId(p, a)) + "/" + name,
                Db("SELECT Url FROM Files WHERE FileId = @v0", id));

            string type, disposition;
            // The download still returns the uploaded bytes, as octet-stream, with the upload name
            // in Content-Disposition even though the display name changed.
            Assert.Equal(Png(30, 20), Bytes("Library/" + id, out type, out disposition));
            Assert.Equal("application/octet-stream", type);
            Assert.Equal("filename=bild.png", disposition);
            // An unknown id gives 404, which s.Get reports as a status rather than an exception.
            Assert.Equal(404, s.Get("Library/" + Guid.NewGuid()).Status);
        }

        [Fact]
        public void AFolderOrFileDeletedMeanwhileGivesNoServerError()
        {
            string a = Unique("Mapp");
            var p = Upload(NewRootFolder(a), "c.doc", Doc);
            string id = FolderId(p, a), fileId = FileIdOf(id, "c.doc");
            // The file and upload dialogs are opened before the rows are deleted behind them with
            // Db. Posting those stale forms afterwards must still return 200.
            var file = Post(p, FileRowTarget(p, "c.doc", "btnOpenFile"));
            var upload = Post(p, "btnFileAdd");
            Db("DELETE FROM Files WHERE FileId = @v0", fileId);
            Post(file, "mcFile$btnGUI$btnOK");
            // Reopening the details of the deleted file gives an empty name field.
            Assert.Equal("", Post(p, FileRowTarget(p, "c.doc", "btnOpenFile")).Field("txtName"));
            var list = p;
            p = Post(p, "btnFolderEdit");
            Db("DELETE FROM Folders WHERE FolderId = @v0", id);
            Assert.Equal("", Post(list, "btnFolderEdit").Field("txtName"));
            Post(upload, "mcUpload$btnGUI$btnOK", file: Tuple.Create(upload.Name("fupUpload"), "d.doc", Doc));
            // The upload aimed at the deleted folder adds no file.
            Assert.Equal("0", Db("SELECT COUNT(*) FROM Files WHERE Name = 'd.doc' AND FolderId = @v0", id));
            p = Post(p, "mcFolder$btnGUI$btnOK");
            // The folder row was deleted above, so a count of 1 means saving the stale form wrote
            // a folder with that name again.
            Assert.Equal("1", Db("SELECT COUNT(*) FROM Folders WHERE FolderName = @v0", a));
        }

        [Fact]
        public void SelectedFilesAreDeleted()
        {
            var p = Upload(Upload(NewRootFolder(Unique("Mapp")), "a.doc", Doc), "b.doc", Doc);
            // A checkbox is ticked by posting 'on' under the field name built from its row's
            // prefix.
            p = Post(p, "btnFileDelete", new Dictionary<string, string> { { FileRowTarget(p, "a.doc", "chkSel"), "on" } });
            Assert.DoesNotContain(">a.doc</a>", p.Html);
            Assert.Contains(">b.doc</a>", p.Html);
        }

        [Fact]
        public void ThumbShrinksAnImageToTheAskedSizeAndShowsAnIconForADocument()
        {
            string a = Unique("Mapp");
            var p = Upload(Upload(NewRootFolder(a), "bild.png", Png(300, 200)), "text.doc", Doc);
            string type, disposition;
            // Asks for 150 by 150. The 300 by 200 image shrinks keeping a width above 100, for
            // example 150 by 100 at its 3:2 ratio, and comes back as JPEG.
            using (var img = Image.FromStream(new MemoryStream(Bytes("Thumb.aspx?w=150&h=150&id=" + FileIdOf(FolderId(p, a), "bild.png"), out type, out disposition))))
            {
                Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                Assert.True(img.Width <= 150 && img.Height <= 150 && img.Width > 100, img.Width + "x" + img.Height);
            }
            // Without w and h, the document's thumbnail begins with GIF8, the GIF signature.
            Assert.StartsWith("GIF8", System.Text.Encoding.ASCII.GetString(Bytes("Thumb.aspx?id=" + FileIdOf(FolderId(p, a), "text.doc"), out type, out disposition), 0, 4));
        }

        [Fact]
        public void AUserWithoutTheArchiveFunctionPicksOnlyFoldersARoleLetsHimRead()
        {
            string user = "user" + Guid.NewGuid().ToString("N"), x = Unique("Mapp"), y = Unique("Mapp");
            NewRootFolder(y);
            var p = NewRootFolder(x);
            string xId = FolderId(p, x), root = Db("SELECT ParentId FROM Folders WHERE FolderId = @v0", xId), role = Guid.NewGuid().ToString();
            var u = new Site();
            p = u.Get("Account/Register.aspx");
            // Posts the registration form with no event target and the next-step button's name as
            // the last argument.
            u.PostBack(p, null, new Dictionary<string, string> {
                { p.Name("UserName"), user }, { p.Name("Password"), "Secret1!" }, { p.Name("ConfirmPassword"), "Secret1!" },
                { p.Name("Email"), user + "@example.com" } }, p.Name("StepNextButtonButton"));
            // The new user gets a profile, a role with one function, and that role on two objects:
            // the archive root and x. y gets no grant.
            Db("INSERT INTO UserProfiles (UserId, FirstName, LastName, AspNetUserId) SELECT @v0, @v1, '', UserId FROM aspnet_Users WHERE UserName = @v1;" +
               "INSERT INTO Roles (RoleId, Name) VALUES (@v2, @v1);" +
               "INSERT INTO ObjectRolesFunctions (RoleId, ObjectFunctionTypeId) VALUES (@v2, '00000000-0000-0000-0003-000000000002');" +
               "INSERT INTO ObjectUserRoles (ObjectId, ObjectTypeId, UserId, RoleId) VALUES (@v3, '00000000-0000-0000-0002-000000000002', @v0, @v2), " +
               "(@v4, '00000000-0000-0000-0002-000000000002', @v0, @v2);", Guid.NewGuid().ToString(), user, role, root, xId);

            p = u.Get("_admin/Files.aspx");
            p = u.PostBack(p, p.Name("btnFolderMove"));
            // The picker lists x, which the user holds a role on, but not y.
            Assert.NotEmpty(PickerRow(p, x));
            Assert.Empty(PickerRow(p, y));
        }

        [Fact]
        public void TheArchivesThumbnailsAnswer200()
        {
            var p = Upload(NewRootFolder(Unique("Mapp")), "bild.png", Png(100, 100));
            // The src is HTML-decoded so &amp; becomes & before the request. The leading slash is
            // trimmed so the path resolves against BaseUrl.
            string src = System.Net.WebUtility.HtmlDecode(Regex.Match(p.Html, "<img title=\"bild.png\" src=\"([^\"]*)\"").Groups[1].Value);
            string type, disposition;
            Assert.NotEmpty(Bytes(src.TrimStart('/'), out type, out disposition));
            Assert.Equal("image/jpeg", type);
        }
    }
}
