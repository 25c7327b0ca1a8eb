/*
 * Manages a document store on disk under a root folder: it checks, lists, creates, moves, renames
 * and deletes folders and files, and builds per-entity folder paths. Relative paths are joined to
 * _RootFolder, with an inserted backslash or by plain concatenation depending on the method, and
 * several methods pass the joined path through RutaDentroDeRaiz, which throws when it resolves
 * outside the root. Most methods catch every exception and report failure as false, an empty
 * string or a message text. A static helper stores the current entity and its ids in session for
 * the document tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Utils.TiposEspecificos;

namespace Utils
{
    public class GestorDocumental
    {
        /// <summary>
        /// Base folder put in front of every relative path; most joins insert a backslash after it,
        /// but ExistenFicheros and ExisteFicheros append the path directly, so there the path must
        /// start with a separator.
        /// </summary>
        public string _RootFolder { get; set; }

        public GestorDocumental(string rootFolder)
        {
            _RootFolder = rootFolder;
        }

        /// <summary>
        /// Chequea que existe la carpeta indicada en el path
        /// </summary>
        public bool ExisteCarpeta(string path, bool incluyeRutaServidor)
        {
            bool result = false;

            try
            {
                if (incluyeRutaServidor)
                    result = Directory.Exists(path);
                else
                    result = Directory.Exists(string.Format("{0}\\{1}", _RootFolder, path));
            }
            catch (Exception)
            {

            }

            return result;
        }

        public FileSystemInfo[] GetFilesXFolder(string path)
        {
            // Nothing is caught here: a path escaping the root or a missing folder throws to the
            // caller. The result lists both files and subfolders.
            string absolutePath = RutaDentroDeRaiz(string.Format("{0}\\{1}", _RootFolder, path));
            DirectoryInfo dir = new DirectoryInfo(absolutePath);
            return dir.GetFileSystemInfos();
        }

        public string GetFactura(string path)
        {
            string absolutePath = string.Format("{0}\\{1}", _RootFolder, path);
            string factura = string.Empty;
            try
            {
                RutaDentroDeRaiz(absolutePath);
                if (ExisteCarpeta(absolutePath, true))
                {
                    DirectoryInfo dir = new DirectoryInfo(absolutePath);
                    FileSystemInfo[] files = dir.GetFileSystemInfos();
                    // The loop doesn't stop at a match, so when several entries contain
                    // "FacturaNo" (case-sensitive) the last one listed wins; a path outside the
                    // root throws inside the try and gives an empty string.
                    foreach (var item in files)
                    {
                        if (item.Name.Contains("FacturaNo"))
                            factura = item.Name;
                    }
                }
            }
            catch (Exception)
            {

            }
            return factura;
        }

        /// <summary>
        /// Crea una carpeta a partir del path indicado, está implementada para crear una carpeta nueva dentro de una existente
        /// </summary>
        public void CrearCarpeta(string path, bool incluyeRutaServidor)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders and does nothing if the
                // folder already exists; failures are swallowed.
                if (incluyeRutaServidor)
                    Directory.CreateDirectory(path);
                else
                    Directory.CreateDirectory(string.Format("{0}\\{1}", _RootFolder, path));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Chequea si exite cualquier fichero indicado en el path pasado como parametro
        /// </summary>
        public string ExistenFicheros(string path)
        {
            string result = string.Empty;
            try
            {
                // Returns the full path of the first file listed, or an empty string when there
                // are none or the folder can't be read.
                string[] filePaths = Directory.GetFiles(string.Format("{0}{1}", _RootFolder, path));

                if (filePaths.Length > 0)
                    result = filePaths[0];
            }
            catch (Exception)
            {

            }

            return result;
        }

        public bool ExisteFicheros(string path, string nombreFichero, bool quitarSlash)
        {
            try
            {
                string rutaAbsoluta = string.Format("{0}{1}", _RootFolder, path);
                string rutaAbsolutaMasNombreFichero = Path.Combine(rutaAbsoluta, nombreFichero);
                string[] filePaths = Directory.GetFiles(rutaAbsoluta);

                if (filePaths.Length != 0)
                {
                    for (int i = 0; i < filePaths.Length; i++)
                    {
                        // With quitarSlash every backslash is removed from both sides before
                        // comparing, so paths differing only in doubled separators still match:
                        // C:\docs\content\a\f.pdf and C:\docs\content\a\\f.pdf both become
                        // C:docscontentaf.pdf. Without it the full paths must be equal; either way
                        // the comparison is case-sensitive.
                        if (quitarSlash)
                        {
                            if (filePaths[i].Replace("\\", "") == rutaAbsolutaMasNombreFichero.Replace("\\", ""))
                                return true;
                        }
                        else
                        {
                            if (filePaths[i] == rutaAbsolutaMasNombreFichero)
                                return true;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return false;
        }


        public string ExistenFicheros(string path, string patronDeBusqueda)
        {
            string result = string.Empty;
            try
            {
                // patronDeBusqueda is a GetFiles search pattern, so wildcards such as "*.pdf"
                // apply.
                string[] filePaths = Directory.GetFiles(string.Format("{0}{1}", _RootFolder, path), patronDeBusqueda);

                if (filePaths.Length > 0)
                    result = filePaths[0];
            }
            catch (Exception)
            {

            }

            return result;
        }

        /// <summary>
        /// Mueve un fichero de un origen a un destino
        /// </summary>
        public bool CopiarFichero(string origen, string destino, string nombreFichero)
        {
            bool result = false;
            try
            {
                // File.Move leaves nothing at origen, so this moves rather than copies; destino is
                // a folder, and an existing file of the same name there makes the move fail and
                // return false.
                destino = destino + string.Format("\\{0}", nombreFichero);
                File.Move(origen, destino);
                result = true;
            }
            catch (Exception)
            {

            }

            return result;
        }

        /// <summary>
        /// Elimina todos los ficheros asociados a una entidad en cuestión
        /// </summary>
        public string EliminarFicheros(string path, bool incluyeRutaServidor)
        {
            string result = string.Empty;
            try
            {
                string rutaCarpeta = string.Empty;
                if (incluyeRutaServidor)
                    rutaCarpeta = path;
                else
                    rutaCarpeta = RutaDentroDeRaiz(string.Format("{0}\\{1}", _RootFolder, path));
                // Only files directly in the folder are deleted, not subfolders; an empty folder
                // gives the error text, and a failure partway leaves the earlier files already
                // deleted.
                List<string> filePaths = Directory.GetFiles(rutaCarpeta).ToList();
                if (filePaths.Count > 0)
                {
                    foreach (string fichero in filePaths)
                    {
                        File.Delete(fichero);
                    }
                    result = "Ficheros eliminados";
                }
                else
                {
                    result = "Error, no existe el fichero indicado.";
                }

            }
            catch (Exception ex)
            {
                result = string.Format("Excepción al intentar eliminar los ficheros del directorio, {0}", ex.Message);
            }
            return result;
        }

        public string EliminarFichero(string fichero)
        {
            string result = string.Empty;
            try
            {
                // File.Delete doesn't throw for a missing file, so success is reported then too;
                // fichero is used as given, not joined to the root.
                File.Delete(fichero);
                result = "Fichero eliminados";
            }
            catch (Exception ex)
            {
                result = string.Format("Excepción al intentar eliminar los ficheros del directorio, {0}", ex.Message);
            }
            return result;
        }
        public ResultadoOperacion EliminarFicheroV1(string fichero)
        {
            ResultadoOperacion result = new ResultadoOperacion();
            try
            {
                // Unlike EliminarFichero, fichero is relative to the root and checked by
                // RutaDentroDeRaiz, and the outcome comes back as a ResultadoOperacion with its
                // flag and message.
                string rutaFichero = RutaDentroDeRaiz(string.Format("{0}\\{1}", _RootFolder, fichero));
                File.Delete(rutaFichero);
                result._resultadoAccion = true;
                result.AddMensajeSuccess("Fichero eliminado con éxito");
            }
            catch (Exception ex)
            {
                result._resultadoAccion = false;
                result.AddMensajeError(string.Format("Excepción al intentar eliminar los ficheros del directorio, {0}", ex.Message));
            }
            return result;
        }

        public void MoverCarpetaOrigenACarpetaDestino(string Origen, string Destino)
        {
            try
            {
                // Directory.Move fails if Destino already exists; the error is swallowed, so the
                // caller gets no sign the move didn't happen.
                Directory.Move(Origen, Destino);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renombra fichero
        /// </summary>
        public string RenombrarFichero(string oldFileName, string newFileName)
        {
            string result = string.Empty;
            try
            {
                File.Move(oldFileName, newFileName);
                result = "Fichero renombrado";
            }
            catch (Exception ex)
            {
                result = string.Format("Excepción al intentar renombrar el fichero del directorio, {0}", ex.Message);
            }
            return result;
        }

        public static void ConfigurarPestañaGestorDocumental(HttpSessionState session, IdentificacionDeTablaTipo tabla, int idEntidad, int? idfk1)
        {
            session[ConstantesYEnumeraciones.SesionVariables.gestorDocumentalEntidad.ToString()] = tabla._nombreRealSingular.ToString();
            session[ConstantesYEnumeraciones.SesionVariables.gestorDocumentalIdEntidad.ToString()] = idEntidad;
            // idfk1 is written only when it has a value, so otherwise an id stored by an earlier
            // call stays in session.
            if (idfk1.HasValue)
                session[ConstantesYEnumeraciones.SesionVariables.gestorDocumentalIdFk1.ToString()] = idfk1;
        }

        public string GetNombreFicheroPrincipal(string path, bool incluyeRutaServidor, string mainExpresion)
        {
            string result = string.Empty;

            string rutaCarpeta = string.Empty;
            if (incluyeRutaServidor)
                rutaCarpeta = path;
            else
                rutaCarpeta = RutaDentroDeRaiz(string.Format("{0}\\{1}", _RootFolder, path));
            List<string> filePaths = Directory.GetFiles(rutaCarpeta).ToList();

            foreach (string fichero in filePaths)
            {
                // Contains tests the whole path, folder part included, so text in the folder name
                // matches the first file listed; nothing is caught, so a missing folder, or with
                // incluyeRutaServidor false a path outside the root, throws to the caller.
                if (fichero.Contains(mainExpresion))
                {
                    string[] tokens = fichero.Split(Path.DirectorySeparatorChar);
                    result = tokens[tokens.Length - 1];
                    break;
                }
            }

            return result;
        }

        private string RutaDentroDeRaiz(string rutaAbsoluta)
        {
            // Both paths are normalised with Path.GetFullPath, which resolves .. segments, and
            // given exactly one trailing separator, so a sibling such as C:\docs2 doesn't pass as
            // inside C:\docs. Example: root C:\docs and C:\docs\..\x give C:\docs\ and C:\x\, the
            // prefix test fails and the method throws.
            string raiz = Path.GetFullPath(_RootFolder + "\\").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string ruta = Path.GetFullPath(rutaAbsoluta).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!ruta.StartsWith(raiz, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("La ruta indicada está fuera de la carpeta raíz.");
            // The caller's string is returned, not the resolved one.
            return rutaAbsoluta;
        }

        public string GetRutaGestorDocumentalConRutaServidor()
        {
            return string.Format("{0}\\content\\GestorDocumental\\", _RootFolder);
        }

        public string GetRutaGestorDocumentalSinRutaServidor()
        {
            return "content\\GestorDocumental\\";
        }

        public string GetRutaGestorDocumentalXEntidad(IdentificacionDeTablaTipo tabla, int? id, bool siNoExisteCrear)
        {
            string rutaEntidad = string.Empty;
            try
            {
                // With an id the folder is per record under the singular name, e.g. Curso and 7
                // give \content\GestorDocumental\Curso\7; without one it is the plural name's
                // folder. The root-prefixed path is returned even if creating it failed.
                if (id.HasValue)
                    rutaEntidad = string.Format("\\content\\GestorDocumental\\{0}\\{1}", tabla._nombreRealSingular, id);
                else
                    rutaEntidad = string.Format("\\content\\GestorDocumental\\{0}", tabla._nombreRealPlural);

                if (!ExisteCarpeta(rutaEntidad, false) & siNoExisteCrear)
                    CrearCarpeta(rutaEntidad, false);

            }
            catch (Exception)
            {
            }

            return string.Format("{0}{1}", _RootFolder, rutaEntidad);
        }


    }
}
