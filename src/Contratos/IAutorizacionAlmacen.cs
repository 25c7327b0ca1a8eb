/*
 * Declares a contract for deleting an untyped store object and for reading or writing its
 * permission and role strings.
 */
namespace Utils.Contratos
{
    public interface IAutorizacionAlmacen
    {
        void DeleteAlmacen(object almacen);

        string GetCadenaPermisos(object almacen);

        void SetCadenaPermisos(object almacen, string cadena);

        string GetCadenaRoles(object almacen);

        void SetCadenaRoles(object almacen, string cadena);
    }
}
