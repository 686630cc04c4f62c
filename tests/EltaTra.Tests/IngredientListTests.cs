using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EltaTra.Data;
using EltaTra.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaTra.Tests
{
    public class IngredientListTests
    {
        [Fact]
        public async Task Lists_of_one_base_envoltura_handroll_or_ingredient_hold_just_its_rows()
        {
            int mine = Api.Number(), other = Api.Number();
            foreach (int id in new[] { mine, mine, other })
            {
                await Api.Write(HttpMethod.Post, "baseingrediente", new JObject
                    { ["IdIngrediente"] = 1, ["DescripcionBase"] = "Base " + id, ["IdBase"] = id, ["IdUnidad"] = 1, ["Cantidad"] = 1 });
                await Api.Write(HttpMethod.Post, "envolturaingrediente", new JObject
                    { ["IdIngrediente"] = 1, ["DescripcionEnvoltura"] = "Envoltura " + id, ["IdEnvoltura"] = id, ["IdUnidad"] = 1, ["Cantidad"] = 1 });
                await Api.Write(HttpMethod.Post, "handrollingrediente", new JObject
                    { ["IdIngrediente"] = 1, ["DescripcionHandroll"] = "Handroll " + id, ["IdHandroll"] = id });
                await Api.Write(HttpMethod.Post, "inventarioingrediente", new JObject
                    { ["codigoProveedor"] = 1, ["codigoIngrediente"] = id, ["codigoUnidad"] = 1, ["costoUnitario"] = 1, ["cantidad"] = 1, ["valorEnInventario"] = 1 });
            }

            var bases = BaseIngredienteData.ListaBaseIngredientes(new BaseIngrediente { IdBase = mine });
            Assert.Equal(new[] { "Base " + mine, "Base " + mine }, bases.Select(r => r.DescripcionBase));
            var envolturas = EnvolturaIngredienteData.ListaEnvolturaIngredientes(new EnvolturaIngrediente { IdEnvoltura = mine });
            Assert.Equal(new[] { "Envoltura " + mine, "Envoltura " + mine }, envolturas.Select(r => r.DescripcionEnvoltura));
            var handrolls = HandrollIngredienteData.ListaHandrollIngredientes(new HandrollIngrediente { IdHandroll = mine });
            Assert.Equal(new[] { mine, mine }, handrolls.Select(r => r.IdHandroll));
            var stock = InventarioIngredienteData.ConsultaInventarioxIngrediente(mine);
            Assert.Equal(new[] { mine, mine }, stock.Select(r => r.codigoIngrediente));
        }
    }
}
