/*
 * Holds the shared enumerations and string constants that the rest of Utils refers to, such as
 * AlertasTipo for Alertas and AccionesUI plus ResultadoTipo for GeneradorMensajesOperaciones. All
 * of it is data with no behaviour: each enum numbers its members from 0 in declaration order, and
 * the constants are literals embedded in callers at compile time. Alertas reaches them through
 * 'using static', which makes the nested enums usable without the class prefix.
 */
namespace Utils
{
    /// <summary>
    /// Serves only as a container for nested types and constants; it has no instance members, so
    /// nothing here needs an instance of it.
    /// </summary>
    public class ConstantesYEnumeraciones
    {
        /// <summary>
        /// Named actions; GeneradorMensajesOperaciones branches on create, read, update, delete,
        /// alta and baja. Members are only roughly alphabetical, and their numbers follow position,
        /// so inserting a member shifts the value of every later one, while adding at the end keeps
        /// existing numbers. The default value of this type is actualizarContador, the member
        /// numbered 0.
        /// </summary>
        public enum AccionesUI
        {
            actualizarContador,
            alta,
            alumnoAsignarUsuario,
            alumno_curso_detalle_curso_iniciar,
            alumno_curso_detalle_leccion_atras,
            alumno_curso_detalle_leccion_completar,
            alumno_curso_detalle_leccion_iniciar,
            alumno_curso_detalle_leccion_read,
            alumno_curso_detalle_leccion_siguiente,
            Alumno_CasoDeUso1_Init,
            Alumno_CasoDeUso1_Ejecutar,
            Alumno_CasoDeUso2_Init,
            Alumno_CasoDeUso2_Ejecutar,
            Alumno_Grid_CasoDeUso1_Init,
            Alumno_Grid_CasoDeUso1_Ejecutar,
            Alumno_Grid_CasoDeUso2_Init,
            Alumno_Grid_CasoDeUso2_Ejecutar,
            aplicarFiltro,
            asignarCursoAProfesor,
            asignarProfesorEnCurso,
            baja,
            buscar,
            buscar_init,
            create,
            cambiarPassword,
            CentroDeEstudio_CasoDeUso1_Init,
            CentroDeEstudio_CasoDeUso1_Ejecutar,
            CentroDeEstudio_CasoDeUso2_Init,
            CentroDeEstudio_CasoDeUso2_Ejecutar,
            CentroDeEstudio_Grid_CasoDeUso1_Init,
            CentroDeEstudio_Grid_CasoDeUso1_Ejecutar,
            CentroDeEstudio_Grid_CasoDeUso2_Init,
            CentroDeEstudio_Grid_CasoDeUso2_Ejecutar,
            CentroDeEstudioProfesor_CasoDeUso1_Init,
            CentroDeEstudioProfesor_CasoDeUso1_Ejecutar,
            CentroDeEstudioProfesor_CasoDeUso2_Init,
            CentroDeEstudioProfesor_CasoDeUso2_Ejecutar,
            CentroDeEstudioProfesor_Grid_CasoDeUso1_Init,
            CentroDeEstudioProfesor_Grid_CasoDeUso1_Ejecutar,
            CentroDeEstudioProfesor_Grid_CasoDeUso2_Init,
            CentroDeEstudioProfesor_Grid_CasoDeUso2_Ejecutar,
            ConfiguracionEmail_CasoDeUso1_Init,
            ConfiguracionEmail_CasoDeUso1_Ejecutar,
            ConfiguracionEmail_CasoDeUso2_Init,
            ConfiguracionEmail_CasoDeUso2_Ejecutar,
            ConfiguracionEmail_Grid_CasoDeUso1_Init,
            ConfiguracionEmail_Grid_CasoDeUso1_Ejecutar,
            ConfiguracionEmail_Grid_CasoDeUso2_Init,
            ConfiguracionEmail_Grid_CasoDeUso2_Ejecutar,
            Curso_CasoDeUso1_Init,
            Curso_CasoDeUso1_Ejecutar,
            Curso_CasoDeUso2_Init,
            Curso_CasoDeUso2_Ejecutar,
            Curso_Grid_CasoDeUso1_Init,
            Curso_Grid_CasoDeUso1_Ejecutar,
            Curso_Grid_CasoDeUso2_Init,
            Curso_Grid_CasoDeUso2_Ejecutar,
            CursoSeguimiento_CasoDeUso1_Init,
            CursoSeguimiento_CasoDeUso1_Ejecutar,
            CursoSeguimiento_CasoDeUso2_Init,
            CursoSeguimiento_CasoDeUso2_Ejecutar,
            CursoSeguimiento_Grid_CasoDeUso1_Init,
            CursoSeguimiento_Grid_CasoDeUso1_Ejecutar,
            CursoSeguimiento_Grid_CasoDeUso2_Init,
            CursoSeguimiento_Grid_CasoDeUso2_Ejecutar,
            delete,
            deleteBulk,
            /// <summary>
            /// desconocida is an ordinary member in the middle of the list, not the default; an
            /// unset AccionesUI variable holds actualizarContador instead.
            /// </summary>
            desconocida,
            detalle,
            EliminarPrograma,
            emailDePrueba_init,
            emailDePrueba_ejecutar,
            Empresa_CasoDeUso1_Init,
            Empresa_CasoDeUso1_Ejecutar,
            Empresa_CasoDeUso2_Init,
            Empresa_CasoDeUso2_Ejecutar,
            Empresa_Grid_CasoDeUso1_Init,
            Empresa_Grid_CasoDeUso1_Ejecutar,
            Empresa_Grid_CasoDeUso2_Init,
            Empresa_Grid_CasoDeUso2_Ejecutar,
            entidad_CasoDeUso1_Init,
            entidad_CasoDeUso1_Ejecutar,
            entidad_CasoDeUso2_Init,
            entidad_CasoDeUso2_Ejecutar,
            entidad_Grid_CasoDeUso1_Init,
            entidad_Grid_CasoDeUso1_Ejecutar,
            entidad_Grid_CasoDeUso2_Init,
            entidad_Grid_CasoDeUso2_Ejecutar,
            EntidadLinea_CasoDeUso1_Init,
            EntidadLinea_CasoDeUso1_Ejecutar,
            EntidadLinea_CasoDeUso2_Init,
            EntidadLinea_CasoDeUso2_Ejecutar,
            EntidadLinea_Grid_CasoDeUso1_Init,
            EntidadLinea_Grid_CasoDeUso1_Ejecutar,
            EntidadLinea_Grid_CasoDeUso2_Init,
            EntidadLinea_Grid_CasoDeUso2_Ejecutar,
            galeryImages_Eliminar,
            galeryImages_EstablecerComoPrincipal,
            GetId,
            GetNumeroDeFactura,
            GetVentaTotal,
            gridRefresh,
            gridFilterActivo,
            gridFilterBaja,
            gridFilterTodos,
            gridShowSelectCheckBox,
            init,
            Leccion_CasoDeUso1_Init,
            Leccion_CasoDeUso1_Ejecutar,
            Leccion_CasoDeUso2_Init,
            Leccion_CasoDeUso2_Ejecutar,
            Leccion_Grid_CasoDeUso1_Init,
            Leccion_Grid_CasoDeUso1_Ejecutar,
            Leccion_Grid_CasoDeUso2_Init,
            Leccion_Grid_CasoDeUso2_Ejecutar,
            Licencia_CasoDeUso1_Init,
            Licencia_CasoDeUso1_Ejecutar,
            Licencia_CasoDeUso2_Init,
            Licencia_CasoDeUso2_Ejecutar,
            Licencia_Grid_CasoDeUso1_Init,
            Licencia_Grid_CasoDeUso1_Ejecutar,
            Licencia_Grid_CasoDeUso2_Init,
            Licencia_Grid_CasoDeUso2_Ejecutar,
            listado,
            login,
            loginForgotPassword,
            logoff,
            matricularAlumnosEnCurso,
            Matricula_CasoDeUso1_Init,
            Matricula_CasoDeUso1_Ejecutar,
            Matricula_CasoDeUso2_Init,
            Matricula_CasoDeUso2_Ejecutar,
            Matricula_Grid_CasoDeUso1_Init,
            Matricula_Grid_CasoDeUso1_Ejecutar,
            Matricula_Grid_CasoDeUso2_Init,
            Matricula_Grid_CasoDeUso2_Ejecutar,
            Persona_CasoDeUso1_Init,
            Persona_CasoDeUso1_Ejecutar,
            Persona_CasoDeUso2_Init,
            Persona_CasoDeUso2_Ejecutar,
            Persona_Grid_CasoDeUso1_Init,
            Persona_Grid_CasoDeUso1_Ejecutar,
            Persona_Grid_CasoDeUso2_Init,
            Persona_Grid_CasoDeUso2_Ejecutar,
            Profesor_CasoDeUso1_Init,
            Profesor_CasoDeUso1_Ejecutar,
            Profesor_CasoDeUso2_Init,
            Profesor_CasoDeUso2_Ejecutar,
            Profesor_Grid_CasoDeUso1_Init,
            Profesor_Grid_CasoDeUso1_Ejecutar,
            Profesor_Grid_CasoDeUso2_Init,
            Profesor_Grid_CasoDeUso2_Ejecutar,
            ProductoChanged,
            publicUser_Login,
            publicUser_Register,
            read,
            refresh,
            ResourceCrearEmpleadoSistema,
            scrap,
            recursosAsignarUsuario,
            Unidad_CasoDeUso1_Init,
            Unidad_CasoDeUso1_Ejecutar,
            Unidad_CasoDeUso2_Init,
            Unidad_CasoDeUso2_Ejecutar,
            Unidad_Grid_CasoDeUso1_Init,
            Unidad_Grid_CasoDeUso1_Ejecutar,
            Unidad_Grid_CasoDeUso2_Init,
            Unidad_Grid_CasoDeUso2_Ejecutar,
            /// <summary>
            /// Identifiers with ñ or accented letters, such as usuariosAñadirRoles, are valid C#,
            /// and ToString() and Enum.Parse use them exactly as written, so any text matched
            /// against these names must carry the same characters.
            /// </summary>
            usuariosAñadirRoles,
            usuariosQuitarRoles,
            setUsuario,
            setPassword,
            update,
            usuarioBloquear,
            usuarioCambiarContraseña,
            usuarioCrearUsuarioDelSistema,
            usuarioDesbloquear,
            usuarioPermitirCrearUsuario,
            usuarioRestablecerContraseña
        }
        /// <summary>
        /// Seven states numbered 0 to 6 in the listed order; Pendiente, at 0, is what an unassigned
        /// AgendaEstado holds. Underscores stay in the name returned by ToString().
        /// </summary>
        public enum AgendaEstado
        {
            Pendiente,
            Sala_de_espera,
            En_curso,
            Realizada,
            Aplazada,
            Cancelada_con_aviso,
            Cancelada_sin_aviso
        }
        /// <summary>
        /// Exito is member 0, so default(AlertasTipo) is Exito; Alertas maps exactly these three
        /// members and returns empty strings for any other value cast to this type.
        /// </summary>
        public enum AlertasTipo
        {
            Exito,
            Error,
            Excepcion
        }
        /// <summary>
        /// Member names mix casing styles, such as countLineas beside FechaAlta; ToString() returns
        /// them unchanged and Enum.Parse is case-sensitive unless told otherwise, so keep spelling
        /// exact when renaming. Blank lines and the comment only group members and do not affect
        /// numbering.
        /// </summary>
        public enum CamposBaseDeDatos
        {
            Activo,
            Id,

