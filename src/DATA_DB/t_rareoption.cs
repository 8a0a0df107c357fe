/*
 * Loads one row of t_rareoption into properties: an index, a base name and prefix, name and prefix
 * pairs for nine language suffixes, grade, type, four stat values and ten option slots. BuscarID
 * selects by a_index through the object's Coneccion and keeps the result in Dt. If any row came
 * back, it sets FilaActual to 0 and calls CompletarDatos to copy that row. With no rows, only Dt
 * changes and the properties stay as they were.
 */
using System;
using System.Linq;
using System.Data;
using Torvorio.DATA_CNN;

namespace Torvorio.DATA_DB
{
    public class t_rareoption
    {
        /// <summary>
        /// Each t_rareoption object creates its own Coneccion at construction, and all of its
        /// queries go through that instance.
        /// </summary>
        Coneccion cnn = new Coneccion(true);
        /// <summary>
        /// Properties mirror the columns named after the t_rareoption_ prefix and stay at 0 or null
        /// until CompletarDatos runs.
        /// </summary>
        public int t_rareoption_a_index { get; set; }
        public string t_rareoption_a_name { get; set; }
        public string t_rareoption_a_prefix { get; set; }
        /// <summary>
        /// Each language suffix has a name and a prefix, both strings. CompletarDatos fills all
        /// nine pairs plus the unsuffixed a_name and a_prefix.
        /// </summary>
        public string t_rareoption_a_name_usa { get; set; }
        public string t_rareoption_a_prefix_usa { get; set; }
        public string t_rareoption_a_name_ger { get; set; }
        public string t_rareoption_a_prefix_ger { get; set; }
        public string t_rareoption_a_name_spn { get; set; }
        public string t_rareoption_a_prefix_spn { get; set; }
        public string t_rareoption_a_name_mex { get; set; }
        public string t_rareoption_a_prefix_mex { get; set; }
        public string t_rareoption_a_name_brz { get; set; }
        public string t_rareoption_a_prefix_brz { get; set; }
        public string t_rareoption_a_name_frc { get; set; }
        public string t_rareoption_a_prefix_frc { get; set; }
        public string t_rareoption_a_name_ita { get; set; }
        public string t_rareoption_a_prefix_ita { get; set; }
        public string t_rareoption_a_name_pld { get; set; }
        public string t_rareoption_a_prefix_pld { get; set; }
        public string t_rareoption_a_name_rus { get; set; }
        public string t_rareoption_a_prefix_rus { get; set; }
        public int t_rareoption_a_grade { get; set; }
        public int t_rareoption_a_type { get; set; }
        public int t_rareoption_a_attack { get; set; }
        public int t_rareoption_a_defense { get; set; }
        public int t_rareoption_a_magic { get; set; }
        public int t_rareoption_a_resist { get; set; }
        /// <summary>
        /// There are ten option slots, 0 to 9, laid out as index, level and prob groups. Slot n in
        /// each group comes from the column ending in the same digit n.
        /// </summary>
        public int t_rareoption_a_option_index0 { get; set; }
        public int t_rareoption_a_option_index1 { get; set; }
        public int t_rareoption_a_option_index2 { get; set; }
        public int t_rareoption_a_option_index3 { get; set; }
        public int t_rareoption_a_option_index4 { get; set; }
        public int t_rareoption_a_option_index5 { get; set; }
        public int t_rareoption_a_option_index6 { get; set; }
        public int t_rareoption_a_option_index7 { get; set; }
        public int t_rareoption_a_option_index8 { get; set; }
        public int t_rareoption_a_option_index9 { get; set; }
        public int t_rareoption_a_option_level0 { get; set; }
        public int t_rareoption_a_option_level1 { get; set; }
        public int t_rareoption_a_option_level2 { get; set; }
        public int t_rareoption_a_option_level3 { get; set; }
        public int t_rareoption_a_option_level4 { get; set; }
        public int t_rareoption_a_option_level5 { get; set; }
        public int t_rareoption_a_option_level6 { get; set; }
        public int t_rareoption_a_option_level7 { get; set; }
        public int t_rareoption_a_option_level8 { get; set; }
        public int t_rareoption_a_option_level9 { get; set; }
        public int t_rareoption_a_option_prob0 { get; set; }
        public int t_rareoption_a_option_prob1 { get; set; }
        public int t_rareoption_a_option_prob2 { get; set; }
        public int t_rareoption_a_option_prob3 { get; set; }
        public int t_rareoption_a_option_prob4 { get; set; }
        public int t_rareoption_a_option_prob5 { get; set; }
        public int t_rareoption_a_option_prob6 { get; set; }
        public int t_rareoption_a_option_prob7 { get; set; }
        public int t_rareoption_a_option_prob8 { get; set; }
        public int t_rareoption_a_option_prob9 { get; set; }

