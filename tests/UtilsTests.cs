/*
 * Unit tests for the shared helpers: alert styling, age calculation, password generation,
 * operation result messages, pending messages kept in an ASP.NET session, permission strings,
 * message translation, CSV export and a few small utilities. Each test builds its own inputs, and
 * the session tests take a fresh in-process session from Sesion.Nueva, so no test depends on
 * another. Where an input is not listed, such as an out-of-range enum value or an unknown action,
 * the tests pin the fallback to an empty string or a default value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.SessionState;
using Utils.TiposEspecificos;
using Xunit;
using static Utils.ConstantesYEnumeraciones;

namespace Utils.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void Alertas_DanClaseEIcono_YVacioSiNoEstaListado()
        {
            // With true the danger class gains the dark modifier. An enum value outside the
            // defined members, built by casting, yields an empty string from both lookups.
            Assert.Equal("alert alert-danger alert-dark", Alertas.GetClassAlerta(AlertasTipo.Excepcion, true));
            Assert.Equal("alert alert-success", Alertas.GetClassAlerta(AlertasTipo.Exito, false));
            Assert.Equal("ion-bug", Alertas.GetIconoAlerta(AlertasTipo.Excepcion));
            Assert.Equal("", Alertas.GetClassAlerta((AlertasTipo)99, true));
            Assert.Equal("", Alertas.GetIconoAlerta((AlertasTipo)99));
        }

        [Fact]
        public void CalcularEdad_RestaUnAñoMientrasElCumpleañosEstaPorLlegar()
        {
            // Dates are relative to now, so the test does not go stale. Thirty years and one day
            // back gives 30, while thirty years back less one day gives 29, because that birthday
            // has not yet come this year.
            DateTime hoy = DateTime.Now;
            Assert.Equal(30, Formulas.CalcularEdad(hoy.AddYears(-30).AddDays(-1)));
            Assert.Equal(29, Formulas.CalcularEdad(hoy.AddYears(-30).AddDays(1)));
        }

        [Fact]
        public void GenerarContraseña_TieneElTamañoYCadaGrupoElegido()
        {
            // With all four groups switched on, each must appear at least once in the 12
            // characters. The special group is checked against the four symbols in the last
            // assertion.
            string contraseña = new GeneradorDeContraseña(true, true, true, true, 12).GenerarContraseña();
            Assert.Equal(12, contraseña.Length);
            Assert.Contains(contraseña, char.IsLower);
            Assert.Contains(contraseña, char.IsUpper);
            Assert.Contains(contraseña, char.IsDigit);
            Assert.Contains(contraseña, c => "%#@*".Contains(c));
        }

        [Fact]
        public void GenerarContraseña_SinGruposUsaMinusculas_YNoRepiteTresSeguidos()
        {
            // With every group switched off, the generator falls back to lowercase letters only.
            Assert.Matches("^[a-z]{10}$", new GeneradorDeContraseña(false, false, false, false, 10).GenerarContraseña());
            // A long digits-only password makes runs likely, so the pattern checks that no
            // character appears three times in a row.
            string numeros = new GeneradorDeContraseña(false, false, true, false, 200).GenerarContraseña();
            Assert.DoesNotMatch(@"(.)\1\1", numeros);
            // Both a length of 3 with all four groups and a length of 0 with none are expected to
            // throw ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => new GeneradorDeContraseña(true, true, true, true, 3).GenerarContraseña());
            Assert.Throws<ArgumentOutOfRangeException>(() => new GeneradorDeContraseña(false, false, false, false, 0).GenerarContraseña());
        }

        [Fact]
        public void GetMensajeResultado_DaElTextoDeLaOperacion_YVacioSiNoEstaListada()
        {
            IdentificacionDeTablaTipo curso = new IdentificacionDeTablaTipo { _nombreSemanticoSingular = "curso", _articuloSingular = IdentificacionDeTablaTipo.articulo.El };
            GeneradorMensajesOperaciones generador = new GeneradorMensajesOperaciones(curso);
            // The article is inserted as given, so it keeps its capital inside the not-exists
            // sentence. A read action with Ok is not listed and returns an empty string.
            Assert.Equal("El curso ha sido creado correctamente", generador.GetMensajeResultado(AccionesUI.create, ResultadoTipo.Ok));
            Assert.Equal("No existe El curso indicado", generador.GetMensajeResultado(AccionesUI.read, ResultadoTipo.NoExiste));
            Assert.Equal("", generador.GetMensajeResultado(AccionesUI.read, ResultadoTipo.Ok));
        }

        [Fact]
        public void ResultadoOperacion_ConcatenaSinRepetir_YLaValidacionFallidaDaFalse()
        {
            // Three adds of the same text leave two copies in the concatenation. Each message ends
            // with a dot and a space, the last one included.
            ResultadoOperacion resultado = new ResultadoOperacion { _resultadoAccion = true };
            resultado.AddMensajeSuccess("Guardado");
            resultado.AddMensajeSuccess("Guardado");
            resultado.AddMensajeWarning("Guardado");
            resultado.AddMensajes(new List<Message> { new Message(tipoMensaje.Neutro, "Fin") });
            Assert.Equal("Guardado. Guardado. Fin. ", resultado.GetMensajesConcatenados());
            // A result whose _resultadoAccion is true does not count as an error line.
            Assert.False(ResultadoOperacion.ExisteLineaConError(new List<ResultadoOperacion> { resultado }));

            ValidationResult validacion = new ValidationResult();
            validacion.ErrorMesagge.Add("El nombre es obligatorio");
            // A validation that holds an error sets the result to failed and appends an Error
            // message. A list containing that result then reports an error line, even next to a
            // successful one.
            resultado.GenerarMensajeValidacion(validacion);
            Assert.False(resultado._resultadoAccion);
            Assert.Equal(tipoMensaje.Error, resultado._lMensajes.Last()._tipoMensaje);
            Assert.True(ResultadoOperacion.ExisteLineaConError(new List<ResultadoOperacion> { new ResultadoOperacion { _resultadoAccion = true }, resultado }));

            // The four-argument constructor stores the message and leaves the sub-result list
            // empty, not null.
            ResultadoOperacion creado = new ResultadoOperacion(AccionesUI.create, true, "Curso creado", false);
            Assert.Equal("Curso creado. ", creado.GetMensajesConcatenados());
            Assert.Empty(creado._lResultados);
        }

        [Fact]
        public void ConvertirAccion_TextoAAccion_YLiteralDeLaAccion()
        {
            // Unknown text maps to desconocida, and a default ResultadoOperacion gives the
            // unknown-action literal.
            Assert.Equal(AccionesUI.update, ResultadoOperacion.ConvertirAccion("update"));
            Assert.Equal(AccionesUI.desconocida, ResultadoOperacion.ConvertirAccion("volar"));
            Assert.Equal("Nuevo Registro", new ResultadoOperacion { _accion = AccionesUI.create }.ConvertirAccionEnLiteral());
            Assert.Equal("Acción desconocida", new ResultadoOperacion().ConvertirAccionEnLiteral());
        }

        [Fact]
        public void MensajesPendientes_GuardaLeeEnlazaYResetea()
        {
            // Before anything is set, no message is pending. After ResetMensaje every getter
            // returns its empty or false value, the link check included.
            HttpSessionState sesion = Sesion.Nueva();
            Assert.False(MensajesPendientes.ExisteMensajePendiente(sesion));
            // Each value passed here is read back by its own getter below.
            MensajesPendientes.SetMensaje(sesion, "Curso creado", true, "/cursos", "Ver cursos", true);
            Assert.True(MensajesPendientes.ExisteMensajePendiente(sesion));
            Assert.Equal("Curso creado", MensajesPendientes.GetMensajePendiente(sesion));
            Assert.True(MensajesPendientes.GetMensajePendienteResultado(sesion));
            Assert.True(MensajesPendientes.GetMensajePendienteTieneListas(sesion));
            Assert.True(MensajesPendientes.TieneEnlaceElMensaje(sesion));
            Assert.Equal("/cursos", MensajesPendientes.GetMensajePendienteEnlaceUrl(sesion));
            Assert.Equal("Ver cursos", MensajesPendientes.GetMensajePendienteEnlaceTexto(sesion));

            MensajesPendientes.ResetMensaje(sesion);
            Assert.False(MensajesPendientes.ExisteMensajePendiente(sesion));
            Assert.False(MensajesPendientes.TieneEnlaceElMensaje(sesion));
            Assert.False(MensajesPendientes.GetMensajePendienteResultado(sesion));
            Assert.Equal("", MensajesPendientes.GetMensajePendienteMensaje(sesion));
        }

        [Fact]
        public void MensajesPendientes_AñadeElResultadoYSusSubresultados()
        {
            HttpSessionState sesion = Sesion.Nueva();
            // The earlier text is kept, and the result's messages are appended directly after it.
            // Each result and sub-result adds its concatenated messages followed by a semicolon.
            // It also adds its result type followed by a semicolon to the types list, which gives
            // Ok for the main result and Error for the line.
            MensajesPendientes.SetMensaje(sesion, "Previo", false, false);
            ResultadoOperacion resultado = new ResultadoOperacion { _accionLiteral = "Nuevo Registro" };
            resultado.AddMensajeSuccess("Curso creado");
            ResultadoOperacion linea = new ResultadoOperacion { _tipoResultado = tipoResultado.Error };
            linea.AddMensajeError("Lección sin nombre");
            resultado._lResultados.Add(linea);

            MensajesPendientes.SetMensaje(sesion, resultado);
            Assert.Equal("PrevioCurso creado. ;Lección sin nombre. ;", MensajesPendientes.GetMensajePendienteMensaje(sesion));
            Assert.Equal("Ok;Error;", MensajesPendientes.GetMensajePendienteTiposDeResultado(sesion));
            // The operation literal comes from the main result only.
            Assert.Equal("Nuevo Registro", MensajesPendientes.GetMensajePendienteOperacionPrincipal(sesion));
        }

        [Fact]
        public void GetPermisosFromCadena_LeeLasLetrasDeLaTabla_YNuloNoDaNinguna()
        {
            // The string holds table:letters pairs separated by semicolons. Only the exact table
            // name counts, so the CursoSeguimiento letters are ignored and Curso gets only read
            // and update.
            PermisoType permiso = PermisosYAccesos.GetPermisosFromCadena("Curso", "Alumno:CRUD;CursoSeguimiento:CD;Curso:RU");
            Assert.False(permiso.create);
            Assert.True(permiso.read);
            Assert.True(permiso.update);
            Assert.False(permiso.delete);

            // A null permission string grants nothing.
            PermisoType ninguno = PermisosYAccesos.GetPermisosFromCadena("Curso", null);
            Assert.False(ninguno.create || ninguno.read || ninguno.update || ninguno.delete);
        }

        [Fact]
        public void Traducir_TraduceElTextoConocido_YDevuelveElResto()
        {
            TraductorDeMensajes traductor = new TraductorDeMensajes();
            // A known English message maps to a fixed Spanish sentence, while unknown text comes
            // back unchanged.
            Assert.Equal("No se puede crear el usuario porque el nombre de usuario ya está registrado en el sistema.",
                traductor.Traducir("Name juan is already taken.. ."));
            Assert.Equal("Otro error", traductor.Traducir("Otro error"));
        }

        [Fact]
        public void ConvertToCSV_YEscribirFichero_AñadenAlFichero()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("Id");
            tabla.Columns.Add("Nombre");
            // A table with columns but no rows gives an empty string, with no header line.
            Assert.Equal("", Utilidades.ConvertToCSV(tabla));
            tabla.Rows.Add("1", "Ana");
            tabla.Rows.Add("2", "Luis \"Lucho\"");
            // Every field is quoted, inner quotes are doubled, and every line ends in CRLF, the
            // last one included.
            string csv = Utilidades.ConvertToCSV(tabla);
            Assert.Equal("\"Id\",\"Nombre\"\r\n\"1\",\"Ana\"\r\n\"2\",\"Luis \"\"Lucho\"\"\"\r\n", csv);

            string fichero = Path.GetTempFileName();
            // Each call appends a line to the same file instead of replacing it, so two calls
            // leave two lines.
            Utilidades.EscribirFichero(fichero, "a");
            Utilidades.EscribirFichero(fichero, "b");
            Assert.Equal(new[] { "a", "b" }, File.ReadAllLines(fichero));
            File.Delete(fichero);
        }

        [Fact]
        public void Ayudantes_UrlColorYOrden()
        {
            // Prefixing a backslash to the CMS path and formatting it gives a slash-separated URL
            // starting at the root.
            Assert.Equal("/Content/GestorDocumental/cms", Utilidades.FormatearUrl(_rutaGestorDocumentalCMS.Insert(0, "\\")));
            // The random colour comes back with alpha 255.
            Assert.Equal(255, Utilidades.GenerarColorAleatorio().A);
            Assert.Equal(new[] { "a", "b", "c" }, new OperacionesMatematicasYLogicas().OrdenarElementosArray(new[] { "c", "a", "b" }));
        }
    }
}
