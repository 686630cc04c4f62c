/*
 * Serves Gyosa records over HTTP as thin wrappers around the static GyosaData methods; nothing is
 * cached or checked here.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class GyosaController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Gyosa> Get()
        {
            return GyosaData.ListaGyosas();
        }
        //GET
        public List<Gyosa> Get(int id)
        {
            // The id becomes text, e.g. 15 becomes "15", paired with the fixed selector "T".
            return GyosaData.ConsultaGyosa("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Gyosa gyosa)
        {
            return GyosaData.InsertaGyosa(gyosa);
        }

        //PUT
        public string Put([FromBody] Gyosa gyosa)
        {
            return GyosaData.ActualizaGyosa(gyosa);
        }

        /// <summary>
        /// Gives the verb-less EliminaGyosa the DELETE verb; the Gyosa argument is bound from the
        /// request body.
        /// </summary>
        [HttpDelete]
        public string EliminaGyosa(Gyosa gyosa)
        {
            return GyosaData.EliminaGyosa(gyosa);
        }

    }
}
