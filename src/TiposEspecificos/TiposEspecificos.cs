/*
 * Holds plain data types that are passed between operations: the result of a state change with its
 * activity flag and timestamps, a validation result, and create, read, update and delete flags.
 * Callers fill the properties and read them back. Apart from the constructors, the only logic is
 * the derived IsValid flag, which depends solely on whether any error message was collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;

namespace Utils.TiposEspecificos
{
    public class AccionEstado
    {
        #region Properties
        public Utils.ConstantesYEnumeraciones.Estados _EstadoNew { get; set; }
        public bool _OperacionPrincipalRealizada { get; set; }
        public bool _Activo { get; set; }
        public DateTime _FechaAdd { get; set; }
        public DateTime _FechaUpdate { get; set; }
        public DateTime _FechaDelete { get; set; }
        public DateTime _FechaAlta { get; set; }
        public DateTime _FechaBaja { get; set; }
        #endregion ////////////////////////////////////////////////////////////////////////////////////////////

        #region Constructors

        /// <summary>
        /// Short form: the add, update and delete timestamps are not set here, so they keep
        /// DateTime's default value, DateTime.MinValue.
        /// </summary>
        public AccionEstado(
            Utils.ConstantesYEnumeraciones.Estados estadoNew,
            bool operacionPrincipalRealizada,
            bool activo,
            System.DateTime fechaAlta,
            System.DateTime fechaBaja)
        {

            this._EstadoNew = estadoNew;
            this._OperacionPrincipalRealizada = operacionPrincipalRealizada;
            this._Activo = activo;
            this._FechaAlta = fechaAlta;
            this._FechaBaja = fechaBaja;
        }

        /// <summary>
        /// Full form, which sets every property, including the add, update and delete timestamps.
        /// </summary>
        public AccionEstado(
            Utils.ConstantesYEnumeraciones.Estados estadoNew,
            bool operacionPrincipalRealizada,
            bool activo,
            System.DateTime fechaAdd,
            System.DateTime fechaUpdate,
            System.DateTime fechaDelete,
            System.DateTime fechaAlta,
            System.DateTime fechaBaja)
        {

            this._EstadoNew = estadoNew;
            this._OperacionPrincipalRealizada = operacionPrincipalRealizada;
            this._Activo = activo;
            this._FechaAdd = fechaAdd;
            this._FechaUpdate = fechaUpdate;
            this._FechaDelete = fechaDelete;
            this._FechaAlta = fechaAlta;
            this._FechaBaja = fechaBaja;
        }
        #endregion ////////////////////////////////////////////////////////////////////////////////////////////
    }

    public class ValidationResult
    {
        #region Properties

        /// <summary>
        /// The list starts empty rather than null, so a new instance is valid; it must stay
        /// non-null because IsValid calls Any on it.
        /// </summary>
        public List<string> ErrorMesagge { get; set; } = new List<string>();

        public bool IsValid
        {
            get
            {
                // Example: after adding "Name required" the list is non-empty, Any returns true
                // and IsValid is false.
                return !ErrorMesagge.Any();
            }
        }

        #endregion //////////////////////////////////////////////////////////////////////////////////

    }

    /// <summary>
    /// Create, read, update and delete rights of one table, as read from a permission string.
    /// </summary>
    public class PermisoType
    {
        #region Properties
        public bool create { get; set; }
        public bool read { get; set; }
        public bool update { get; set; }
        public bool delete { get; set; }
        #endregion //////////////////////////////////////////////////////////////////////////////////
    }
}
