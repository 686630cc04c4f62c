/*
 * Runs when the ASP.NET application starts, applying WebApiConfig.Register to the global Web API
 * configuration.
 */
using System.Web;
using System.Web.Http;

namespace EltaTra
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
