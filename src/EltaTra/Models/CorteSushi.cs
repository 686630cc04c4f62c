/*
 * Data holder with an id, a description, and an integer quantity and price.
 */
using System.Web;

namespace EltaTra.Models
{
    public class CorteSushi
    {
        public int IdCortesSushi { get; set; }
        public string Descripcion { get; set; }
        public int Cantidad { get; set; }
        public int Precio { get; set; }
    }
}
