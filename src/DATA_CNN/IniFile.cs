using System;
using System.IO;

namespace Torvorio.DATA_CNN
{
    /// <summary>
    /// Reads values from an INI file such as config.cfg. The file is parsed here rather than
    /// through kernel32, so it also works under Mono.
    /// </summary>
    public class IniFile
    {
        private string _path;

        public IniFile(string INIPath)
        {
            _path = INIPath;
        }

        /// <summary>
        /// Returns the value of Key in [Section], or an empty string when either is missing.
        /// Section and key names are matched without regard to case.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            string seccion = null;
            foreach (string linea in File.ReadAllLines(_path))
            {
                string texto = linea.Trim();
                if (texto.StartsWith("[") && texto.EndsWith("]"))
                {
                    seccion = texto.Substring(1, texto.Length - 2).Trim();
                    continue;
                }
                int igual = texto.IndexOf('=');
                if (igual > 0 && string.Equals(seccion, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(texto.Substring(0, igual).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return texto.Substring(igual + 1).Trim();
            }
            return "";
        }
    }
}
