/*
 * Exposes HandrollIngrediente records over HTTP. Each action passes its argument straight to a
 * static HandrollIngredienteData method and returns that result unchanged, so the controller keeps
 * no state and adds no checks.
 */
using EltaTra.Data;
using EltaTra.Models;
using System.Collections.Generic;
using System.Web.Http;
using System;

namespace EltaTra.Controllers
{
    public class HandrollIngredienteController : ApiController
    {
        public List<HandrollIngrediente> Get()
        {
            return HandrollIngredienteData.ListaRellenoIngredientes();
        }

        /// <summary>
        /// The numeric route id is turned into a string because the data method takes its key as
        /// text.
        /// </summary>
        public List<HandrollIngrediente> Get(int id)
        {
            return HandrollIngredienteData.ConsultaHandrollIngrediente(Convert.ToString(id));
        }

        public string Post([FromBody]HandrollIngrediente handrollIng)
        {
            return HandrollIngredienteData.InsertaHandrollIngrediente(handrollIng);
        }

        public string Put([FromBody]HandrollIngrediente handrollIng)
        {
            return HandrollIngredienteData.ActualizaHandrollIngrediente(handrollIng);
        }

        [HttpDelete]
        public string EliminaHandrollIngrediente(HandrollIngrediente handrollIng)
        {
            return HandrollIngredienteData.EliminaHandrollIngrediente(handrollIng);
        }
    }
}
