/*
 * Sorts a string array in place with Array.Sort and returns that same array, so the caller's array
 * changes.
 */
using System;
using System.Web;

namespace Utils
{
    public class OperacionesMatematicasYLogicas
    {
        public OperacionesMatematicasYLogicas()
        {

        }
        public string[] OrdenarElementosArray(string[] elementos)
        {
            Array.Sort(elementos);
            return elementos;
        }
    }
}
