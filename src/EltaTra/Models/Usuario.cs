/*
 * Holds a user id, name, password text, an active flag and an integer role id.
 */
using System.Web;

namespace EltaTra.Models
{
    public class Usuario
    {
        public int IdUsuario { get; set; }
        public string NombreUsuario { get; set; }
        public string PassUsuario { get; set; }
        public bool UsuarioActivo { get; set; }
        public int IdRol { get; set; }
    }
}
