using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SYVIVO.Tests
{
    public class FrameworkTests
    {
        [Fact]
        public void Dump()
        {
            var s = new Site();
            s.SignIn("admin", "Admin123!");
            foreach (var u in new[] { "Site/Customer/Default.aspx", "_admin/Roles.aspx", "_admin/Groups.aspx", "default.aspx", "Site/Customer/default.aspx", "Site/Project/default.aspx" })
            {
                var p = s.Get(u);
                File.WriteAllText("/tmp/h11/" + u.Replace("/", "_") + ".html", p.Status + " " + p.Url + "\n" + p.Html);
            }
        }
    }
}
