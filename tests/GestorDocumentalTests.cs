/*
 * Runs the document manager against a new folder under the system temp path. One test follows a
 * course folder through creation, copying, renaming, listing, lookup, deletion and moving, then
 * checks that paths climbing above the root are refused. The other checks which session keys the
 * document tab setup writes. The steps of the first test must stay in order, because each
 * assertion sees the files left by the earlier steps.
 */
using System;
using System.IO;
using System.Web.SessionState;
using Xunit;
using static Utils.ConstantesYEnumeraciones;

namespace Utils.Tests
{
    public class GestorDocumentalTests
    {
        /// <summary>
        /// Only the real singular and plural names are set. The expected folder path and session
        /// value below both use the singular, Curso.
        /// </summary>
        private readonly IdentificacionDeTablaTipo _curso = new IdentificacionDeTablaTipo { _nombreRealSingular = "Curso", _nombreRealPlural = "Cursos" };

        [Fact]
        public void GestorDocumental_CicloDeVidaDeLaCarpeta_YRechazaRutasFueraDeLaRaiz()
        {
            // A GUID-named folder keeps each run apart from other runs and from leftovers. The
            // finally block deletes it with all its contents even when an assertion fails.
            string raiz = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(raiz);
            try
            {
                GestorDocumental gestor = new GestorDocumental(raiz);
                string relativa = "content\\GestorDocumental\\Curso\\5";
                // The true argument is expected to create the folder, since the next assertion
                // finds it by its relative path. The returned path is the root joined with a
                // literal backslash, so the expected value is built the same way.
                string carpeta = gestor.GetRutaGestorDocumentalXEntidad(_curso, 5, true);
                Assert.Equal(raiz + "\\" + relativa, carpeta);
                Assert.True(gestor.ExisteCarpeta(relativa, false));

                File.WriteAllText(Path.Combine(raiz, "subida.pdf"), "factura");
                File.WriteAllText(Path.Combine(raiz, "portada_main.v2.png"), "portada");
                // Copying under a temporary name and then renaming checks both operations. The
                // invoice lookup must then find the renamed name.
                Assert.True(gestor.CopiarFichero(Path.Combine(raiz, "subida.pdf"), carpeta, "borrador.pdf"));
                Assert.True(gestor.CopiarFichero(Path.Combine(raiz, "portada_main.v2.png"), carpeta, "portada_main.v2.png"));
                Assert.Equal("Fichero renombrado", gestor.RenombrarFichero(carpeta + "\\borrador.pdf", carpeta + "\\FacturaNo7.pdf"));

                // Two files are expected, the renamed invoice and the cover image.
                Assert.Equal(2, gestor.GetFilesXFolder(relativa).Length);
                Assert.Equal("FacturaNo7.pdf", gestor.GetFactura(relativa));
                // The "_main" marker picks the cover image as the main file, even though its name
                // holds a second dot.
                Assert.Equal("portada_main.v2.png", gestor.GetNombreFicheroPrincipal(relativa, false, "_main"));
                // The existence check takes the relative path with a leading backslash, unlike the
                // other calls.
                Assert.True(gestor.ExisteFicheros("\\" + relativa, "portada_main.v2.png", false));
                Assert.False(gestor.ExisteFicheros("\\" + relativa, "otra.png", false));

                Assert.True(gestor.EliminarFicheroV1(relativa + "\\FacturaNo7.pdf")._resultadoAccion);
                // Once the invoice is deleted, the lookup yields an empty string rather than null.
                Assert.Equal("", gestor.GetFactura(relativa));
                Assert.Equal("Ficheros eliminados", gestor.EliminarFicheros(relativa, false));
                // A second bulk delete on the now empty folder returns the missing-file error text
                // instead of throwing.
                Assert.Equal("Error, no existe el fichero indicado.", gestor.EliminarFicheros(relativa, false));

                // Moving to a sibling path with "0" appended leaves the old path missing and the
                // new one present.
                gestor.MoverCarpetaOrigenACarpetaDestino(carpeta, raiz + "\\" + relativa + "0");
                Assert.False(gestor.ExisteCarpeta(relativa, false));
                Assert.True(gestor.ExisteCarpeta(relativa + "0", false));

                // Listing a folder above the root throws, while deleting a file outside the root
                // returns a failed result instead.
                Assert.Throws<UnauthorizedAccessException>(() => gestor.GetFilesXFolder("..\\..\\"));
                Assert.False(gestor.EliminarFicheroV1("..\\fuera.txt")._resultadoAccion);
            }
            finally
            {
                Directory.Delete(raiz, true);
            }
        }

        [Fact]
        public void ConfigurarPestañaGestorDocumental_GuardaEntidadIdYFkOpcional()
        {
            // The same session is used for both calls. A null foreign key leaves its entry null,
            // and the second call with 9 fills it.
            HttpSessionState sesion = Sesion.Nueva();
            GestorDocumental.ConfigurarPestañaGestorDocumental(sesion, _curso, 5, null);
            Assert.Equal("Curso", sesion[SesionVariables.gestorDocumentalEntidad.ToString()]);
            Assert.Equal(5, sesion[SesionVariables.gestorDocumentalIdEntidad.ToString()]);
            Assert.Null(sesion[SesionVariables.gestorDocumentalIdFk1.ToString()]);

            GestorDocumental.ConfigurarPestañaGestorDocumental(sesion, _curso, 5, 9);
            Assert.Equal(9, sesion[SesionVariables.gestorDocumentalIdFk1.ToString()]);
        }
    }
}