            EmpresaId,
            countLineas,
            FechaAlta,
            FechaBaja,
            FechaAdd,
            FechaUpdate,
            FechaDelete,

            Leccion_Actual_Nombre,
            Leccion_Anterior_Id,
            Leccion_Anterior_Nombre,
            Leccion_EslaUltima,
            Leccion_Siguiente_Id,
            Leccion_Siguiente_Nombre,
            MensajeFromId,

            Recurso_Id,

            Rol_old,
            Rol_name,

            // Unidad Lección siguiente
            Unidad_Actual_Nombre,
            Unidad_Anterior_Id,
            Unidad_Anterior_Nombre,
            Unidad_Siguiente_Id,
            Unidad_Siguiente_Nombre,

            UserId,
            UserName,

            VentaEstado,
            VentaId,
            ventaLineasCodigoOperaciones,
            ventaLineasTipoConcepto,
            usuarioBloqueado
        }

        /// <summary>
        /// Three members numbered 0 to 2; Administrador_Web is the default value.
        /// </summary>
        public enum Configuracion_PaquetesTipo
        {
            Administrador_Web,
            Web_mas_Gestion_Empresa,
            Web_mas_Gestion_EmpresaPro
        }

        /// <summary>
        /// A single member, so its only numeric value is 0 and its ToString() gives
        /// ClaveEncriptado.
        /// </summary>
        public enum ConfigurationAppSettingKeys
        {
            ClaveEncriptado
        }

