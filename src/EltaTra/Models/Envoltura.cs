/*
 * Same shape as Base, except that CodigoEnvoltura is a string where Base's code is an integer.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Envoltura
    {
        public int IdEnvoltura { get; set; }
        public string Descripcion { get; set; }
        public bool CobroExtra { get; set; }
        public decimal ValorExtra { get; set; }
        public string CodigoEnvoltura { get; set; }
    }
}
