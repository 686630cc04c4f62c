/*
 * Serves Base records over HTTP as a thin pass-through to the static BaseData methods, with one
 * action per verb plus a list-all GET.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class BaseController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Base> Get()
        {
            return BaseData.ListaBases();
        }
        //GET
        public List<Base> Get(int id)
        {
            return BaseData.ConsultaBase("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Base registro)
        {
            return BaseData.InsertaBase(registro);
        }

        //PUT
        public string Put([FromBody] Base registro)
        {
            return BaseData.ActualizaBase(registro);
        }

        /// <summary>
        /// Needed because EliminaBase carries no verb prefix Web API could match; the Base argument
        /// is read from the body as a complex type.
        /// </summary>
        [HttpDelete]
        public string EliminaBase(Base registro)
        {
            return BaseData.EliminaBase(registro);
        }

    }
}
