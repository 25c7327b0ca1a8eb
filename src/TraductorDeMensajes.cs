using System;
using Utils;

namespace Utils
{
    public class TraductorDeMensajes
    {
        public TraductorDeMensajes()
        {
        }

        public string Traducir(string mensajeOriginal)
        {
            // Matches by substring. Null, empty and unrecognised messages come back unchanged.
            if (!string.IsNullOrEmpty(mensajeOriginal))
            {
                if (mensajeOriginal.Contains("is already taken."))
                    return "No se puede crear el usuario porque el nombre de usuario ya está registrado en el sistema.";

            }

            // Si no se ha encontrado la traducción del mensaje se devuelve el mensaje original
            return mensajeOriginal;
        }
    }
}
