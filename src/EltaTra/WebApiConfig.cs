/*
 * Configures Web API at startup by enabling cross-origin requests, mapping attribute routes, and
 * then adding the conventional api/{controller}/{id} route.
 */
using System.Web.Http;
using System.Web.Http.Cors;

namespace EltaTra
{
    public static class WebApiConfig
    { 
        public static void Register(HttpConfiguration config)
        {
            // The three wildcards allow any origin, any header and any HTTP method for every
            // controller.
            var cors = new EnableCorsAttribute("*", "*", "*");
            config.EnableCors(cors);
            // Rutas de API web
            config.MapHttpAttributeRoutes();

            // Because id defaults to optional, both api/Foo and api/Foo/5 match this template.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