        /// <summary>
        /// Contains galeryImages_Eliminar and galeryImages_EstablecerComoPrincipal, which also
        /// exist in AccionesUI at other positions; the two enums are separate types, so only their
        /// ToString() text matches and a value of one cannot be compared directly with the other.
        /// </summary>
        public enum ControlInterfaz
        {
            aplicarFiltrosEspeciales,
            areaDeTrabajo,
            esComponentePrincipal,
            estadoInicial,
            filterExpresion,
            filterExpresionOrigen,
            filterExpresionOrigenId,
            filtrarPor,
            filtrarPorFKID,
            filtrarPorFormulario,
            filtroColumnasAAgrupar,
            filtroColumnasAOcultar,
            filtroCokieName,
            filtroFilterExpresion,
            galeryImages_Guardar,
            galeryImages_Eliminar,
            galeryImages_EstablecerComoPrincipal,
            galeryImages_ImagenSeleccionada,
            galeryImages_Tabla,
            galeryImages_idTabla,
            gridCommandColumnOcultar,
            gridCookieName,
            omitirCamposDeBusqueda,
            redireccion,
            rutaGestorDocumental,
            validationGroup
        }

        public enum CookieValues
        {
            cookiePermisos,
            cookieRoles,
            cookieDatosAdicionales
        }

