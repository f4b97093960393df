using System.IO;
using System.Text.RegularExpressions;
using Xunit;
namespace SYVIVO.Tests {
public class TmpDumpH6b {
  [Fact] public void Dump() {
    var s = new Site(); s.SignIn("admin","Admin123!");
    var p = s.Get("Site/Project/Default.aspx");
    File.WriteAllText("/tmp/h6b_proj.html", p.Html);
    p = s.PostBack(p, p.Name("btnNew"));
    File.WriteAllText("/tmp/h6b_projnew.html", p.Html);
  }
}}
