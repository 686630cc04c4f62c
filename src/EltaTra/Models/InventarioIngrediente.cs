/*
 * Inventory entry with integer codes for inventory, provider, ingredient and unit, an integer unit
 * cost and inventory value, a decimal quantity and a DateTime.
 */
using System;
using System.Web;

namespace EltaTra.Models
{
    public class InventarioIngrediente
    {
        public int codigoInventario { get; set; }
        public int codigoProveedor { get; set; }
        public int codigoIngrediente { get; set; }
        public int codigoUnidad { get; set; }
        public int costoUnitario { get; set; }
        public decimal cantidad { get; set; }
        public int valorEnInventario { get; set; }
        public DateTime fechaInventario { get; set; }
    }
}
