/*
 * Serves Apanado records over HTTP by passing each request straight to the static ApanadoData
 * methods and returning their list or message text unchanged.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class ApanadoController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Apanado> Get()
        {
            return ApanadoData.ListaApanados();
        }
        //GET
        public List<Apanado> Get(int id)
        {
            return ApanadoData.ConsultaApanado("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Apanado apanado)
        {
            return ApanadoData.InsertaApanado(apanado);
        }

        //PUT
        public string Put([FromBody] Apanado apanado)
        {
            return ApanadoData.ActualizaApanado(apanado);
        }

        /// <summary>
        /// Web API matches actions to verbs by method-name prefix, and this name has none, so the
        /// attribute is what routes DELETE here; the record is bound from the request body.
        /// </summary>
        [HttpDelete]
        public string EliminaApanado(Apanado registro)
        {
            return ApanadoData.EliminaApanado(registro);
        }

    }
}
