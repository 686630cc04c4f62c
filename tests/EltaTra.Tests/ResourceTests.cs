using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaTra.Tests
{
    public class ResourceTests
    {
        // resource, its id, the text field that tells its records apart, and the record's other fields
        [Theory]
        [InlineData("apanado", "IdApanado", "DescripcionApanado", "{PrecioUnitario: 1500, Precio: 3000, Cantidad: 2}")]
        [InlineData("arrollado", "IdArrollado", "DescripcionArrollado", "{PrecioUnitario: 900, Precio: 1800, Cantidad: 2}")]
        [InlineData("bebestible", "IdBebestible", "DescripcionBebestible", "{PrecioUnitario: 1000, Precio: 1000, Cantidad: 1}")]
        [InlineData("dulce", "IdDulce", "DescripcionDulce", "{PrecioUnitario: 2000, Precio: 4000, Cantidad: 2}")]
        [InlineData("empanada", "IdEmpanada", "DescripcionEmpanada", "{PrecioUnitario: 1200, Precio: 3600, Cantidad: 3}")]
        [InlineData("gyosa", "IdGyosa", "DescripcionGyosa", "{PrecioUnitario: 500, Precio: 2500, Cantidad: 5}")]
        [InlineData("cortesushi", "IdCortesSushi", "Descripcion", "{Cantidad: 8, Precio: 4000}")]
        [InlineData("handroll", "IdHandroll", "Descripcion", "{Precio: 3500}")]
        [InlineData("base", "IdBase", "Descripcion", "{CobroExtra: true, ValorExtra: 500.5, CodigoBase: 7}")]
        [InlineData("envoltura", "IdEnvoltura", "Descripcion", "{CobroExtra: false, ValorExtra: 0, CodigoEnvoltura: 'NOR'}")]
        [InlineData("ingrediente", "iIdIngrediente", "sDescripcion", "{}")]
        [InlineData("baseingrediente", "IdBaseIngrediente", "DescripcionBase", "{IdIngrediente: 1, IdBase: 1, IdUnidad: 1, Cantidad: 2.5}")]
        [InlineData("envolturaingrediente", "IdEnvolturaIngrediente", "DescripcionEnvoltura", "{IdIngrediente: 1, IdEnvoltura: 1, IdUnidad: 1, Cantidad: 0.5}")]
        [InlineData("handrollingrediente", "IdHandrollIngrediente", "DescripcionHandroll", "{IdIngrediente: 1, IdHandroll: 1}")]
        [InlineData("detallepedido", "idDetallePedido", "Descripcion", "{Cantidad: '2 unidades', Total: 7000, idPedido: 1}")]
        [InlineData("usuario", "IdUsuario", "NombreUsuario", "{PassUsuario: 'clave', UsuarioActivo: true, IdRol: 2}")]
        public async Task Resource_answers_the_five_calls(string resource, string id, string field, string fields)
        {
            JObject Record()
            {
                var record = JObject.Parse(fields);
                record[field] = Api.Unique(resource);
                return record;
            }
            await Api.Crud(resource, id, field, Api.Unique("cambiado"), Record(), Record());
        }

        [Fact]
        public async Task InventarioIngrediente_answers_the_five_calls()
        {
            JObject Record() => new JObject
            {
                ["codigoProveedor"] = 3, ["codigoIngrediente"] = 4, ["codigoUnidad"] = 1, ["costoUnitario"] = 800,
                ["cantidad"] = 12.5, ["valorEnInventario"] = Api.Number()
            };
            await Api.Crud("inventarioingrediente", "codigoInventario", "valorEnInventario", Api.Number(), Record(), Record());
        }

        [Fact]
        public async Task Pedido_answers_the_five_calls()
        {
            JObject Record() => new JObject { ["fechaPedido"] = "2026-12-10T13:30:00", ["totalPedido"] = Api.Number() };
            await Api.Crud("pedido", "idPedido", "totalPedido", Api.Number(), Record(), Record());
        }
    }
}
