/*
 * Holds a model's ID and description as plain string properties.
 */
using System.Web;

namespace ContratoZennono.Control
{
    public class Models
    {
        public string ID { get; set; }
        public string Descricao { get; set; }
    }
}
