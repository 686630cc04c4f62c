/*
 * Serves Arrollado records over HTTP; each action forwards to the matching static ArrolladoData
 * call and returns its result as is, with no checks of its own.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class ArrolladoController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Arrollado> Get()
        {
            return ArrolladoData.ListaArrollados();
        }
        //GET
        public List<Arrollado> Get(int id)
        {
            // The numeric id is converted to text before the search, e.g. 12 becomes "12", and
            // paired with the fixed field selector "T".
            return ArrolladoData.ConsultaArrollado("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Arrollado arrollado)
        {
            return ArrolladoData.InsertaArrollado(arrollado);
        }

        //PUT
        public string Put([FromBody] Arrollado arrollado)
        {
            return ArrolladoData.ActualizaArrollado(arrollado);
        }

        [HttpDelete]
        public string EliminaArrollado(Arrollado arrollado)
        {
            return ArrolladoData.EliminaArrollado(arrollado);
        }

    }
}
