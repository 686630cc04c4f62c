/*
 * Serves Empanada records over HTTP; every action is a one-line call into the static EmpanadaData
 * methods, so results and failures come from there.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class EmpanadaController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Empanada> Get()
        {
            return EmpanadaData.ListaEmpanadas();
        }
        //GET
        public List<Empanada> Get(int id)
        {
            // Returns a list even for a single id, and never signals not-found itself.
            return EmpanadaData.ConsultaEmpanada("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Empanada registro)
        {
            return EmpanadaData.InsertaEmpanada(registro);
        }

        //PUT
        public string Put([FromBody] Empanada registro)
        {
            return EmpanadaData.ActualizaEmpanada(registro);
        }

        /// <summary>
        /// The attribute supplies the DELETE verb that the name EliminaEmpanada cannot, and the
        /// record is bound from the body.
        /// </summary>
        [HttpDelete]
        public string EliminaEmpanada(Empanada registro)
        {
            return EmpanadaData.EliminaEmpanada(registro);
        }

    }
}
