/*
 * Data holder with an integer id, a description and an integer price.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Handroll
    {
        public int IdHandroll { get; set; }
        public string Descripcion { get; set; }
        public int Precio { get; set; }
    }
}
