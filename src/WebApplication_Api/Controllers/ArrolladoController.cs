using EltaTra.Data;
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace EltaTra.Controllers
{
    public class ArrolladoController : ApiController
    {
        //=========================================================
        //GET
        //=========================================================
        public List<Arrollado> Get()
        {
            return ArrolladoData.ListaArrollados();
        }
        //GET
        public List<Arrollado> Get(int id)
        {
            return ArrolladoData.ConsultaArrollado("T", Convert.ToString(id));
        }

        //POST
        public string Post([FromBody] Ingrediente ingrediente)
        {
            return IngredienteData.InsertaIngrediente(ingrediente);
        }

        //PUT
        public string Put([FromBody] Ingrediente ingrediente)
        {
            return IngredienteData.ActualizaIngrediente(ingrediente);
        }

        [HttpDelete]
        public string EliminaIngrediente(Ingrediente ingrediente)
        {
            return IngredienteData.EliminaIngrediente(ingrediente);
        }

    }
}
