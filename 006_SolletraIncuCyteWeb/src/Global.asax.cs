using System;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// The site's application: Web API 2 takes its routes from the controllers' Route attributes,
    /// the one MVC controller gets the default route. The asmx services and Home.aspx need no route.
    /// JSON bodies may name their types.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            GlobalConfiguration.Configure(config =>
            {
                config.MapHttpAttributeRoutes();
                // Routes whose parameters are abstract (the Deep View's image request specs) bind the
                // type each element names.
                config.Formatters.JsonFormatter.SerializerSettings.TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto;
            });
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
