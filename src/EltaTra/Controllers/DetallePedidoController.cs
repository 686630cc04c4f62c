/*
 * Serves DetallePedido records over HTTP, relaying every action to the static DetallePedidoData
 * methods and returning their list or message unchanged.
 */
using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class DetallePedidoController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<DetallePedido> Get()
        {
            return DetallePedidoData.ListaDetallePedido();
        }
        //GET
        public List<DetallePedido> Get(int id)
        {
            // Both GET overloads return a list, so a single-id lookup may come back with zero, one
            // or several rows, whatever the search yields.
            return DetallePedidoData.ConsultaDetallePedido("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] DetallePedido registro)
        {
            return DetallePedidoData.InsertaDetallePedido(registro);
        }

        //PUT
        public string Put([FromBody] DetallePedido registro)
        {
            return DetallePedidoData.ActualizaDetallePedido(registro);
        }

        /// <summary>
        /// Required for DELETE because the action name carries no verb prefix.
        /// </summary>
        [HttpDelete]
        public string EliminaDetallePedido(DetallePedido registro)
        {
            return DetallePedidoData.EliminaDetallePedido(registro);
        }

    }
}
