/*
 * Serves EnvolturaIngrediente records over HTTP, forwarding each action to the static
 * EnvolturaIngredienteData methods and returning their output as is.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class EnvolturaIngredienteController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<EnvolturaIngrediente> Get()
        {
            return EnvolturaIngredienteData.ListaEnvolturaIngredientes();
        }
        //GET
        public List<EnvolturaIngrediente> Get(int id)
        {
            // Only the id, as text, is passed; there is no field selector argument here, so id 6
            // is sent simply as "6".
            return EnvolturaIngredienteData.ConsultaEnvolturaIngrediente(Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] EnvolturaIngrediente registro)
        {
            return EnvolturaIngredienteData.InsertaEnvolturaIngrediente(registro);
        }

        //PUT
        public string Put([FromBody] EnvolturaIngrediente registro)
        {
            return EnvolturaIngredienteData.ActualizaEnvolturaIngrediente(registro);
        }

        /// <summary>
        /// Web API needs this attribute to bind DELETE to a name with no verb prefix; the record
        /// arrives in the request body.
        /// </summary>
        [HttpDelete]
        public string EliminaEnvolturaIngrediente(EnvolturaIngrediente registro)
        {
            return EnvolturaIngredienteData.EliminaEnvolturaIngrediente(registro);
        }

    }
}