        /// <summary>
        /// Kept as text rather than a DateTime; since day and month are both 01, parsing it gives 1
        /// January 1900 whether day or month is read first.
        /// </summary>
        public const string FechaNula = "01/01/1900";
        /// <summary>
        /// The trailing comma after inicializar is legal in C# and adds no member;
        /// deObjetoAControles is 0 and the default.
        /// </summary>
        public enum DireccionDeMapeo
        {
            deObjetoAControles,
            deControlesAObjeto,
            dePropiedadesAModelo,
            deModeloAPropiedades,
            inicializar,
        }
        /// <summary>
        /// detalle is member 0 and therefore the value an unset Estados holds, not load.
        /// </summary>
        public enum Estados
        {
            detalle,
            nuevo,
            listado,
            load
        }
        /// <summary>
        /// Only one member, numbered 0, so any FlagsAplicacion variable left at its default already
        /// equals SeHanModificadoLosPermisosORoles.
        /// </summary>
        public enum FlagsAplicacion
        {
            SeHanModificadoLosPermisosORoles,
        }

        public enum Formularios
        {
            Inicio,
            PoliticaDePrivacidad,
            Viaje,
            ViajePersonalizado
        }
        public enum Informes
        {
            informeVentas
        }

        public enum JsProperties
        {
            cpAccion,
            cpCamposBDAgendaClienteId,
            cpCount,
            cpFilterExpresion,
            cpMensajeResultadoAccion,
            cpResultadoAccion,
            cpTipoResultadoAccion
        }
        public enum Notificaciones_Filtro
        {
            futuras,
            pendientes,
            todas,
        }

