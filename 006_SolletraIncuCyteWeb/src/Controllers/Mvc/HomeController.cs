/*
 * Serves the home page by setting the view's title and rendering its default view.
 */
using System.Web.Mvc;

namespace Solletra.IncuCyte.Web.Controllers.Mvc
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "Home Page";
            return View();
        }
    }
}
