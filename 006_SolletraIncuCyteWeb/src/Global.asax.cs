using System;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using Solletra.IncuCyte.Models.Data.Notifications;

namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// The site's application: Web API 2 takes its routes from the controllers' Route attributes, then the
    /// convention route api/{controller}/{id}; the one MVC controller gets the default route. The asmx services and
    /// Home.aspx need no route. Web API JSON names each object's type (SnJson). The database's change notifications,
    /// which the hubs push to their clients, start with the site and stop with it.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            GlobalConfiguration.Configure(MapWebApiRoutes);
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
            SqlDependencyManager.Instance.Start();
        }

        public static void MapWebApiRoutes(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{id}", new { id = RouteParameter.Optional });
            // Definitions, jobs and task results travel as their job type's own state classes.
            Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(config.Formatters.JsonFormatter.SerializerSettings);
        }

        protected void Application_End(object sender, EventArgs e)
        {
            SqlDependencyManager.Instance.Stop();
        }
    }
}
