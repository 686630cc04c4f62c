/*
 * Serves Dulce records over HTTP by forwarding each action to the static DulceData method of the
 * same purpose.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class DulceController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Dulce> Get()
        {
            return DulceData.ListaDulces();
        }
        //GET
        public List<Dulce> Get(int id)
        {
            // The id is converted with Convert.ToString, e.g. 4 becomes "4", and searched under
            // the fixed selector "T".
            return DulceData.ConsultaDulce("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Dulce registro)
        {
            return DulceData.InsertaDulce(registro);
        }

        //PUT
        public string Put([FromBody] Dulce registro)
        {
            return DulceData.ActualizaDulce(registro);
        }

        /// <summary>
        /// Lets Web API route DELETE to this verb-less name; the record is read from the request
        /// body.
        /// </summary>
        [HttpDelete]
        public string EliminaDulce(Dulce registro)
        {
            return DulceData.EliminaDulce(registro);
        }
    }
}
