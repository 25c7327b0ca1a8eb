/*
 * Static helpers that turn a DataTable into CSV text, append text to a file, swap backslashes for
 * URL slashes and pick random colours.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

namespace Utils
{
    public class Utilidades
    {
        private static readonly Random _aleatorio = new Random();

        public Utilidades()
        {
        }

        /// <summary>
        /// Every header and value is quoted with inner quotes doubled, so He said "hi" becomes "He
        /// said ""hi""", and lines end in CRLF. A table with no rows yields an empty string, header
        /// included.
        /// </summary>
        public static string ConvertToCSV(DataTable dt)
        {
            StringBuilder lines = new StringBuilder();

            // Escribo la cabecera de la tabla
            if (dt.Rows.Count > 0)
            {
                int count = dt.Columns.Count;
                int i = 1;
                foreach (DataColumn column in dt.Columns)
                {
                    lines.Append(string.Format("\"{0}\"", column.ColumnName.Replace("\"", "\"\"")));
                    if (i < count)
                        lines.Append(",");
                    else
                        lines.Append("\r\n");
                    i++;
                }

                // Escribo cada línea
                foreach (DataRow r in dt.Rows)
                {
                    string values = string.Empty;
                    for (int j = 0; j <= count - 1; j++)
                    {
                        values = values + "\"" + r[j].ToString().Replace("\"", "\"\"") + "\"";
                        if (j < count - 1)
                            values = values + ",";
                    }
                    lines.Append(values + "\r\n");
                }
            }

            return lines.ToString();
        }

        /// <summary>
        /// Opens in append mode, creating the file if needed, writes contenido plus a line break as
        /// UTF-8, and the finally closes the file even when writing fails.
        /// </summary>
        public static void EscribirFichero(string ruta, string contenido)
        {
            // Abrimos el fichero CSV
            StreamWriter sw = new StreamWriter(ruta, true, Encoding.UTF8);
            try
            {
                sw.WriteLine(contenido);
            }
            finally
            {
                sw.Close();
            }
        }

        public static string FormatearUrl(string url)
        {
            return url.Replace(@"\", "/");
        }

        public static Color GenerarColorAleatorio()
        {
            // The lock guards the shared Random, which isn't thread-safe; Next(0, 255) excludes
            // 255, so each channel is 0 to 254, with alpha 255.
            lock (_aleatorio)
            {
                return Color.FromArgb(_aleatorio.Next(0, 255),_aleatorio.Next(0, 255),_aleatorio.Next(0, 255));
            }
        }


    }
}
