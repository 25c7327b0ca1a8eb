/*
 * Describes a table: real and semantic names in singular and plural, their grammatical articles
 * and a field list; GestorDocumental uses the real names for folders.
 */
using System.Collections.Generic;

namespace Utils
{
    public class IdentificacionDeTablaTipo
    {
        public string _nombreRealSingular { get; set; }
        public string _nombreRealPlural { get; set; }
        public string _nombreSemanticoSingular { get; set; }
        public string _nombreSemanticoPlural { get; set; }
        public articulo _articuloSingular { get; set; }
        public articulo _articuloPlural { get; set; }
        public List<string> _lCampos { get; set; }

        public enum articulo  {El,La,Las,Los}
    }
}
