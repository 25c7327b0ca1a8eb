/*
 * Turns an AlertasTipo value into the CSS class string and the icon class name for showing an
 * alert. Both methods are static and keep no state, so they can be called independently and in any
 * order.
 */
using static Utils.ConstantesYEnumeraciones;

namespace Utils
{
    public class Alertas
    {
        /// <summary>
        /// Error and Excepcion both get the danger classes and Exito gets the success class;
        /// incluirClaseDark only appends alert-dark to the same choice. A value outside these three
        /// cases matches no case in either switch and returns an empty string.
        /// </summary>
        public static string GetClassAlerta(AlertasTipo tipo, bool incluirClaseDark)
        {
            string retorno = string.Empty;
            if (incluirClaseDark)
            {
                switch (tipo) {
                    case AlertasTipo.Error:
                        retorno = "alert alert-danger alert-dark";
                        break;
                    case AlertasTipo.Excepcion:
                        retorno = "alert alert-danger alert-dark";
                        break;
                    case AlertasTipo.Exito:
                        retorno = "alert alert-success alert-dark";
                        break;
                }
            }
            else
            {
                switch (tipo)
                {
                    case AlertasTipo.Error:
                        retorno = "alert alert-danger";
                        break;
                    case AlertasTipo.Excepcion:
                        retorno = "alert alert-danger";
                        break;
                    case AlertasTipo.Exito:
                        retorno = "alert alert-success";
                        break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Unlike the class lookup, each of the three types gets its own icon here; any other value
        /// returns an empty string.
        /// </summary>
        public static string GetIconoAlerta(AlertasTipo tipo)
        {
            string retorno = string.Empty;

            switch (tipo)
            {
                case AlertasTipo.Error:
                    retorno = "ion-help-circled";
                    break;
                case AlertasTipo.Excepcion:
                    retorno = "ion-bug";
                    break;
                case AlertasTipo.Exito:
                    retorno = "ion-happy-outline";
                    break;
            }

            return retorno;
        }
    }
}
