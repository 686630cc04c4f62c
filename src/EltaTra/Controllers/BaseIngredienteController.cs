/*
 * Serves BaseIngrediente records over HTTP, forwarding each action to the static
 * BaseIngredienteData methods and returning their results unchanged.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class BaseIngredienteController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<BaseIngrediente> Get()
        {
            return BaseIngredienteData.ListaBaseIngredientes();
        }
        //GET
        public List<BaseIngrediente> Get(int id)
        {
            // Only the id, as text, is passed here, with no field selector argument; id 3 is sent
            // as "3".
            return BaseIngredienteData.ConsultaBaseIngrediente(Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] BaseIngrediente ingrediente)
        {
            return BaseIngredienteData.InsertaBaseIngrediente(ingrediente);
        }

        //PUT
        public string Put([FromBody] BaseIngrediente ingrediente)
        {
            return BaseIngredienteData.ActualizaBaseIngrediente(ingrediente);
        }

        /// <summary>
        /// Marks this verb-less action as the DELETE handler; the ingredient record comes from the
        /// request body, as Web API binds complex types there by default.
        /// </summary>
        [HttpDelete]
        public string EliminaBaseIngrediente(BaseIngrediente ingrediente)
        {
            return BaseIngredienteData.EliminaBaseIngrediente(ingrediente);
        }
    }
}
