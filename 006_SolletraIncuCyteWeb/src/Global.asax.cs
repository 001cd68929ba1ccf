using System;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// The site's application: Web API 2 takes its routes from the controllers' Route attributes,
    /// the one MVC controller gets the default route;
    /// Web API JSON names each object's type (SnJson). The asmx services and Home.aspx need no route.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            GlobalConfiguration.Configure(config =>
            {
                config.MapHttpAttributeRoutes();
                // Definitions, jobs and task results travel as their job type's own state classes.
                Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(config.Formatters.JsonFormatter.SerializerSettings);
            });
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
