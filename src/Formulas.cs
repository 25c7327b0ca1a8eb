/*
 * Computes age in whole years: subtracts birth year from the current year, then subtracts one if
 * this year's birthday hasn't passed.
 */
using System;

namespace Utils
{
    public class Formulas
    {
        public static int CalcularEdad(DateTime fechaDeNacimiento)
        {
            int edad = DateTime.Now.Year - fechaDeNacimiento.Year;
            DateTime birthDayThisYear = fechaDeNacimiento.AddYears(edad);
            if (DateTime.Now.CompareTo(birthDayThisYear) <= 0)
                edad--;

            return edad;
        }
    }
}
