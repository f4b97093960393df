/*
 * Provides the browser-like HTTP client the tests use against the running ASP.NET Web Forms site.
 * Site holds one cookie container per session; Get and PostBack build requests, and Send executes
 * them and turns each answer into a Page. Parse then collects that page's form fields the way a
 * browser would submit them. PostBack starts from those fields, applies overrides and adds
 * __EVENTTARGET and __EVENTARGUMENT, so each postback carries the hidden fields of the page it
 * came from. Page.Name maps short control ids to the generated full names, and Db reads and writes
 * the site's MySQL database directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

// The tests share one site and database: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SYVIVO.Tests
{
    /// <summary>A page as the site answered it, with its form fields as a browser would send them.</summary>
    public class Page
    {
        /// <summary>
        /// The numeric HTTP status of the answer.
        /// </summary>
        public int Status;
        /// <summary>
        /// The address after any redirects. Relative form actions and the Referer are taken from
        /// it.
        /// </summary>
        public string Url;
        public string Html;
        public string Location;
        public string Action;
        /// <summary>
        /// An ordered list rather than a dictionary, so a multi-select can contribute one entry per
        /// chosen option under the same name.
        /// </summary>
        public List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();

        public bool Has(string text) { return Html.Contains(text); }

        /// <summary>The first control name (or postback target) that ends in <paramref name="ids"/>, run through in
        /// order with no other pop-up (ModalContainer) between them.</summary>
        public string Name(params string[] ids)
        {
            // Requires the ids, in order, at the end of a name, each starting at the name's start
            // or after "$". Any other segments may come between two ids, except ones that begin a
            // pop-up. For example, ("mcRole", "btnOK") matches ctl00$mcRole$btnGUI$btnOK but not
            // ctl00$mcRole$mcPermissions$btnGUI$btnOK.
            var path = new Regex(@"(^|\$)" + string.Join(@"\$((?!mc[A-Z]|mContainer\$|ModalContainer1\$)[^$]+\$)*", ids.Select(Regex.Escape)) + "$");
            // Candidates are name attributes and the targets of the __doPostBack,
            // WebForm_PostBackOptions and WebForm_DoPostback calls, in plain or entity-encoded
            // quoting. The first match in document order wins.
            foreach (Match m in Regex.Matches(Html, @"(?:name=""|__doPostBack\(&#39;|__doPostBack\('|WebForm_PostBackOptions\(&quot;|WebForm_PostBackOptions\(""|WebForm_DoPostback\(&quot;|WebForm_DoPostback\("")([^""'&]+)"))
                if (path.IsMatch(m.Groups[1].Value)) return m.Groups[1].Value;
            throw new Exception("No control " + string.Join("$", ids) + " on " + Url);
        }

        public string Field(string id)
        {
            string n = Name(id);
            // The first submitted value for that control, or null when the form does not send it,
            // such as an unticked checkbox.
            return Fields.Where(f => f.Key == n).Select(f => f.Value).FirstOrDefault();
        }
    }

    /// <summary>A signed-in (or anonymous) browser session against the started site.</summary>
    public class Site
    {
        /// <summary>
        /// The SYVIVO_URL environment variable overrides the local default address.
        /// </summary>
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("SYVIVO_URL") ?? "http://127.0.0.1:8080/";
        public CookieContainer Cookies = new CookieContainer();

        /// <summary>The first column of the first row that <paramref name="sql"/> gives, with @v0, @v1... set to <paramref name="v"/>.</summary>
        public static string Db(string sql, params string[] v)
        {
            DalreRen.MySqlCharsetPatch.Apply();
            // The SYVIVO_DB environment variable overrides the default connection string.
            using (var c = new MySql.Data.MySqlClient.MySqlConnection(Environment.GetEnvironmentVariable("SYVIVO_DB") ?? "server=127.0.0.1;database=syvivo;uid=syvivo;pwd=syvivo"))
            {
                c.Open();
                var cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, c);
                // Binds v[0] to @v0, v[1] to @v1 and so on, in order.
                for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@v" + i, v[i]);
                // Convert.ToString turns a null or DBNull result into an empty string, which is
                // what statements that return no rows, such as DELETE or INSERT, give here.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary><paramref name="prefix"/> and a part that no other test gives.</summary>
        public static string Unique(string prefix) { return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8); }

        public static string Id() { return Guid.NewGuid().ToString(); }

        /// <summary>Posts back with <paramref name="target"/> as event target, after setting the given (name, value) fields; the answer must be 200.</summary>
        public Page Post(Page p, string target, params string[] fields)
        {
            var set = new Dictionary<string, string>();
            // The fields come as name and value pairs, so an odd count throws. Each name is
            // resolved through Page.Name.
            for (int i = 0; i < fields.Length; i += 2) set[p.Name(fields[i])] = fields[i + 1];
            var r = PostBack(p, p.Name(target), set);
            // The page's HTML is the assertion message, so a failure shows what the server
            // answered.
            Xunit.Assert.True(r.Status == 200, r.Html);
            return r;
        }

        public Page Get(string url, bool follow = true)
        {
            // A relative url is resolved against BaseUrl by the Uri rules; a leading "/" would
            // replace any path that BaseUrl has.
            var req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(BaseUrl), url));
            return Send(req, null, null, follow);
        }

        public Page SignIn(string user, string password)
        {
            var p = Get("Login.aspx");
            // The login button is sent as the clicked submit button with an empty event target,
            // since it is a button and not a link.
            return PostBack(p, null, new Dictionary<string, string> { { p.Name("UserName"), user }, { p.Name("Password"), password } }, p.Name("LoginButton"));
        }

        /// <summary>Posts the page's form back: <paramref name="target"/> as __EVENTTARGET (LinkButtons, AutoPostBack),
        /// or <paramref name="submit"/> as the clicked submit button; <paramref name="set"/> overrides fields (a null value removes one);
        /// <paramref name="file"/> uploads (field name, file name, bytes) as multipart.</summary>
        public Page PostBack(Page page, string target, IDictionary<string, string> set = null, string submit = null, string argument = "", Tuple<string, string, byte[]> file = null)
        {
            // Drops the page's own event fields so that only the ones added below are sent.
            var fields = page.Fields.Where(f => f.Key != "__EVENTTARGET" && f.Key != "__EVENTARGUMENT").ToList();
            if (set != null)
                foreach (var kv in set)
                {
                    // An override removes every existing entry with that name, including all the
                    // values of a multi-select, and then adds one value. A null value only
                    // removes.
                    fields.RemoveAll(f => f.Key == kv.Key);
                    if (kv.Value != null) fields.Add(new KeyValuePair<string, string>(kv.Key, kv.Value));
                }
            fields.Add(new KeyValuePair<string, string>("__EVENTTARGET", target ?? ""));
            fields.Add(new KeyValuePair<string, string>("__EVENTARGUMENT", argument ?? ""));
            // Sending the button's name with any value is how ASP.NET learns which submit button
            // was clicked.
            if (submit != null) fields.Add(new KeyValuePair<string, string>(submit, "x"));
            // The form's action is resolved against the page's URL, falling back to the URL itself
            // when the page has no form.
            var req = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(page.Url), page.Action ?? page.Url));
            req.Method = "POST";
            byte[] body;
            if (file == null)
            {
                req.ContentType = "application/x-www-form-urlencoded";
                body = Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value))));
            }
            else
            {
                string b = "----syvivo" + Guid.NewGuid().ToString("N");
                req.ContentType = "multipart/form-data; boundary=" + b;
                var ms = new MemoryStream();
                Action<string> w = s => { var x = Encoding.UTF8.GetBytes(s); ms.Write(x, 0, x.Length); };
                foreach (var f in fields)
                    w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
                // The file part comes after all the ordinary fields, with the closing boundary
                // written after its bytes.
                w("--" + b + "\r\nContent-Disposition: form-data; name=\"" + file.Item1 + "\"; filename=\"" + file.Item2 + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                ms.Write(file.Item3, 0, file.Item3.Length);
                w("\r\n--" + b + "--\r\n");
                body = ms.ToArray();
            }
            return Send(req, body, page.Url, true);
        }

        Page Send(HttpWebRequest req, byte[] body, string referer, bool follow)
        {
            req.CookieContainer = Cookies;
            // Redirects are followed unless the caller of Get passes false, which leaves the
            // redirect's own status and Location header on the Page.
            req.AllowAutoRedirect = follow;
            req.UserAgent = "Mozilla/5.0 (X11; Linux x86_64) SYVIVO-tests";
            // 120000 ms, two minutes.
            req.Timeout = 120000;
            if (referer != null) req.Referer = referer;
            if (body != null)
                using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            HttpWebResponse res;
            try { res = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { res = (HttpWebResponse)e.Response; }
            using (res)
            using (var r = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
            {
                var p = new Page { Status = (int)res.StatusCode, Url = res.ResponseUri.ToString(), Html = r.ReadToEnd(), Location = res.Headers["Location"] };
                Parse(p);
                return p;
            }
        }

        static Dictionary<string, string> Attrs(string tag)
        {
            // Case-insensitive keys, so NAME and name are the same attribute.
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(tag, @"([\w:-]+)\s*=\s*(?:""([^""]*)""|'([^']*)')"))
                d[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
            foreach (Match m in Regex.Matches(tag, @"\s(checked|selected|disabled|multiple)(?=[\s/>])"))
                if (!d.ContainsKey(m.Groups[1].Value)) d[m.Groups[1].Value] = m.Groups[1].Value;
            return d;
        }

        static void Parse(Page p)
        {
            // Only the first form tag is read, which is the one Web Forms pages submit.
            var form = Regex.Match(p.Html, @"<form\b[^>]*>", RegexOptions.IgnoreCase);
            if (form.Success) { string a; if (Attrs(form.Value).TryGetValue("action", out a)) p.Action = a; }
            // Singleline lets the lazy .*? span the lines of a select or textarea body.
            foreach (Match m in Regex.Matches(p.Html, @"<input\b[^>]*>|<select\b[^>]*>.*?</select>|<textarea\b[^>]*>.*?</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string tag = Regex.Match(m.Value, @"^<[^>]*>").Value;
                var a = Attrs(tag);
                string name;
                // Controls with no name, or that are disabled, are not sent by a browser and are
                // skipped.
                if (!a.TryGetValue("name", out name) || a.ContainsKey("disabled")) continue;
                string value;
                if (m.Value.StartsWith("<input", StringComparison.OrdinalIgnoreCase))
                {
                    string type = a.TryGetValue("type", out type) ? type.ToLower() : "text";
                    // Buttons are sent only when clicked, which PostBack handles through its
                    // submit parameter, and file inputs are skipped.
                    if (type == "submit" || type == "button" || type == "image" || type == "file" || type == "reset") continue;
                    // Unticked checkboxes and radio buttons send nothing.
                    if ((type == "checkbox" || type == "radio") && !a.ContainsKey("checked")) continue;
                    value = a.TryGetValue("value", out value) ? value : (type == "checkbox" || type == "radio" ? "on" : "");
                }
                else if (m.Value.StartsWith("<textarea", StringComparison.OrdinalIgnoreCase))
                    value = HttpUtility.HtmlDecode(Regex.Replace(m.Value, @"^<[^>]*>|</textarea>$", "", RegexOptions.IgnoreCase)).TrimStart('\n');
                else
                {
                    var options = Regex.Matches(m.Value, @"<option\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match>().Select(o => Attrs(o.Value)).ToList();
                    var sel = options.Where(o => o.ContainsKey("selected")).ToList();
                    // A single select with no selected option sends its first option, as a browser
                    // does. A multiple select with none selected sends nothing.
                    if (sel.Count == 0 && !a.ContainsKey("multiple")) sel = options.Take(1).ToList();
                    // One entry per selected option, with an empty value when the option has no
                    // value attribute.
                    foreach (var o in sel) p.Fields.Add(new KeyValuePair<string, string>(name, o.TryGetValue("value", out value) ? value : ""));
                    continue;
                }
                p.Fields.Add(new KeyValuePair<string, string>(name, value));
            }
        }
    }
}
