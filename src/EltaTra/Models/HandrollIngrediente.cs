/*
 * Pairs integer ingredient and handroll ids with a handroll description and its own integer id.
 */
using System.Web;

namespace EltaTra.Models
{
    public class HandrollIngrediente
    {
        public int IdHandrollIngrediente { get; set; }
        public int IdIngrediente { get; set; }
        public string DescripcionHandroll { get; set; }
        public int IdHandroll { get; set; }
    }
}
