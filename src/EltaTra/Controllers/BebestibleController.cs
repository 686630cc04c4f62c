/*
 * Serves Bebestible records over HTTP; each action hands its argument to the static BebestibleData
 * call of the same purpose and returns what it gets.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class BebestibleController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Bebestible> Get()
        {
            return BebestibleData.ListaBebestibles();
        }
        //GET
        public List<Bebestible> Get(int id)
        {
            return BebestibleData.ConsultaBebestible("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Bebestible bebestible)
        {
            return BebestibleData.InsertaBebestible(bebestible);
        }

        //PUT
        public string Put([FromBody] Bebestible bebestible)
        {
            return BebestibleData.ActualizaBebestible(bebestible);
        }

        /// <summary>
        /// Without this attribute Web API could not infer a verb from the name EliminaBebestible;
        /// the Bebestible record is bound from the request body as a complex type.
        /// </summary>
        [HttpDelete]
        public string EliminaBebestible(Bebestible bebestible)
        {
            return BebestibleData.EliminaBebestible(bebestible);
        }

    }
}
