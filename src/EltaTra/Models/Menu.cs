/*
 * Holds a menu id, its description and a path string.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Menu
    {
        public int IdMenu { get; set; }
        public string DescripcionMenu { get; set; }
        public string PathMenu { get; set; }
    }
}
