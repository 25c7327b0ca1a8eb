/*
 * Holds one typed message text with the local time it was created; ResultadoOperacion collects
 * these and concatenates their texts.
 */
using static Utils.ConstantesYEnumeraciones;
using System;

namespace Utils
{
    public class Message
    {
        public tipoMensaje _tipoMensaje { get; set; }
        public DateTime _momento { get; set; }
        public string _mensaje { get; set; }

        public Message()
        {

        }

        public Message(tipoMensaje tipo, string mensaje)
        {
            _tipoMensaje = tipo;
            _mensaje = mensaje;
            _momento = DateTime.Now;
        }
    }
}
