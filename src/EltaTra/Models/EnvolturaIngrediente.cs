/*
 * Mirrors BaseIngrediente for Envoltura: integer ingredient, envoltura and unit ids, a
 * description, and a decimal Cantidad.
 */
using System.Web;

namespace EltaTra.Models
{
    public class EnvolturaIngrediente
    {
        public int IdEnvolturaIngrediente { get; set; }
        public int IdIngrediente { get; set; }
        public string DescripcionEnvoltura { get; set; }
        public int IdEnvoltura { get; set; }
        public int IdUnidad { get; set; }
        public decimal Cantidad { get; set; }
    }
}