        /// <summary>
        /// Four single-letter members numbered 0 to 3 in the order C, R, U, D; C is the default
        /// value.
        /// </summary>
        public enum PermisosCRUD
        {
            C,
            R,
            U,
            D
        }

        public enum Propiedades_UserControls
        {
            EstaContenidoEnModal,
            OmitirCamposDeBusqueda,

        }
        public enum RequestQueryString
        {
            blank
        }

        /// <summary>
        /// Ok is member 0, so an unassigned ResultadoTipo reads as Ok rather than as a failure;
        /// GeneradorMensajesOperaciones branches on these members to pick its text.
        /// </summary>
        public enum ResultadoTipo
        {
            Ok,
            Error,
            Excepcion,
            ExisteTupla,
            FormatoCampos,
            NoExiste
        }
        /// <summary>
        /// Administrador is member 0, so default(Roles) is Administrador and a Roles value left
        /// unset holds that member. Nine members in alphabetical order, numbered 0 to 8.
        /// </summary>
        public enum Roles
        {
            Administrador,
            Alumno,
            Developer,
            Empleado,
            Empresa,
            Profesor,
            PublicUser,
            Recepcion,
            TutorLegal
        }

        /// <summary>
        /// tipoInforme is numbered 6; the comment and blank lines before it do not affect
        /// numbering.
        /// </summary>
        public enum RutasVariables
        {
            accion,
            FriendlyUrlSegments,
            entidad,
            id,
            slug,
            viaje,

            // Informe de ventas
            tipoInforme

        }
        /// <summary>
        /// Contains esRolRecepción with an accented ó; its ToString() keeps that character, so a
        /// string built from it differs from the unaccented spelling.
        /// </summary>
        public enum SesionVariables
        {
            alumnoId,
            codProvincia,
            esAdministrador,
            esRolEmpresa,
            esRolRecepción,
            esRolEmpleado,
            esRolPublicUser,
            galeryImages_lastFileUpload,
            gestorDocumentalEntidad,
            gestorDocumentalIdEntidad,
            gestorDocumentalIdFk1,
            mensajePendiente,
            mensajePendienteEnlaceUrl,
            mensajePendienteEnlaceTexto,
            mensajePendienteOperacionPrincipal,
            mensajePendienteResultado,
            mensajePendienteTieneListas,
            mensajePendienteTipoResultado,
            permisos,
            permisosDelUsuario,
            publicUser_UsuarioLogueado,
            publicUser_UserIdLogueado,
            roles,
            rolesDelUsuario,
            usuarioLogueado,
            userIdLogueado
        }

        public enum Tablas
        {
            Entidad,
            EntidadLinea,
            Rol,
            Usuario
        }

        /// <summary>
        /// Libre is 0 and the default; Producto is 1 and Viaje is 2.
        /// </summary>
        public enum VentaLineas_TipoDeConcepto
        {
            Libre,
            Producto,
            Viaje
        }

        /// <summary>
        /// User-visible Spanish text with an accented ó; like the other constants it is embedded in
        /// callers at compile time, so assemblies that use it must be rebuilt to see a change.
        /// </summary>
        public const string SeleccionarActuacion = "Seleccionar actuación";
        /// <summary>
        /// Relative path with backslashes, in file-system form; the WEB constant below holds the
        /// same folder as a slash-rooted URL path, so the two must be changed together.
        /// </summary>
        public const string _rutaGestorDocumental = @"Content\GestorDocumental";
        public const string _rutaGestorDocumentalWEB = @"/Content/GestorDocumental";
        /// <summary>
        /// The same folder as the first path plus a cms subfolder, again in backslash file-system
        /// form; the next constant is its URL counterpart.
        /// </summary>
        public const string _rutaGestorDocumentalCMS = @"Content\GestorDocumental\cms";
        public const string _rutaGestorDocumentalCMSWEB = @"/Content/GestorDocumental/cms";
        /// <summary>
        /// A single file path written with forward slashes and no leading slash, unlike the other
        /// WEB constants, which start with '/'.
        /// </summary>
        public const string _rutaGestorDocumentalWEB_ProductoGenerico = @"Content/img/generico.jpg";
    }
}
