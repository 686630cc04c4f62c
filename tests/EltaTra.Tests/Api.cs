using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EltaTra.Tests
{
    // The service as its host joins it: WebApiConfig.Register on Web API's in-memory server, against MariaDB.
    internal static class Api
    {
        internal static readonly HttpClient Client = NewClient();

        private static HttpClient NewClient()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/api/") };
        }

        // A value that no earlier run left in the database.
        internal static string Unique(string text)
        {
            return text + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        internal static int Number()
        {
            return new Random(Guid.NewGuid().GetHashCode()).Next(1, int.MaxValue);
        }

        internal static async Task<string> Write(HttpMethod method, string path, object body)
        {
            var request = new HttpRequestMessage(method, path)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
            var response = await Client.SendAsync(request);
            Assert.True(response.IsSuccessStatusCode, method + " " + path + ": " + response.StatusCode);
            return JsonConvert.DeserializeObject<string>(await response.Content.ReadAsStringAsync());
        }

        internal static async Task<JArray> Read(string path)
        {
            var response = await Client.GetAsync(path);
            Assert.True(response.IsSuccessStatusCode, "GET " + path + ": " + response.StatusCode);
            return JArray.Parse(await response.Content.ReadAsStringAsync());
        }

        internal static JObject Find(JArray rows, string field, JToken value)
        {
            return (JObject)rows.Single(r => string.Equals(r[field].ToString(), value.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        // The five calls on /api/{resource}: two POSTs, GET lists both, GET {id} returns the first,
        // PUT sets its field to changed, DELETE with the record in the body removes it.
        internal static async Task Crud(string resource, string id, string field, object changed, JObject first, JObject second)
        {
            Assert.Equal("Registro ingresado correctamente...", await Write(HttpMethod.Post, resource, first));
            Assert.Equal("Registro ingresado correctamente...", await Write(HttpMethod.Post, resource, second));

            var list = await Read(resource);
            int firstId = (int)Find(list, field, first[field])[id];
            Find(list, field, second[field]);

            var record = (JObject)Assert.Single(await Read(resource + "/" + firstId));
            Assert.Equal(first[field].ToString(), record[field].ToString(), ignoreCase: true);

            record[field] = JToken.FromObject(changed);
            Assert.Equal("Registro actualizado correctamente...", await Write(HttpMethod.Put, resource, record));
            record = (JObject)Assert.Single(await Read(resource + "/" + firstId));
            Assert.Equal(changed.ToString(), record[field].ToString(), ignoreCase: true);

            Assert.Equal("Registro eliminado...", await Write(HttpMethod.Delete, resource, record));
            Assert.Empty(await Read(resource + "/" + firstId));
        }
    }
}
