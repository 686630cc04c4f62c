/*
 * Routes Ingrediente requests by HTTP verb to static IngredienteData calls, returning lists for
 * reads and the data layer's string for writes.
 */
using EltaTra.Data;
using EltaTra.Models;
using System.Collections.Generic;
using System.Web.Http;
using System;

namespace EltaTra.Controllers
{
    public class IngredienteController : ApiController
    {
        public  List<Ingrediente> Get()
        {
            return IngredienteData.ListaIngredientes();
        }

        public List<Ingrediente> Get(int id)
        {
            return IngredienteData.ConsultaIngrediente(Convert.ToString(id));
        }

        public string Post([FromBody]Ingrediente ingrediente)
        {
            return IngredienteData.InsertaIngrediente(ingrediente);
        }

        public string Put([FromBody]Ingrediente ingrediente)
        {
            return IngredienteData.ActualizaIngrediente(ingrediente);
        }

        /// <summary>
        /// Without this attribute a DELETE would not reach this action, since its name lacks the
        /// Delete prefix; the complex parameter is read from the request body.
        /// </summary>
        [HttpDelete]
        public string EliminaIngrediente(Ingrediente ingrediente)
        {
            return IngredienteData.EliminaIngrediente(ingrediente);
        }
    }
}
