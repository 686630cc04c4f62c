/*
 * Detail row tied to idPedido; Cantidad is a string while Total is an integer.
 */
using System.Web;

namespace EltaTra.Models
{
    public class DetallePedido
    {
        public int idDetallePedido { get; set; }
        public string Descripcion { get; set; }
        public string Cantidad { get; set; }
        public int Total { get; set; }
        public int idPedido { get; set; }

    }
}
