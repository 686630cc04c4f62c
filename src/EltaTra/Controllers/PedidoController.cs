/*
 * Handles Pedido requests by delegating each verb to a static PedidoData method and returning its
 * result as is.
 */
using EltaTra.Data;
using EltaTra.Models;
using System.Collections.Generic;
using System.Web.Http;
using System;

namespace EltaTra.Controllers
{
    public class PedidoController : ApiController
    {
        public List<Pedido> Get()
        {
            return PedidoData.ListaPedidos("T","");
        }

        /// <summary>
        /// The list call and this lookup use different data methods, both given "T"; here the id
        /// goes in as text.
        /// </summary>
        public List<Pedido> Get(int id)
        {
            return PedidoData.ConsultaPedido("T", Convert.ToString(id));
        }

        public string Post([FromBody]Pedido pedido)
        {
            return PedidoData.InsertaPedido(pedido);
        }

        public string Put([FromBody]Pedido pedido)
        {
            return PedidoData.ActualizaPedido(pedido);
        }

        [HttpDelete]
        public string EliminaPedido(Pedido pedido)
        {
            return PedidoData.EliminaPedido(pedido);
        }
    }
}
