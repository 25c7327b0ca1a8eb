/*
 * Defines enumerations for a message's severity and for an operation's outcome.
 */
namespace Utils
{
    public enum tipoMensaje
    {
        Neutro,
        Warning,
        Success,
        Error
    }

    public enum tipoResultado
    {
        Ok,
        Error,
        Excepcion
    }
}
