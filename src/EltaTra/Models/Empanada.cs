/*
 * Data holder with an integer id, a description, and an integer unit price, price and quantity.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Empanada
    {
        public int IdEmpanada { get; set; }
        public string DescripcionEmpanada { get; set; }
        public int PrecioUnitario { get; set; }
        public int Precio { get; set; }
        public int Cantidad { get; set; }
    }
}
