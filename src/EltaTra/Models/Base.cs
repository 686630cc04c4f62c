/*
 * Data holder filled and sent by BaseData, with a bool extra-charge flag and a decimal ValorExtra.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Base
    {
        public int IdBase { get; set; }
        public string Descripcion { get; set; }
        public bool CobroExtra { get; set; }
        public decimal ValorExtra { get; set; }
        public int CodigoBase { get; set; }
    }
}
