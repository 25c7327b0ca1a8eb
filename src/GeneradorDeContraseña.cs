/*
 * Generates random passwords from a chosen mix of lowercase, uppercase, digit and
 * special-character groups. The constructor stores the choices; GenerarContraseña checks that the
 * length can fit one character per chosen group, then repeatedly calls Generar and
 * RevisarContrasena until a candidate contains every chosen group. Generar draws each character
 * through SiguienteIndice, which uses a cryptographic RandomNumberGenerator with rejection so
 * every available character is equally likely.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Utils
{
    public class GeneradorDeContraseña
    {
        private const string CARACTERES_MINUSCULAS = "abcdefghijklmnopqrstuvwxyz";
        private const string CARACTERES_MAYUSCULAS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Digits 1 to 9 only; 0 is not part of the pool.
        /// </summary>
        private const string NUMEROS = "123456789";
        private const string CARACTERES_ESPECIALES = "!@£$%^&*()#€";

        private const int MAXIMO_CARACTERES_CONSECUTIVOS_IGUALES = 1;

        private bool _UsarMayusculas;
        private bool _UsarMinusculas;
        private bool _UsarNumeros;
        private bool _UsarCaracteresEspeciales;
        private int _TamañoContraseña;

        private string Generar()
        {
            char[] Contraseña = new char[_TamañoContraseña];
            string CaracteresDisponibles = "";
            RandomNumberGenerator r = RandomNumberGenerator.Create();

            // Por si llega todo a false
            if (!_UsarMayusculas && !_UsarMinusculas && !_UsarCaracteresEspeciales && !_UsarNumeros)
                _UsarMinusculas = true;

            // Creamos la cadena con los caracteres disponibles
            if (_UsarMinusculas) CaracteresDisponibles += CARACTERES_MINUSCULAS;
            // When every flag is false, the block above switches _UsarMinusculas on permanently
            // for this instance, so RevisarContrasena then also demands a lowercase letter; the
            // pool is never empty, which keeps SiguienteIndice from dividing by zero.
            if (_UsarMayusculas) CaracteresDisponibles += CARACTERES_MAYUSCULAS;
            if (_UsarNumeros) CaracteresDisponibles += NUMEROS;
            if (_UsarCaracteresEspeciales) CaracteresDisponibles += CARACTERES_ESPECIALES;

            for (int i = 0; i < _TamañoContraseña; i++)
            {
                // Posición random en la secuencia
                Contraseña[i] = CaracteresDisponibles[SiguienteIndice(r, CaracteresDisponibles.Length)];

                //Validar que no haya mas de 2 caracteres seguidos iguales
                bool Genera3CaracteresIgualesSeguidos = (i > 1 && Contraseña[i] == Contraseña[i - 1] && Contraseña[i - 1] == Contraseña[i - 2]);
                // With i > 1, three equal characters in a row send i back one step so the loop
                // redraws the same position; e.g. 'aa' followed by another 'a' is overwritten on
                // the next pass.
                if (Genera3CaracteresIgualesSeguidos)
                {
                    i--; //decrementar 1 a i para volver a generar un caracter distinto
                }
            }

            r.Dispose();

            // Concatenamos todos los caracteres de la contraseña
            return string.Join(null, Contraseña);
        }

        /// <summary>
        /// Returns an index in [0, maximo). limite is the largest multiple of maximo not above
        /// uint.MaxValue; for maximo = 26, uint.MaxValue % 26 is 21, so limite is 4294967274 and
        /// draws from there up are rejected, leaving 165191049 full cycles of 26 and no bias toward
        /// low indexes. maximo must be positive.
        /// </summary>
        private static int SiguienteIndice(RandomNumberGenerator generador, int maximo)
        {
            byte[] buffer = new byte[4];
            uint limite = uint.MaxValue - (uint.MaxValue % (uint)maximo);
            uint valor;
            do
            {
                generador.GetBytes(buffer);
                valor = BitConverter.ToUInt32(buffer, 0);
            } while (valor >= limite);

            return (int)(valor % (uint)maximo);
        }

        /// <summary>
        /// Returns true when each enabled group is present; a disabled group always passes. Any
        /// exception from the regex checks yields false, which makes GenerarContraseña try again.
        /// </summary>
        private bool RevisarContrasena(string contrasena)
        {
            try
            {
                bool RequisitoMinusculas;
                bool RequisitoMayusculas;
                bool RequisitoNumero;
                bool RequisitoUnoOEspecial;

                RequisitoMinusculas = (!_UsarMinusculas || (_UsarMinusculas && Regex.IsMatch(contrasena, "[a-z]")));
                RequisitoMayusculas = (!_UsarMayusculas || (_UsarMayusculas && Regex.IsMatch(contrasena, "[A-Z]")));
                RequisitoNumero = (!_UsarNumeros || (_UsarNumeros && Regex.IsMatch(contrasena, "[\\d]")));
                RequisitoUnoOEspecial = (!_UsarCaracteresEspeciales || (_UsarCaracteresEspeciales && Regex.IsMatch(contrasena, @"([.+*%#@?])")));

                //Todos los requisitos se han cumplido
                bool RequisitosCumplidos = (RequisitoMinusculas &&
                                            RequisitoMayusculas &&
                                            RequisitoNumero &&
                                            RequisitoUnoOEspecial);
                if (RequisitosCumplidos) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Values are stored as given; the size is only validated when GenerarContraseña runs.
        /// </summary>
        public GeneradorDeContraseña(bool usarMinusculas, bool usarMayusculas, bool usarNumeros, bool usarCaracteresEspeciales, int tamanoContrasena)
        {
            _UsarMinusculas = usarMinusculas;
            _UsarMayusculas = usarMayusculas;
            _UsarNumeros = usarNumeros;
            _UsarCaracteresEspeciales = usarCaracteresEspeciales;
            _TamañoContraseña = tamanoContrasena;
        }

        //Se encarga de generar la contraseña aleatoria
        public string GenerarContraseña()
        {
            string Contraseña = string.Empty;
            bool Valida = false;

            // Cada grupo elegido (o las minúsculas si no hay ninguno) necesita al menos un carácter
            int gruposElegidos = new[] { _UsarMinusculas, _UsarMayusculas, _UsarNumeros, _UsarCaracteresEspeciales }.Count(g => g);
            // Each chosen group needs one slot, and with no group chosen Generar falls back to
            // lowercase, hence the minimum of 1; e.g. three groups with size 2 throws.
            if (_TamañoContraseña < Math.Max(gruposElegidos, 1))
                throw new ArgumentOutOfRangeException("tamanoContrasena", "El tamaño de la contraseña no alcanza para un carácter de cada grupo elegido.");

            //Bucle hasta que cumpla con todos los requisitos
            while (!Valida)
            {
                // Each attempt builds a fresh password from scratch; there is no cap on the number
                // of attempts.
                Contraseña = Generar();
                Valida = RevisarContrasena(Contraseña);
            }

            return Contraseña;
        }
    }
}
