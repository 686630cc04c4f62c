/*
 * Forwards Menu requests to static MenuData methods, returning lists for reads and the data
 * layer's string for inserts, updates and deletes.
 */
using EltaTra.Data;
using EltaTra.Models;
using System.Collections.Generic;
using System.Web.Http;
using System;

namespace EltaTra.Controllers
{
    public class MenuController : ApiController
    {
        public List<Menu> Get()
        {
            return MenuData.ListaMenu();
        }

        /// <summary>
        /// Unlike Get(), which calls ListaMenu, this uses ConsultaMenu with the fixed "T" argument
        /// and the id as text.
        /// </summary>
        public List<Menu> Get(int id)
        {
            return MenuData.ConsultaMenu("T", Convert.ToString(id));
        }

        public string Post([FromBody]Menu menu)
        {
            return MenuData.InsertaMenu(menu);
        }

        public string Put([FromBody]Menu menu)
        {
            return MenuData.ActualizaMenu(menu);
        }

        [HttpDelete]
        public string EliminaMenu(Menu registro)
        {
            return MenuData.EliminaMenu(registro);
        }
    }
}
