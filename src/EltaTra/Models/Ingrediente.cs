/*
 * Holds an integer ingredient id and a string description.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Ingrediente
    {
        public int iIdIngrediente { get; set; }
        public string sDescripcion { get; set; }
        
    }
}
