/*
 * Carries the outcome of one UI action: the action, a success flag, auxiliary ids, typed messages
 * and nested sub-results. Callers add messages with the AddMensaje methods, and
 * GetMensajesConcatenados turns them into one text, which MensajesPendientes.SetMensaje stores in
 * session together with _tipoResultado and _accionLiteral. Static helpers map an action name to
 * AccionesUI and check a list for failed results.
 */
using static Utils.ConstantesYEnumeraciones;
using System.Collections.Generic;
using System.Linq;
using Utils.TiposEspecificos;

namespace Utils
{
    public class ResultadoOperacion
    {
        public AccionesUI _accion;
        /// <summary>
        /// Copied to session as the main operation by MensajesPendientes.SetMensaje, which
        /// overwrites any earlier value.
        /// </summary>
        public string _accionLiteral;
        /// <summary>
        /// False until set; GenerarMensajeValidacion sets it false and ExisteLineaConError reads it
        /// across a list.
        /// </summary>
        public bool _resultadoAccion;
        public bool _tieneListasElMensaje;
        public int _ultimoId;
        public string _ultimoIdString;
        public int _countLineas;


        public int _fkId;
        public int _fkId1;
        public int _fkId2;
        public int _fkId3;
        public string _datosAuxiliares;


        /// <summary>
        /// Sub-results; MensajesPendientes.SetMensaje reads only this first level and skips null
        /// entries.
        /// </summary>
        public List<ResultadoOperacion> _lResultados;
        /// <summary>
        /// Written to session by MensajesPendientes.SetMensaje as one ';'-terminated entry for this
        /// result and each sub-result.
        /// </summary>
        public tipoResultado _tipoResultado;
        public AccionEstado _estadoUltimaAccion;

        /// <summary>
        /// Messages in insertion order; their type is used by GetMensajesConcatenados to tell
        /// duplicates apart.
        /// </summary>
        public List<Message> _lMensajes;


        /// <summary>
        /// Both lists are created here, so the Add methods and GetMensajesConcatenados can be used
        /// straight away; _tipoResultado starts as Ok.
        /// </summary>
        public ResultadoOperacion()
        {
            _accion = AccionesUI.desconocida;
            _resultadoAccion = false;
            _countLineas = 0;
            _tieneListasElMensaje = false;
            _tipoResultado = tipoResultado.Ok;
            _lResultados = new List<ResultadoOperacion>();
            _lMensajes = new List<Message>();
        }

        // Constructor
        public ResultadoOperacion(AccionesUI accion, bool resultadoAccion, string mensajeResultadoAccion, bool tieneListasElMensaje)
        {
            _accion = accion;
            _resultadoAccion = resultadoAccion;
            _tieneListasElMensaje = tieneListasElMensaje;
            _lResultados = new List<ResultadoOperacion>();
            _lMensajes = new List<Message>();
            // Unlike the parameterless constructor this leaves _tipoResultado at its enum default.
            // A non-empty message is filed as success or error according to resultadoAccion, so
            // one call records both the flag and its text.
            if (!string.IsNullOrEmpty(mensajeResultadoAccion))
            {
                if (resultadoAccion)
                    AddMensajeSuccess(mensajeResultadoAccion);
                else
                    AddMensajeError(mensajeResultadoAccion);
            }
        }

        public void AddMensajeNeutro(string mensaje)
        {
            // Each Add method stamps the message with the current local time through the Message
            // constructor.
            _lMensajes.Add(new Message(tipoMensaje.Neutro, mensaje));
        }

        public void AddMensajeError(string mensaje)
        {
            _lMensajes.Add(new Message(tipoMensaje.Error, mensaje));
        }

        public void AddMensajeSuccess(string mensaje)
        {
            _lMensajes.Add(new Message(tipoMensaje.Success, mensaje));
        }

        public void AddMensajeWarning(string mensaje)
        {
            _lMensajes.Add(new Message(tipoMensaje.Warning, mensaje));
        }

        public void AddMensajes(List<Message> lMensajes)
        {
            // Appends the given items in order; passing null makes AddRange throw.
            _lMensajes.AddRange(lMensajes);
        }

