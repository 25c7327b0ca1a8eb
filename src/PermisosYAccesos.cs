/*
 * Turns a permissions string into create, read, update and delete flags for one table.
 */
using static Utils.ConstantesYEnumeraciones;
using System;
using System.Linq;
using System.Security.Claims;
using System.Web;
using Utils.TiposEspecificos;

namespace Utils
{
    public class PermisosYAccesos
    {
        public PermisosYAccesos()
        {

        }

        /// <summary>
        /// Obtiene los permisos del claim "permisos" del usuario logado
        /// </summary>
        public static PermisoType GetPermisosFromCadena(string tabla, string cadenaDePermisos)
        {
            PermisoType Permiso = new PermisoType();
            if (cadenaDePermisos != null)
            {
                // The string holds entries such as "Curso:CR;Alumno:R": for tabla "Curso" the C
                // and R letters set create and read. Names are trimmed and compared
                // case-sensitively, letters may come in any order, and repeated entries for a
                // table add their flags together. A null string leaves the PermisoType as
                // constructed.
                string[] permisosTablaCRUD = cadenaDePermisos.Split(';');

                foreach (string x in permisosTablaCRUD)
                {
                    string[] tablaYCrud = x.Split(':');
                    if (tablaYCrud[0].Trim() == tabla)
                    {
                        string crud = tablaYCrud[1];
                        if (crud != null && crud != string.Empty)
                        {
                            if (crud.Contains(PermisosCRUD.C.ToString()))
                                Permiso.create = true;

                            if (crud.Contains(PermisosCRUD.R.ToString()))
                                Permiso.read = true;

                            if (crud.Contains(PermisosCRUD.U.ToString()))
                                Permiso.update = true;

                            if (crud.Contains(PermisosCRUD.D.ToString()))
                                Permiso.delete = true;
                        }
                    }
                }
            }
            return Permiso;
        }
    }
}
