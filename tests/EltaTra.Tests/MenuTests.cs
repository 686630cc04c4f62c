using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaTra.Tests
{
    public class MenuTests
    {
        [Fact]
        public async Task Menu_answers_the_five_calls_and_refuses_a_menu_without_description()
        {
            await Api.Crud("menu", "IdMenu", "DescripcionMenu", Api.Unique("Postres"),
                new JObject { ["DescripcionMenu"] = Api.Unique("Rolls"), ["PathMenu"] = "/rolls" },
                new JObject { ["DescripcionMenu"] = Api.Unique("Bebidas"), ["PathMenu"] = "/bebidas" });

            string answer = await Api.Write(HttpMethod.Post, "menu", new JObject { ["PathMenu"] = "/sin" });
            Assert.StartsWith("Error en el registro : ", answer);
        }

        [Fact]
        public async Task Cors_answers_a_request_with_an_origin_and_its_preflight()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "menu");
            request.Headers.Add("Origin", "http://tienda.example");
            var response = await Api.Client.SendAsync(request);
            Assert.Equal("*", response.Headers.GetValues("Access-Control-Allow-Origin").Single());

            var preflight = new HttpRequestMessage(HttpMethod.Options, "menu");
            preflight.Headers.Add("Origin", "http://tienda.example");
            preflight.Headers.Add("Access-Control-Request-Method", "DELETE");
            response = await Api.Client.SendAsync(preflight);
            Assert.True(response.IsSuccessStatusCode);
            Assert.Equal("DELETE", response.Headers.GetValues("Access-Control-Allow-Methods").Single());
        }
    }
}
