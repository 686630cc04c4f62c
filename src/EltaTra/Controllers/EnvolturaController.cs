/*
 * Serves Envoltura records over HTTP by delegating each action to the static EnvolturaData methods
 * and returning their results unchanged.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class EnvolturaController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Envoltura> Get()
        {
            // Listing all goes through the same search call as the id lookup, with selector "T"
            // and an empty search text, instead of a separate list method.
            return EnvolturaData.ListaEnvolturas("T", "");
        }
        //GET
        public List<Envoltura> Get(int id)
        {
            return EnvolturaData.ConsultaEnvoltura("T", Convert.ToString(id));
        }
        //POST
        public string Post([FromBody] Envoltura registro)
        {
            return EnvolturaData.InsertaEnvoltura(registro);
        }

        //PUT
        public string Put([FromBody] Envoltura registro)
        {
            return EnvolturaData.ActualizaEnvoltura(registro);
        }

        /// <summary>
        /// Routes DELETE to this verb-less action.
        /// </summary>
        [HttpDelete]
        public string EliminaEnvoltura(Envoltura registro)
        {
            return EnvolturaData.EliminaEnvoltura(registro);
        }

    }
}
