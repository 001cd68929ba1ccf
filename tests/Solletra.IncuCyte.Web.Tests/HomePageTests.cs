using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Solletra.IncuCyte.Tests;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>Home.aspx's status square keeps the colour its page gives it after the markup's own style.</summary>
    public class HomePageTests
    {
        [Fact]
        public void The_status_square_renders_its_colour_as_a_style_of_its_own()
        {
            string markup = File.ReadAllText(Path.Combine(TestFolders.RepoRoot, "006_SolletraIncuCyteWeb", "Home.aspx"));
            var square = new HtmlGenericControl("span");
            square.Attributes["style"] = Regex.Match(markup, "id=\"divStatusColoredSquare\"[^>]*style=\"([^\"]*)\"").Groups[1].Value;
            square.Style.Add("background-color", "#329ce9");   // as Home.aspx.cs does for the device activity

            var html = new StringWriter();
            square.RenderControl(new HtmlTextWriter(html));

            Assert.Matches(";\\s*background-color:#329ce9", html.ToString());
        }
    }
}
