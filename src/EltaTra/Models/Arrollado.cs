/*
 * Data holder filled and sent by ArrolladoData; the prices and the quantity are all integers.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Arrollado
    {
        public int IdArrollado { get; set; }
        public string DescripcionArrollado { get; set; }
        public int PrecioUnitario { get; set; }
        public int Precio { get; set; }
        public int Cantidad { get; set; }
    }
}
