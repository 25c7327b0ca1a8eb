/*
 * Keeps a one-shot message for the next page in ASP.NET session state: setters write its text,
 * result flag, list flag, link and type entries under keys named after SesionVariables values,
 * getters read them back, and ResetMensaje blanks them. Getters return an empty string or false
 * for a missing key. The overload taking a ResultadoOperacion appends to the stored text and
 * types, so messages accumulate across calls until ResetMensaje clears them, while the other
 * setters overwrite.
 */
using static Utils.ConstantesYEnumeraciones;
using System;
using System.Web.SessionState;

namespace Utils
{
    public class MensajesPendientes
    {
        public MensajesPendientes()
        {

        }



        /// <summary>
        /// Comprueba si existe mensaje pendiente anterior en sesión.
        /// </summary>
        public static bool ExisteMensajePendiente(HttpSessionState session)
        {
            // A message exists only when the key is set and its text isn't empty; ResetMensaje
            // stores an empty string rather than removing the key, which is why the empty check is
            // needed.
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()].ToString() != string.Empty)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Devuelve el mensaje pendiente a mostrar.
        /// </summary>
        public static string GetMensajePendiente(HttpSessionState session)
        {
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()].ToString() != string.Empty)
                return session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Devuelve el enlace de la url asociada al mensaje pendiente a mostrar.
        /// </summary>
        public static string GetMensajePendienteEnlaceUrl(HttpSessionState session)
        {
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()].ToString() != string.Empty)
                return session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Devuelve el enlace de texto de la url asociada al mensaje pendiente a mostrar.
        /// </summary>
        public static string GetMensajePendienteEnlaceTexto(HttpSessionState session)
        {
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceTexto.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceTexto.ToString()].ToString() != string.Empty)
                return session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceTexto.ToString()].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Devuelve la operacion principal del mensaje pendiente a mostrar.
        /// </summary>
        public static string GetMensajePendienteOperacionPrincipal(HttpSessionState session)
        {
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteOperacionPrincipal.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteOperacionPrincipal.ToString()].ToString() != string.Empty)
                return session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteOperacionPrincipal.ToString()].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Devuelve el resultado del monsaje pendiente a mostrar.
        /// </summary>
        public static bool GetMensajePendienteResultado(HttpSessionState session)
        {
            // The value is normally the bool stored by SetMensaje or ResetMensaje;
            // Convert.ToBoolean also accepts the strings "True" and "False", and throws on any
            // other text.
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()].ToString() != string.Empty)
                return Convert.ToBoolean(session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()]);
            else
                return false;
        }

        /// <summary>
        /// Devuelve si el mensaje contiene listas.
        /// </summary>
        public static bool GetMensajePendienteTieneListas(HttpSessionState session)
        {
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()].ToString() != string.Empty)
                return Convert.ToBoolean(session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTieneListas.ToString()]);
            else
                return false;
        }

        /// <summary>
        /// Devuelve los tipos de resultado del mensaje a mostrar, ok, warning, success, error.
        /// </summary>
        public static string GetMensajePendienteTiposDeResultado(HttpSessionState session)
        {
            // Only null is tested, so after ResetMensaje this returns an empty string; otherwise
            // it holds the list built by the ResultadoOperacion overload, one entry per result,
            // each followed by ';'.
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTipoResultado.ToString()] != null)
                return session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTipoResultado.ToString()].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Devuelve el mensaje pendiente a mostrar en el estado en que se encuentre.
        /// </summary>
        public static string GetMensajePendienteMensaje(HttpSessionState session)
        {
            // Unlike GetMensajePendiente, an empty string is returned as stored, and the value may
            // hold several messages appended by the ResultadoOperacion overload.
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] != null)
                return session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Indica si el mensaje pendiente a mostrar tiene asociado un enlace.
        /// </summary>
        public static bool TieneEnlaceElMensaje(HttpSessionState session)
        {
            if (session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()] != null && session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()].ToString() != string.Empty)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Resetea el mensaje pendiente en sesión.
        /// </summary>
        public static void ResetMensaje(HttpSessionState session)
        {
            // Blanks every key instead of removing it: texts become empty and flags false, which
            // the getters read as no message.
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] = string.Empty;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()] = false;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTieneListas.ToString()] = false;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()] = string.Empty;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceTexto.ToString()] = string.Empty;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteOperacionPrincipal.ToString()] = string.Empty;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTipoResultado.ToString()] = string.Empty;
        }

        /// <summary>
        /// Guarda un mensaje pendiente en sesion.
        /// </summary>
        public static void SetMensaje(HttpSessionState session, string mensaje, bool resultado, bool tineListasElMensaje)
        {
            // Overwrites text, result and list flag only; the link and type keys keep whatever an
            // earlier call stored until ResetMensaje runs.
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] = mensaje;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()] = resultado;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTieneListas.ToString()] = tineListasElMensaje;
        }

        /// <summary>
        /// Guarda un mensaje pendiente con enlace en sesion.
        /// </summary>
        public static void SetMensaje(HttpSessionState session, string mensaje, bool resultado, string enlaceUrl, string enlaceTexto, bool tieneListasElMensaje)
        {
            // Overwrites the message rather than appending, and also sets the link URL and text
            // that TieneEnlaceElMensaje and the link getters read.
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] = mensaje;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteResultado.ToString()] = resultado;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceUrl.ToString()] = enlaceUrl;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteEnlaceTexto.ToString()] = enlaceTexto;
            session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTieneListas.ToString()] = tieneListasElMensaje;
        }

        /// <summary>
        /// Setea en la sesión los mensajes de pantalla a mostrar
        /// </summary>
        public static void SetMensaje(HttpSessionState session, ResultadoOperacion resultado)
        {
            if (resultado != null)
            {
                // Each part ends in ';' so the main result and each sub-result stay separable: a
                // main result with message "Guardado" and one sub-result with "Revisar nombre"
                // give "Guardado. ;Revisar nombre. ;". The type list is built the same way.
                string _tipoResultado = resultado._tipoResultado.ToString() + ";";
                string _mensajesConcatenados = resultado.GetMensajesConcatenados() + ";";
                if (resultado._lResultados != null)
                {
                    // Only the first level of _lResultados is read; null entries are skipped and
                    // results nested deeper are ignored.
                    foreach (ResultadoOperacion subResultado in resultado._lResultados)
                    {
                        if (subResultado != null)
                        {
                            _tipoResultado = _tipoResultado + string.Format("{0};", subResultado._tipoResultado);
                            _mensajesConcatenados = _mensajesConcatenados + subResultado.GetMensajesConcatenados() + ";";
                        }
                    }
                }

                // Ahora los almacenamos en sesión, si ya existe algo se incremtna
                session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] = session[ConstantesYEnumeraciones.SesionVariables.mensajePendiente.ToString()] + _mensajesConcatenados;
                // Unlike the message and type lists, the main operation is overwritten with the
                // latest result's _accionLiteral.
                session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteOperacionPrincipal.ToString()] = resultado._accionLiteral;
                // Appending to a missing key works because concatenating a null object with a
                // string yields just the string, so the first call starts the list.
                session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTipoResultado.ToString()] = session[ConstantesYEnumeraciones.SesionVariables.mensajePendienteTipoResultado.ToString()] + _tipoResultado;
            }
        }
    }
}
