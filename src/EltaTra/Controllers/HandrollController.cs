/*
 * Serves Handroll records over HTTP; each action passes its input to the static HandrollData
 * method of the same purpose and returns the result untouched.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class HandrollController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Handroll> Get()
        {
            return HandrollData.ListaHandrolls();
        }
        //GET
        public List<Handroll> Get(int id)
        {
            return HandrollData.ConsultaHandroll("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Handroll handroll)
        {
            // The body-bound Handroll is forwarded as is, without null or field checks, so a
            // missing body reaches InsertaHandroll as null.
            return HandrollData.InsertaHandroll(handroll);
        }

        //PUT
        public string Put([FromBody] Handroll handroll)
        {
            return HandrollData.ActualizaHandroll(handroll);
        }

        /// <summary>
        /// Required for DELETE routing since the name has no verb prefix.
        /// </summary>
        [HttpDelete]
        public string EliminaHandroll(Handroll handroll)
        {
            return HandrollData.EliminaHandroll(handroll);
        }
    }
}
