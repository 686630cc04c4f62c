/*
 * Serves InventarioIngrediente entries through Web API by passing each request to a static
 * InventarioIngredienteData method. Both reads go through one query method that receives the fixed
 * "T" argument, and only the second argument changes.
 */
using EltaTra.Data;
using EltaTra.Models;
using System.Collections.Generic;
using System.Web.Http;
using System;

namespace EltaTra.Controllers
{
    public class InventarioIngredienteController : ApiController
    {
        public List<InventarioIngrediente> Get()
        {
            return InventarioIngredienteData.ConsultaInventarioIngredientes("T", "");
        }

        /// <summary>
        /// Same query as the parameterless Get, but with the route id converted to text in place of
        /// the empty second argument.
        /// </summary>
        public List<InventarioIngrediente> Get(int id)
        {
            return InventarioIngredienteData.ConsultaInventarioIngredientes("T", Convert.ToString(id));
        }

        public string Post([FromBody]InventarioIngrediente registro)
        {
            return InventarioIngredienteData.InsertaInventarioIngrediente(registro);
        }

        public string Put([FromBody]InventarioIngrediente registro)
        {
            return InventarioIngredienteData.ActualizaInventarioIngrediente(registro);
        }

        [HttpDelete]
        public string EliminaInventarioIngrediente(InventarioIngrediente registro)
        {
            return InventarioIngredienteData.EliminaInventarioIngrediente(registro);
        }
    }
}
