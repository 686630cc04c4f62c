/*
 * Declares a model class with no properties.
 */
using System.Web;

namespace EltaTra.Models
{
    public class JugoNatural
    {
        
    }
}
