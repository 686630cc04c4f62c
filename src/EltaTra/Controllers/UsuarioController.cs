/*
 * Forwards Usuario requests to static UsuarioData methods, returning lists for reads and the data
 * layer's string for writes.
 */
using EltaTra.Data;
using EltaTra.Models;
using System.Collections.Generic;
using System.Web.Http;
using System;

namespace EltaTra.Controllers
{
    public class UsuarioController: ApiController
    {
        public List<Usuario> Get()
        {
            return UsuarioData.ListaUsuarios();
        }

        public List<Usuario> Get(int id)
        {
            return UsuarioData.ConsultaUsuario("T", Convert.ToString(id));
        }

        public string Post([FromBody]Usuario usuario)
        {
           return UsuarioData.InsertaUsuario(usuario);
        }

        public string Put([FromBody]Usuario usuario)
        {
            return UsuarioData.ActualizaUsuario(usuario);
        }

        /// <summary>
        /// Named Delete, so Web API routes DELETE requests here by convention with no attribute;
        /// the Usuario is bound from the request body.
        /// </summary>
        public string Delete(Usuario usuario)
        {
            return UsuarioData.EliminaUsuario(usuario);
        }
    }
}
