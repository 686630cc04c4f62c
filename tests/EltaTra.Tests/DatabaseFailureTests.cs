using System;
using System.Net;
using EltaTra.Data;
using EltaTra.Models;
using MySqlConnector;
using Xunit;

namespace EltaTra.Tests
{
    // A call whose procedure fails in the database, here because its table is missing, fails too:
    // the service answers 500, the data call throws, and neither returns an empty list as if all were well.
    public class DatabaseFailureTests
    {
        private static void Sql(string command)
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = "/run/mysqld/mysqld.sock", ConnectionProtocol = MySqlConnectionProtocol.UnixSocket,
                UserID = Environment.UserName, Database = "db_DraveRa"
            };
            using (var connection = new MySqlConnection(builder.ConnectionString))
            {
                connection.Open();
                new MySqlCommand(command, connection).ExecuteNonQuery();
            }
        }

        private static void WithoutTable(string table, Action call)
        {
            Sql("RENAME TABLE " + table + " TO " + table + "_ausente");
            try
            {
                call();
            }
            finally
            {
                Sql("RENAME TABLE " + table + "_ausente TO " + table);
            }
        }

        [Theory]
        [InlineData("menu", "Tab_Menu")]
        [InlineData("apanado", "Tab_Apanados")]
        [InlineData("arrollado", "Tab_Arrollados")]
        [InlineData("bebestible", "Tab_Bebestibles")]
        [InlineData("dulce", "Tab_Dulces")]
        [InlineData("empanada", "Tab_Empanadas")]
        [InlineData("gyosa", "Tab_Gyosas")]
        [InlineData("cortesushi", "Tab_CortesSushi")]
        [InlineData("handroll", "Tab_Handroll")]
        [InlineData("base", "Tab_Base")]
        [InlineData("envoltura", "Tab_Envoltura")]
        [InlineData("ingrediente", "Tab_Ingrediente")]
        [InlineData("baseingrediente", "Tab_BaseIngredientes")]
        [InlineData("envolturaingrediente", "Tab_EnvolturaIngredientes")]
        [InlineData("handrollingrediente", "Tab_HandrollIngredientes")]
        [InlineData("inventarioingrediente", "Tab_InventarioIngredientes")]
        [InlineData("pedido", "Tab_Pedido")]
        [InlineData("detallepedido", "Tab_DetallePedido")]
        [InlineData("usuario", "Tab_Usuarios")]
        public void List_and_look_up_answer_an_error_when_the_database_fails(string resource, string table)
        {
            WithoutTable(table, () =>
            {
                Assert.Equal(HttpStatusCode.InternalServerError, Api.Client.GetAsync(resource).Result.StatusCode);
                Assert.Equal(HttpStatusCode.InternalServerError, Api.Client.GetAsync(resource + "/1").Result.StatusCode);
            });
        }

        [Fact]
        public void Data_calls_outside_the_controllers_throw_when_the_database_fails()
        {
            Assert.ThrowsAny<Exception>(() => new Conexion().abrirConexion("localhost", "db_sin_base"));
            WithoutTable("Tab_Usuarios", () =>
                Assert.ThrowsAny<Exception>(() => UsuarioData.ValidaUsuario(new Usuario { NombreUsuario = "cajero", PassUsuario = "clave" })));
            WithoutTable("Tab_BaseIngredientes", () =>
                Assert.ThrowsAny<Exception>(() => BaseIngredienteData.ListaBaseIngredientes(new BaseIngrediente { IdBase = 1 })));
            WithoutTable("Tab_EnvolturaIngredientes", () =>
                Assert.ThrowsAny<Exception>(() => EnvolturaIngredienteData.ListaEnvolturaIngredientes(new EnvolturaIngrediente { IdEnvoltura = 1 })));
            WithoutTable("Tab_HandrollIngredientes", () =>
                Assert.ThrowsAny<Exception>(() => HandrollIngredienteData.ListaHandrollIngredientes(new HandrollIngrediente { IdHandroll = 1 })));
            WithoutTable("Tab_InventarioIngredientes", () =>
                Assert.ThrowsAny<Exception>(() => InventarioIngredienteData.ConsultaInventarioxIngrediente(1)));
        }
    }
}