        public string GetMensajesConcatenados()
        {
            string mensajes = string.Empty;
            List<Message> lMens = new List<Message>();
            foreach (Message message in _lMensajes)
            {
                // Skips a message already seen with the same text and type, keeping first-seen
                // order, and puts ". " after each kept text. Example: Error "A", Error "A",
                // Warning "A", Success "B" give "A. A. B. ".
                Message m = lMens.FirstOrDefault(x => x._mensaje == message._mensaje && x._tipoMensaje == message._tipoMensaje);
                if (m == null)
                    mensajes = mensajes + message._mensaje + ". ";
                lMens.Add(message);
            }

            return mensajes;
        }

        public static bool ExisteLineaConError(List<ResultadoOperacion> list)
        {
            // True as soon as one result has _resultadoAccion false; an empty list gives false.
            foreach (ResultadoOperacion resultado in list)
            {
                if (!resultado._resultadoAccion)
                    return true;
            }
            return false;
        }

        public static AccionesUI ConvertirAccion(string accion)
        {
            // Matches the exact, case-sensitive enum name; any other text, null included, gives
            // desconocida, so a new AccionesUI value needs its own branch here to be recognised.
            if (accion == AccionesUI.alta.ToString())
                return AccionesUI.alta;
            else if (accion == AccionesUI.alumnoAsignarUsuario.ToString())
                return AccionesUI.alumnoAsignarUsuario;
            else if (accion == AccionesUI.alumno_curso_detalle_curso_iniciar.ToString())
                return AccionesUI.alumno_curso_detalle_curso_iniciar;
            else if (accion == AccionesUI.alumno_curso_detalle_leccion_read.ToString())
                return AccionesUI.alumno_curso_detalle_leccion_read;
            else if (accion == AccionesUI.alumno_curso_detalle_leccion_atras.ToString())
                return AccionesUI.alumno_curso_detalle_leccion_atras;
            else if (accion == AccionesUI.alumno_curso_detalle_leccion_completar.ToString())
                return AccionesUI.alumno_curso_detalle_leccion_completar;
            else if (accion == AccionesUI.alumno_curso_detalle_leccion_iniciar.ToString())
                return AccionesUI.alumno_curso_detalle_leccion_iniciar;
            else if (accion == AccionesUI.asignarCursoAProfesor.ToString())
                return AccionesUI.asignarCursoAProfesor;
            else if (accion == AccionesUI.asignarProfesorEnCurso.ToString())
                return AccionesUI.asignarProfesorEnCurso;
            else if (accion == AccionesUI.baja.ToString())
                return AccionesUI.baja;
            else if (accion == AccionesUI.buscar.ToString())
                return AccionesUI.buscar;
            else if (accion == AccionesUI.buscar_init.ToString())
                return AccionesUI.buscar_init;
            else if (accion == AccionesUI.create.ToString())
                return AccionesUI.create;
            else if (accion == AccionesUI.delete.ToString())
                return AccionesUI.delete;
            else if (accion == AccionesUI.deleteBulk.ToString())
                return AccionesUI.deleteBulk;
            else if (accion == AccionesUI.EliminarPrograma.ToString())
                return AccionesUI.EliminarPrograma;
            else if (accion == AccionesUI.emailDePrueba_init.ToString())
                return AccionesUI.emailDePrueba_init;
            else if (accion == AccionesUI.emailDePrueba_ejecutar.ToString())
                return AccionesUI.emailDePrueba_ejecutar;
            else if (accion == AccionesUI.entidad_CasoDeUso1_Init.ToString())
                return AccionesUI.entidad_CasoDeUso1_Init;
            else if (accion == AccionesUI.entidad_CasoDeUso1_Ejecutar.ToString())
                return AccionesUI.entidad_CasoDeUso1_Ejecutar;
            else if (accion == AccionesUI.entidad_CasoDeUso2_Init.ToString())
                return AccionesUI.entidad_CasoDeUso2_Init;
            else if (accion == AccionesUI.entidad_CasoDeUso2_Ejecutar.ToString())
                return AccionesUI.entidad_CasoDeUso2_Ejecutar;
            else if (accion == AccionesUI.entidad_Grid_CasoDeUso1_Init.ToString())
                return AccionesUI.entidad_Grid_CasoDeUso1_Init;
            else if (accion == AccionesUI.entidad_Grid_CasoDeUso1_Ejecutar.ToString())
                return AccionesUI.entidad_Grid_CasoDeUso1_Ejecutar;
            else if (accion == AccionesUI.entidad_Grid_CasoDeUso2_Init.ToString())
                return AccionesUI.entidad_Grid_CasoDeUso2_Init;
            else if (accion == AccionesUI.entidad_Grid_CasoDeUso2_Ejecutar.ToString())
                return AccionesUI.entidad_Grid_CasoDeUso2_Ejecutar;
            else if (accion == AccionesUI.gridFilterActivo.ToString())
                return AccionesUI.gridFilterActivo;
            else if (accion == AccionesUI.gridFilterBaja.ToString())
                return AccionesUI.gridFilterBaja;
            else if (accion == AccionesUI.gridFilterTodos.ToString())
                return AccionesUI.gridFilterTodos;
            else if (accion == AccionesUI.init.ToString())
                return AccionesUI.init;
            else if (accion == AccionesUI.listado.ToString())
                return AccionesUI.listado;
            else if (accion == AccionesUI.login.ToString())
                return AccionesUI.login;
            else if (accion == AccionesUI.logoff.ToString())
                return AccionesUI.logoff;
            else if (accion == AccionesUI.Matricula_Grid_CasoDeUso1_Init.ToString())
                return AccionesUI.Matricula_Grid_CasoDeUso1_Init;
            else if (accion == AccionesUI.Matricula_Grid_CasoDeUso1_Ejecutar.ToString())
                return AccionesUI.Matricula_Grid_CasoDeUso1_Ejecutar;
            else if (accion == AccionesUI.Matricula_Grid_CasoDeUso2_Init.ToString())
                return AccionesUI.Matricula_Grid_CasoDeUso2_Init;
            else if (accion == AccionesUI.Matricula_Grid_CasoDeUso2_Ejecutar.ToString())
                return AccionesUI.Matricula_Grid_CasoDeUso2_Ejecutar;
            else if (accion == AccionesUI.matricularAlumnosEnCurso.ToString())
                return AccionesUI.matricularAlumnosEnCurso;
            else if (accion == AccionesUI.read.ToString())
                return AccionesUI.read;
            else if (accion == AccionesUI.recursosAsignarUsuario.ToString())
                return AccionesUI.recursosAsignarUsuario;
            else if (accion == AccionesUI.scrap.ToString())
                return AccionesUI.scrap;
            else if (accion == AccionesUI.setUsuario.ToString())
                return AccionesUI.setUsuario;
            else if (accion == AccionesUI.update.ToString())
                return AccionesUI.update;
            else if (accion == AccionesUI.usuarioBloquear.ToString())
                return AccionesUI.usuarioBloquear;
            else if (accion == AccionesUI.usuarioCambiarContraseña.ToString())
                return AccionesUI.usuarioCambiarContraseña;
            else if (accion == AccionesUI.usuarioDesbloquear.ToString())
                return AccionesUI.usuarioDesbloquear;
            else if (accion == AccionesUI.usuarioPermitirCrearUsuario.ToString())
                return AccionesUI.usuarioPermitirCrearUsuario;
            else if (accion == AccionesUI.usuarioRestablecerContraseña.ToString())
                return AccionesUI.usuarioRestablecerContraseña;
            else
                return AccionesUI.desconocida;
        }

        public string ConvertirAccionEnLiteral()
        {
            // Only six actions have a text; every other value, including desconocida, gives
            // "Acción desconocida".
            if (_accion == AccionesUI.create)
                return "Nuevo Registro";
            else if (_accion == AccionesUI.update)
                return "Actualizar Registro";
            else if (_accion == AccionesUI.delete)
                return "Eliminar Registro";
            else if (_accion == AccionesUI.deleteBulk)
                return "Eliminar en Masa";
            else if (_accion == AccionesUI.alta)
                return "Alta del Registro";
            else if (_accion == AccionesUI.baja)
                return "Baja del Registro";
            else
                return "Acción desconocida";
        }

        public void GenerarMensajeValidacion(ValidationResult validation)
        {
            string mensajes = string.Empty;
            int i = 0;
            // All validation errors become one error message: "A" and "B" give "A. B.". With no
            // errors no message is added, yet _resultadoAccion is still set to false.
            foreach (string v in validation.ErrorMesagge)
            {
                i++;
                mensajes = mensajes + v;
                if (validation.ErrorMesagge.Count == i)
                    AddMensajeError(mensajes + ".");
                else
                    mensajes = mensajes + ". ";
            }
            _resultadoAccion = false;
        }
    }
}
