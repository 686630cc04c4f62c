/*
 * Data holder with an integer id, a description, and an integer unit price, price and quantity.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Gyosa
    {
        public int IdGyosa { get; set; }
        public string DescripcionGyosa { get; set; }
        public int PrecioUnitario { get; set; }
        public int Precio { get; set; }
        public int Cantidad { get; set; }
    }
}
