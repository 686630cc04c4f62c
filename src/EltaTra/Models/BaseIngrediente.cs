/*
 * Data holder with integer ids for the ingredient, base and unit, a base description and a decimal
 * Cantidad.
 */
using System.Web;

namespace EltaTra.Models
{
    public class BaseIngrediente
    {
        public int IdBaseIngrediente { get; set; }
        public int IdIngrediente { get; set; }
        public string DescripcionBase { get; set; }
        public int IdBase { get; set; }
        public int IdUnidad { get; set; }
        public decimal Cantidad { get; set; }
    }
}
