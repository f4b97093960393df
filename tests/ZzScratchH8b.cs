using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
namespace SYVIVO.Tests
{
    public class ZzScratchH8b
    {
        [Fact]
        public void Dump()
        {
            var s = new Site(); s.SignIn("admin", "Admin123!");
            string g = "Grupp " + Guid.NewGuid().ToString("N").Substring(0, 10);
            var p = s.Get("_admin/Groups.aspx");
            File.WriteAllText("/tmp/h8b_0.html", p.Html);
            p = s.PostBack(p, p.Name("btnNew"));
            File.WriteAllText("/tmp/h8b_1.html", p.Html);
            p = s.PostBack(p, p.Name("btnOK"), new Dictionary<string, string> { { p.Name("txtName"), g } });
            File.WriteAllText("/tmp/h8b_2.html", p.Html);
            p = s.PostBack(p, p.Name("btnSearch"), new Dictionary<string, string> { { p.Name("searchName"), g } });
            File.WriteAllText("/tmp/h8b_3.html", p.Html);
        }
    }
}
