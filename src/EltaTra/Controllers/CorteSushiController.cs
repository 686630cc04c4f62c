/*
 * Serves CorteSushi records over HTTP as a pass-through to the static CorteSushiData methods,
 * adding no validation or state of its own.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class CorteSushiController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<CorteSushi> Get()
        {
            return CorteSushiData.ListaCortesSushi();
        }
        //GET
        public List<CorteSushi> Get(int id)
        {
            // Searches with the fixed selector "T" and the id as text, so a GET for id 9 asks for
            // "9".
            return CorteSushiData.ConsultaCorteSushi("T", Convert.ToString(id));
        }
        //POST
        public string Post([FromBody] CorteSushi registro)
        {
            return CorteSushiData.InsertaCorteSushi(registro);
        }

        //PUT
        public string Put([FromBody] CorteSushi registro)
        {
            return CorteSushiData.ActualizaCorteSushi(registro);
        }

        /// <summary>
        /// Routes DELETE to this verb-less action; body binding supplies the record.
        /// </summary>
        [HttpDelete]
        public string EliminaCorteSushi(CorteSushi registro)
        {
            return CorteSushiData.EliminaCorteSushi(registro);
        }

    }
}
