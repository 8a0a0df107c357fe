/*
 * Loads t_set_item rows matching an a_set_idx and can step through the result. BuscarxID fills Dt,
 * and when rows exist it sets FilaActual to 0 and calls CompletarDatos for the first row.
 * Siguiente moves FilaActual forward and reports whether it is still inside Dt. After Siguiente
 * returns true, the caller must call CompletarDatos to load that row.
 */
using System;
using System.Linq;
using System.Data;
using Torvorio.DATA_CNN;

namespace Torvorio.DATA_DB
{
    public class t_set_item
    {
        Coneccion cnn = new Coneccion(true);
        public int t_set_item_a_set_idx { get; set; }
        public string t_set_item_a_set_name { get; set; }
        public int t_set_item_a_job { get; set; }
        public int t_set_item_a_enable { get; set; }
        /// <summary>
        /// The item, wear count and option values are kept as the raw strings from the row; nothing
        /// here splits or parses them.
        /// </summary>
        public string t_set_item_a_item_idx { get; set; }
        public int t_set_item_a_option_count { get; set; }
        public string t_set_item_a_wear_count { get; set; }
        public string t_set_item_a_option_type { get; set; }
        public string t_set_item_a_option_idx { get; set; }
        public string t_set_item_a_option_level { get; set; }
        public string t_set_item_a_set_name_usa { get; set; }
        public string t_set_item_a_set_name_spn { get; set; }
        public string t_set_item_a_set_name_ger { get; set; }
        public string t_set_item_a_set_name_mex { get; set; }
        public string t_set_item_a_set_name_brz { get; set; }
        public string t_set_item_a_set_name_frc { get; set; }
        public string t_set_item_a_set_name_ita { get; set; }
        public string t_set_item_a_set_name_pld { get; set; }
        public string t_set_item_a_set_name_rus { get; set; }
        public string t_set_item_a_set_usa { get; set; }
        public string t_set_item_a_set_spn { get; set; }
        public string t_set_item_a_set_ger { get; set; }
        public string t_set_item_a_set_mex { get; set; }
        public string t_set_item_a_set_brz { get; set; }
        public string t_set_item_a_set_frc { get; set; }
        public string t_set_item_a_set_ita { get; set; }
        public string t_set_item_a_set_pld { get; set; }
        public string t_set_item_a_set_rus { get; set; }

        public DataTable Dt { get; set; }
        public int FilaActual { get; set; }

        /// <summary>
        /// Dt is replaced even on a miss, so a zero Dt.Rows.Count, not the properties, shows that
        /// nothing matched.
        /// </summary>
        public void BuscarxID(int t_set_item_a_set_idx)
        {
            Dt = cnn.Consulta(String.Format("Select * from t_set_item where a_set_idx = {0}", t_set_item_a_set_idx));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// Needs Dt set and FilaActual inside the row range. a_set_idx and a_option_count use a
        /// direct (int) cast and must be boxed Int32, while a_job and a_enable go through
        /// Convert.ToInt32 and accept other integer widths.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow Fila = Dt.Rows[FilaActual];
            this.t_set_item_a_set_idx = (int)Fila["a_set_idx"];
            this.t_set_item_a_set_name = (string)Fila["a_set_name"];
            this.t_set_item_a_job = Convert.ToInt32(Fila["a_job"]);
            this.t_set_item_a_enable = Convert.ToInt32(Fila["a_enable"]);
            this.t_set_item_a_item_idx = (string)Fila["a_item_idx"];
            this.t_set_item_a_option_count = (int)Fila["a_option_count"];
            this.t_set_item_a_wear_count = (string)Fila["a_wear_count"];
            this.t_set_item_a_option_type = (string)Fila["a_option_type"];
            this.t_set_item_a_option_idx = (string)Fila["a_option_idx"];
            this.t_set_item_a_option_level = (string)Fila["a_option_level"];
            this.t_set_item_a_set_name_usa = (string)Fila["a_set_name_usa"];
            this.t_set_item_a_set_name_spn = (string)Fila["a_set_name_spn"];
            this.t_set_item_a_set_name_ger = (string)Fila["a_set_name_ger"];
            this.t_set_item_a_set_name_mex = (string)Fila["a_set_name_mex"];
            this.t_set_item_a_set_name_brz = (string)Fila["a_set_name_brz"];
            this.t_set_item_a_set_name_frc = (string)Fila["a_set_name_frc"];
            this.t_set_item_a_set_name_ita = (string)Fila["a_set_name_ita"];
            this.t_set_item_a_set_name_pld = (string)Fila["a_set_name_pld"];
            this.t_set_item_a_set_name_rus = (string)Fila["a_set_name_rus"];
        }
        /// <summary>
        /// Advances first and then checks the bound, without reloading the properties. With 2 rows:
        /// after BuscarxID, FilaActual is 0; the first call moves it to 1 and returns true; the
        /// second moves it to 2 and returns false. Further calls keep incrementing, and
        /// CompletarDatos past the end throws.
        /// </summary>
        public bool Siguiente()
        {
            bool Resultado = false;

            this.FilaActual += 1;
            if (this.FilaActual < this.Dt.Rows.Count)
            {
                Resultado = true;
            }

            return Resultado;
        }
    }
}
