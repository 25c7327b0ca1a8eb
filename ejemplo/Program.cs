using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Utils;
using static Utils.ConstantesYEnumeraciones;

namespace Ejemplo
{
    /// <summary>
    /// Lo que haría una página que da de alta un curso: su carpeta de documentos, el mensaje
    /// pendiente en sesión y una contraseña.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Uso: MONO_IOMAP=all mono Ejemplo.exe <carpeta>");
                return 1;
            }

            IdentificacionDeTablaTipo curso = new IdentificacionDeTablaTipo { _nombreRealSingular = "Curso", _nombreRealPlural = "Cursos", _nombreSemanticoSingular = "curso", _articuloSingular = IdentificacionDeTablaTipo.articulo.El };

            // Carpeta del gestor documental del curso 1 y lo que hay en la carpeta de los cursos
            GestorDocumental gestor = new GestorDocumental(args[0]);
            Console.WriteLine("Carpeta: " + gestor.GetRutaGestorDocumentalXEntidad(curso, 1, true));
            foreach (FileSystemInfo fichero in gestor.GetFilesXFolder("content\\GestorDocumental\\Curso"))
                Console.WriteLine("  " + fichero.Name);

            // Resultado del alta guardado en la sesión que entrega ASP.NET
            ResultadoOperacion resultado = new ResultadoOperacion { _accion = AccionesUI.create, _resultadoAccion = true };
            resultado._accionLiteral = resultado.ConvertirAccionEnLiteral();
            resultado.AddMensajeSuccess(new GeneradorMensajesOperaciones(curso).GetMensajeResultado(AccionesUI.create, ResultadoTipo.Ok));

            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(
                "ejemplo", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            MensajesPendientes.SetMensaje(context.Session, resultado);
            Console.WriteLine("Mensaje pendiente: " + MensajesPendientes.GetMensajePendienteMensaje(context.Session));

            Console.WriteLine("Contraseña: " + new GeneradorDeContraseña(true, true, true, false, 10).GenerarContraseña());
            return 0;
        }
    }
}