        /// <summary>
        /// Dt keeps the full result of the last BuscarID call, and FilaActual selects the row
        /// CompletarDatos copies. Both are public and settable by callers.
        /// </summary>
        public DataTable Dt { get; set; }
        public int FilaActual { get; set; }

        /// <summary>
        /// Dt is overwritten even when nothing matches. A miss leaves Dt.Rows.Count at 0 and the
        /// properties holding the previous record, so the row count is how a caller tells a hit
        /// from a miss.
        /// </summary>
        public void BuscarID(int t_rareoption_a_index)
        {
            Dt = cnn.Consulta(String.Format("Select * from t_rareoption where a_index= {0}", t_rareoption_a_index));
            if (Dt.Rows.Count > 0)
            {
                // Only the first matching row is loaded; any further rows stay in Dt.
                FilaActual = 0;
                CompletarDatos();
            }
        }

        /// <summary>
        /// Needs Dt non-null and FilaActual inside the row range, or the row lookup throws. Every
        /// numeric column goes through Convert.ToInt32, so Int16 7 or Int64 7 both become 7. A
        /// value outside the int range throws OverflowException, and DBNull throws
        /// InvalidCastException.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow fila = Dt.Rows[FilaActual];
            this.t_rareoption_a_index = Convert.ToInt32(fila["a_index"]);
            // The (string) casts throw on DBNull, so each name and prefix column must hold text.
            this.t_rareoption_a_name = (string)fila["a_name"];
            this.t_rareoption_a_prefix = (string)fila["a_prefix"];
            this.t_rareoption_a_name_usa = (string)fila["a_name_usa"];
            this.t_rareoption_a_prefix_usa = (string)fila["a_prefix_usa"];
            this.t_rareoption_a_name_spn = (string)fila["a_name_spn"];
            this.t_rareoption_a_prefix_spn = (string)fila["a_prefix_spn"];
            this.t_rareoption_a_name_ger = (string)fila["a_name_ger"];
            this.t_rareoption_a_prefix_ger = (string)fila["a_prefix_ger"];
            this.t_rareoption_a_name_mex = (string)fila["a_name_mex"];
            this.t_rareoption_a_prefix_mex = (string)fila["a_prefix_mex"];
            this.t_rareoption_a_name_brz = (string)fila["a_name_brz"];
            this.t_rareoption_a_prefix_brz = (string)fila["a_prefix_brz"];
            this.t_rareoption_a_name_frc = (string)fila["a_name_frc"];
            this.t_rareoption_a_prefix_frc = (string)fila["a_prefix_frc"];
            this.t_rareoption_a_name_ita = (string)fila["a_name_ita"];
            this.t_rareoption_a_prefix_ita = (string)fila["a_prefix_ita"];
            this.t_rareoption_a_name_pld = (string)fila["a_name_pld"];
            this.t_rareoption_a_prefix_pld = (string)fila["a_prefix_pld"];
            this.t_rareoption_a_name_rus = (string)fila["a_name_rus"];
            this.t_rareoption_a_prefix_rus = (string)fila["a_prefix_rus"];
            this.t_rareoption_a_grade = Convert.ToInt32(fila["a_grade"]);
            this.t_rareoption_a_type = Convert.ToInt32(fila["a_type"]);
            this.t_rareoption_a_attack = Convert.ToInt32(fila["a_attack"]);
            this.t_rareoption_a_defense = Convert.ToInt32(fila["a_defense"]);
            this.t_rareoption_a_magic = Convert.ToInt32(fila["a_magic"]);
            this.t_rareoption_a_resist = Convert.ToInt32(fila["a_resist"]);
            // The option columns are read slot by slot (index, then level, then prob) rather than
            // group by group as declared. The order only matters for which properties are already
            // set if a conversion throws.
            this.t_rareoption_a_option_index0 = Convert.ToInt32(fila["a_option_index0"]);
            this.t_rareoption_a_option_level0 = Convert.ToInt32(fila["a_option_level0"]);
            this.t_rareoption_a_option_prob0 = Convert.ToInt32(fila["a_option_prob0"]);
            this.t_rareoption_a_option_index1 = Convert.ToInt32(fila["a_option_index1"]);
            this.t_rareoption_a_option_level1 = Convert.ToInt32(fila["a_option_level1"]);
            this.t_rareoption_a_option_prob1 = Convert.ToInt32(fila["a_option_prob1"]);
            this.t_rareoption_a_option_index2 = Convert.ToInt32(fila["a_option_index2"]);
            this.t_rareoption_a_option_level2 = Convert.ToInt32(fila["a_option_level2"]);
            this.t_rareoption_a_option_prob2 = Convert.ToInt32(fila["a_option_prob2"]);
            this.t_rareoption_a_option_index3 = Convert.ToInt32(fila["a_option_index3"]);
            this.t_rareoption_a_option_level3 = Convert.ToInt32(fila["a_option_level3"]);
            this.t_rareoption_a_option_prob3 = Convert.ToInt32(fila["a_option_prob3"]);
            this.t_rareoption_a_option_index4 = Convert.ToInt32(fila["a_option_index4"]);
            this.t_rareoption_a_option_level4 = Convert.ToInt32(fila["a_option_level4"]);
            this.t_rareoption_a_option_prob4 = Convert.ToInt32(fila["a_option_prob4"]);
            this.t_rareoption_a_option_index5 = Convert.ToInt32(fila["a_option_index5"]);
            this.t_rareoption_a_option_level5 = Convert.ToInt32(fila["a_option_level5"]);
            this.t_rareoption_a_option_prob5 = Convert.ToInt32(fila["a_option_prob5"]);
            this.t_rareoption_a_option_index6 = Convert.ToInt32(fila["a_option_index6"]);
            this.t_rareoption_a_option_level6 = Convert.ToInt32(fila["a_option_level6"]);
            this.t_rareoption_a_option_prob6 = Convert.ToInt32(fila["a_option_prob6"]);
            this.t_rareoption_a_option_index7 = Convert.ToInt32(fila["a_option_index7"]);
            this.t_rareoption_a_option_level7 = Convert.ToInt32(fila["a_option_level7"]);
            this.t_rareoption_a_option_prob7 = Convert.ToInt32(fila["a_option_prob7"]);
            this.t_rareoption_a_option_index8 = Convert.ToInt32(fila["a_option_index8"]);
            this.t_rareoption_a_option_level8 = Convert.ToInt32(fila["a_option_level8"]);
            this.t_rareoption_a_option_prob8 = Convert.ToInt32(fila["a_option_prob8"]);
            this.t_rareoption_a_option_index9 = Convert.ToInt32(fila["a_option_index9"]);
            this.t_rareoption_a_option_level9 = Convert.ToInt32(fila["a_option_level9"]);
            this.t_rareoption_a_option_prob9 = Convert.ToInt32(fila["a_option_prob9"]);
        }
    }
}
