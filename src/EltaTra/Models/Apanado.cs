/*
 * Data holder filled and sent by ApanadoData; the prices and the quantity are all integers.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Apanado
    {
        public int IdApanado { get; set; }
        public string DescripcionApanado { get; set; }
        public int PrecioUnitario { get; set; }
        public int Precio { get; set; }
        public int Cantidad { get; set; }
    }
}
