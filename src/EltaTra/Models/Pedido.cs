/*
 * Holds an order id, its DateTime and an integer total.
 */
using System;
using System.Web;

namespace EltaTra.Models
{
    public class Pedido
    {
        public int idPedido { get; set; }
        public DateTime fechaPedido { get; set; }
        public int totalPedido { get; set; }
    }
}
