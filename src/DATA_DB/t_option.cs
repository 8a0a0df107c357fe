/*
 * Queries t_option either by a_type or by a_level, keeps all matches in Dt and loads the first
 * match into properties. Callers walk the remaining rows by calling Siguiente and, each time it
 * returns true, calling CompletarDatos.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;

namespace Torvorio.DATA_DB
{
    public class t_option
    {
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);

        public Int32 t_option_a_index { get; set; }
        public Int32 t_option_a_type { get; set; }
        public String t_option_a_name { get; set; }
        public String t_option_a_level { get; set; }
        public String t_option_a_prob { get; set; }
        public Int32 t_option_a_weapon_type { get; set; }
        public Int32 t_option_a_wear_type { get; set; }
        public Int32 t_option_a_accessory_type { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        public void BuscarxID(Int32 t_option_a_type)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_option where a_type = {0}", t_option_a_type));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// The level text is escaped with MySqlHelper.EscapeString and quoted in the SQL. A null
        /// argument is passed on as an empty string before escaping.
        /// </summary>
        public void BuscarxLvl(String t_option_a_level)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_option where a_level = '{0}'", MySqlHelper.EscapeString(t_option_a_level ?? "")));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_option_a_index = (Int32)dr["a_index"];
            t_option_a_type = (Int32)dr["a_type"];
            t_option_a_name = (String)dr["a_name"];
            t_option_a_level = (String)dr["a_level"];
            t_option_a_prob = (String)dr["a_prob"];
            t_option_a_weapon_type = (Int32)dr["a_weapon_type"];
            t_option_a_wear_type = (Int32)dr["a_wear_type"];
            t_option_a_accessory_type = (Int32)dr["a_accessory_type"];
        }
        /// <summary>
        /// Advances FilaActual and reports whether it still points at a row, but does not copy that
        /// row. With three rows, the calls after the first load return true, true, then false, and
        /// FilaActual reaches 3. Dt must already be set by a search.
        /// </summary>
        public Boolean Siguiente()
        {
            Boolean ret = false;
            FilaActual++;
            if (FilaActual < Dt.Rows.Count)
            {
                ret = true;
            }
            return ret;
        }
    }
}
