using System.Net.Http;
using System.Threading.Tasks;
using EltaTra.Data;
using EltaTra.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EltaTra.Tests
{
    public class UsuarioTests
    {
        [Fact]
        public async Task ValidaUsuario_tells_the_right_password_from_a_wrong_one()
        {
            string nombre = Api.Unique("cajero");
            await Api.Write(HttpMethod.Post, "usuario", new JObject
                { ["NombreUsuario"] = nombre, ["PassUsuario"] = "Sushi-2026", ["UsuarioActivo"] = true, ["IdRol"] = 1 });

            var usuario = Assert.Single(UsuarioData.ValidaUsuario(new Usuario { NombreUsuario = nombre, PassUsuario = "Sushi-2026" }));
            Assert.Equal(nombre.ToUpper(), usuario.NombreUsuario);
            Assert.Empty(UsuarioData.ValidaUsuario(new Usuario { NombreUsuario = nombre, PassUsuario = "sushi-2026" }));
        }
    }
}
