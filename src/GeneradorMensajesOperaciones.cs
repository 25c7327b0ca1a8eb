/*
 * Builds Spanish feedback sentences for an action on a table, combining a fixed phrase with the
 * article and singular name held by the IdentificacionDeTablaTipo given to the constructor.
 * GetMensajeResultado picks the phrase by first matching the action and then the result. The
 * _Tabla property can be replaced after construction and is read at the moment each message is
 * built.
 */
using System.Web;

namespace Utils
{
    public class GeneradorMensajesOperaciones
    {
        public IdentificacionDeTablaTipo _Tabla { get; set; }
        public ConstantesYEnumeraciones.AccionesUI _Accion { get; set; }
        public ConstantesYEnumeraciones.ResultadoTipo _ResultadoAccion { get; set; }

        /// <summary>
        /// Stores the reference without checking it; a null table only fails later, with a
        /// NullReferenceException, when a branch that formats the article and name is reached.
        /// </summary>
        public GeneradorMensajesOperaciones(IdentificacionDeTablaTipo tabla)
        {
            _Tabla = tabla;
        }

        /// <summary>
        /// Only create, read, update, delete, alta and baja are handled; any other action, or a
        /// result with no branch under the matched action, leaves the message empty. Unhandled
        /// pairs are NoExiste for create; Ok, Error, ExisteTupla and FormatoCampos for read;
        /// ExisteTupla for update; ExisteTupla and FormatoCampos for alta and baja; and those two
        /// plus NoExiste for delete.
        /// </summary>
        public string GetMensajeResultado(ConstantesYEnumeraciones.AccionesUI accion, ConstantesYEnumeraciones.ResultadoTipo resultado)
        {
            string mensaje = string.Empty;

            if (accion == ConstantesYEnumeraciones.AccionesUI.create)
            {
                if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Ok)
                {
                    // The article and name are inserted verbatim with no change of case; with an
                    // article 'el' and a name 'curso' this yields 'el curso ha sido creado
                    // correctamente'.
                    mensaje = string.Format("{0} {1} ha sido creado correctamente", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Error)
                {
                    mensaje = string.Format("Error al intentar crear {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.ExisteTupla)
                {
                    mensaje = string.Format("Ya existe {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.FormatoCampos)
                {
                    // This branch, like its twin under update, uses no table data, so it is the
                    // one message that works even when _Tabla is null.
                    mensaje = "Los campos no tienen el formato correcto";
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Excepcion)
                {
                    // Every Excepcion message ends in ': ' with nothing after it, for example
                    // 'Excepción al intentar crear el curso: '.
                    mensaje = string.Format("Excepción al intentar crear {0} {1}: ", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
            }
            else if (accion == ConstantesYEnumeraciones.AccionesUI.read)
            {
                if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Excepcion)
                {
                    mensaje = string.Format("Excepción al intentar leer {0} {1}: ", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.NoExiste)
                {
                    // Only this NoExiste text adds 'indicado' after the name; the update, alta and
                    // baja versions stop at the name.
                    mensaje = string.Format("No existe {0} {1} indicado", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
            }
            else if (accion == ConstantesYEnumeraciones.AccionesUI.update)
            {
                if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Ok)
                {
                    // The participle is always the masculine 'modificado' whatever article the
                    // table supplies, as with creado, eliminado and dado in the other success
                    // texts.
                    mensaje = string.Format("{0} {1} ha sido modificado correctamente", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Error)
                {
                    mensaje = string.Format("Error al intentar modificar {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.NoExiste)
                {
                    mensaje = string.Format("No existe {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.FormatoCampos)
                {
                    mensaje = "Los campos no tienen el formato correcto";
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Excepcion)
                {
                    mensaje = string.Format("Excepción al intentar modificar {0} {1}: ", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
            }
            else if (accion == ConstantesYEnumeraciones.AccionesUI.delete)
            {
                if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Ok)
                {
                    mensaje = string.Format("{0} {1} ha sido eliminado correctamente", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Error)
                {
                    mensaje = string.Format("Error al intentar eliminar {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Excepcion)
                {
                    mensaje = string.Format("Excepción al intentar eliminar {0} {1}: ", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
            }
            else if (accion == ConstantesYEnumeraciones.AccionesUI.alta)
            {
                if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Ok)
                {
                    // alta and baja mirror each other, differing only in the verb phrase 'dar de
                    // alta' versus 'dar de baja'.
                    mensaje = string.Format("{0} {1} ha sido dado de alta correctamente", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Error)
                {
                    mensaje = string.Format("Error al intentar dar de alta {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.NoExiste)
                {
                    mensaje = string.Format("No existe {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Excepcion)
                {
                    mensaje = string.Format("Excepción al intentar dar de alta {0} {1}: ", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
            }
            else if (accion == ConstantesYEnumeraciones.AccionesUI.baja)
            {
                if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Ok)
                {
                    mensaje = string.Format("{0} {1} ha sido dado de baja correctamente", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Error)
                {
                    mensaje = string.Format("Error al intentar dar de baja {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.NoExiste)
                {
                    mensaje = string.Format("No existe {0} {1}", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
                else if (resultado == ConstantesYEnumeraciones.ResultadoTipo.Excepcion)
                {
                    mensaje = string.Format("Excepción al intentar dar de baja {0} {1}: ", _Tabla._articuloSingular, _Tabla._nombreSemanticoSingular);
                }
            }

            // Empty whenever no branch matched, so callers can tell an unhandled pair from a real
            // message only by the empty string.
            return mensaje;
        }
    }
}
