using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaTra.Tests
{
    public class MenuItemTests
    {
        [Theory]
        [InlineData("apanado", "Apanado")]
        [InlineData("arrollado", "Arrollado")]
        [InlineData("bebestible", "Bebestible")]
        [InlineData("dulce", "Dulce")]
        [InlineData("empanada", "Empanada")]
        [InlineData("gyosa", "Gyosa")]
        public async Task Item_answers_the_five_calls(string resource, string name)
        {
            JObject Item(string description) => new JObject
            {
                ["Descripcion" + name] = Api.Unique(description), ["PrecioUnitario"] = 1500, ["Precio"] = 3000, ["Cantidad"] = 2
            };
            await Api.Crud(resource, "Id" + name, "Descripcion" + name, Api.Unique("Cambiado"), Item("Primero"), Item("Segundo"));
        }

        [Fact]
        public async Task CorteSushi_answers_the_five_calls()
        {
            await Api.Crud("cortesushi", "IdCortesSushi", "Descripcion", Api.Unique("Sashimi"),
                new JObject { ["Descripcion"] = Api.Unique("Nigiri"), ["Cantidad"] = 2, ["Precio"] = 1200 },
                new JObject { ["Descripcion"] = Api.Unique("Maki"), ["Cantidad"] = 8, ["Precio"] = 4000 });
        }

        [Fact]
        public async Task Handroll_answers_the_five_calls()
        {
            await Api.Crud("handroll", "IdHandroll", "Descripcion", Api.Unique("Pollo"),
                new JObject { ["Descripcion"] = Api.Unique("Salmon"), ["Precio"] = 3500 },
                new JObject { ["Descripcion"] = Api.Unique("Camaron"), ["Precio"] = 3800 });
        }
    }
}
