/*
 * Loads one row of the t_item table into a flat object whose properties mirror its columns.
 * BuscarxID queries by a_index through a Coneccion instance and stores the whole result in Dt. It
 * then points FilaActual at the first row and calls CompletarDatos, which copies that row's
 * columns into the properties. Dt and FilaActual are public, so a caller can also pick another row
 * (or supply its own table) and call CompletarDatos again to overwrite every property from that
 * row.
 */
using System;
using System.Data;
using Torvorio.DATA_CNN;

namespace Torvorio.DATA_DB
{
    public class t_item
    {
        /// <summary>
        /// Primary key value, filled from column a_index by CompletarDatos and matched by the WHERE
        /// clause in BuscarxID.
        /// </summary>
        public int t_item_a_index { get; set; }
        /// <summary>
        /// Not read from an a_name column: CompletarDatos fills it from a_name_usa, so it always
        /// equals t_item_a_name_usa after a load.
        /// </summary>
        public string t_item_a_name { get; set; }
        /// <summary>
        /// Likewise filled from a_descr_usa, so it duplicates t_item_a_descr_usa after a load.
        /// </summary>
        public string t_item_a_descr { get; set; }
        /// <summary>
        /// One property per language suffix; each name property here is paired with the description
        /// property of the same suffix below.
        /// </summary>
        public string t_item_a_name_usa { get; set; }
        public string t_item_a_name_spn { get; set; }
        public string t_item_a_name_ger { get; set; }
        public string t_item_a_name_mex { get; set; }
        public string t_item_a_name_brz { get; set; }
        public string t_item_a_name_frc { get; set; }
        public string t_item_a_name_ita { get; set; }
        public string t_item_a_name_pld { get; set; }
        public string t_item_a_name_rus { get; set; }
        public string t_item_a_descr_usa { get; set; }
        public string t_item_a_descr_spn { get; set; }
        public string t_item_a_descr_ger { get; set; }
        public string t_item_a_descr_mex { get; set; }
        public string t_item_a_descr_brz { get; set; }
        public string t_item_a_descr_frc { get; set; }
        public string t_item_a_descr_ita { get; set; }
        public string t_item_a_descr_pld { get; set; }
        public string t_item_a_descr_rus { get; set; }
        /// <summary>
        /// Read with a direct (int) cast, so the column must come back boxed as Int32 or
        /// CompletarDatos throws InvalidCastException.
        /// </summary>
        public int t_item_a_enable { get; set; }
        /// <summary>
        /// The one column read with ToString, so a DBNull here becomes an empty string instead of
        /// throwing.
        /// </summary>
        public string t_item_a_file_smc { get; set; }
        public int t_item_a_type_idx { get; set; }
        public int t_item_a_subtype_idx { get; set; }
        public int t_item_a_job_flag { get; set; }
        /// <summary>
        /// The only long property; its (long) cast needs the column boxed as Int64, and an Int32
        /// value would not unbox into it.
        /// </summary>
        public long t_item_a_flag { get; set; }
        /// <summary>
        /// Read through Convert.ToInt32, which accepts any convertible numeric column type, unlike
        /// the direct casts.
        /// </summary>
        public int t_item_a_wearing { get; set; }
        public int t_item_a_max_use { get; set; }
        public int t_item_a_price { get; set; }
        public int t_item_a_weight { get; set; }
        public int t_item_a_level { get; set; }
        public int t_item_a_level2 { get; set; }
        public int t_item_a_zone_flag { get; set; }
        public int t_item_a_num_0 { get; set; }
        public int t_item_a_num_1 { get; set; }
        public int t_item_a_num_2 { get; set; }
        public int t_item_a_num_3 { get; set; }
        public int t_item_a_num_4 { get; set; }
        /// <summary>
        /// Slots 0 to 9 pair by position with t_item_a_need_itemCount0 to 9 below, so item k goes
        /// with count k.
        /// </summary>
        public int t_item_a_need_item0 { get; set; }
        public int t_item_a_need_item1 { get; set; }
        public int t_item_a_need_item2 { get; set; }
        public int t_item_a_need_item3 { get; set; }
        public int t_item_a_need_item4 { get; set; }
        public int t_item_a_need_item5 { get; set; }
        public int t_item_a_need_item6 { get; set; }
        public int t_item_a_need_item7 { get; set; }
        public int t_item_a_need_item8 { get; set; }
        public int t_item_a_need_item9 { get; set; }
        /// <summary>
        /// Read from columns spelled a_need_item_count0 to 9, which differ from these property
        /// names by the underscore.
        /// </summary>
        public int t_item_a_need_itemCount0 { get; set; }
        public int t_item_a_need_itemCount1 { get; set; }
        public int t_item_a_need_itemCount2 { get; set; }
        public int t_item_a_need_itemCount3 { get; set; }
        public int t_item_a_need_itemCount4 { get; set; }
        public int t_item_a_need_itemCount5 { get; set; }
        public int t_item_a_need_itemCount6 { get; set; }
        public int t_item_a_need_itemCount7 { get; set; }
        public int t_item_a_need_itemCount8 { get; set; }
        public int t_item_a_need_itemCount9 { get; set; }
        /// <summary>
        /// Each skill pairs with the level property of the same suffix: sskill with sskill_level,
        /// sskill2 with sskill_level2.
        /// </summary>
        public int t_item_a_need_sskill { get; set; }
        public int t_item_a_need_sskill_level { get; set; }
        public int t_item_a_need_sskill2 { get; set; }
        public int t_item_a_need_sskill_level2 { get; set; }
        public int t_item_a_texture_id { get; set; }
        public int t_item_a_texture_row { get; set; }
        public int t_item_a_texture_col { get; set; }
        /// <summary>
        /// Filled from column b_todo_delete, the only column read here with a b_ prefix.
        /// </summary>
        public int t_item_b_todo_delete { get; set; }
        /// <summary>
        /// Filled from columns a_set_0 to a_set_4, while t_item_a_set below comes from a_set and is
        /// converted rather than cast.
        /// </summary>
        public int t_item_a_set0 { get; set; }
        public int t_item_a_set1 { get; set; }
        public int t_item_a_set2 { get; set; }
        public int t_item_a_set3 { get; set; }
        public int t_item_a_set4 { get; set; }
        public int t_item_a_set { get; set; }
        public int t_item_a_grade { get; set; }
        public int t_item_a_fame { get; set; }
        /// <summary>
        /// Slots 0 to 9 pair by position with t_item_rare_prob_0 to 9, and both come from columns
        /// with an a_ prefix that these property names lack.
        /// </summary>
        public int t_item_rare_index_0 { get; set; }
        public int t_item_rare_index_1 { get; set; }
        public int t_item_rare_index_2 { get; set; }
        public int t_item_rare_index_3 { get; set; }
        public int t_item_rare_index_4 { get; set; }
        public int t_item_rare_index_5 { get; set; }
        public int t_item_rare_index_6 { get; set; }
        public int t_item_rare_index_7 { get; set; }
        public int t_item_rare_index_8 { get; set; }
        public int t_item_rare_index_9 { get; set; }
        public int t_item_rare_prob_0 { get; set; }
        public int t_item_rare_prob_1 { get; set; }
        public int t_item_rare_prob_2 { get; set; }
        public int t_item_rare_prob_3 { get; set; }
        public int t_item_rare_prob_4 { get; set; }
        public int t_item_rare_prob_5 { get; set; }
        public int t_item_rare_prob_6 { get; set; }
        public int t_item_rare_prob_7 { get; set; }
        public int t_item_rare_prob_8 { get; set; }
        public int t_item_rare_prob_9 { get; set; }
        public string t_item_a_effect_name { get; set; }
        public string t_item_a_attack_effect_name { get; set; }
        public string t_item_a_damage_effect_name { get; set; }
        public int t_item_a_quest_trigger_count { get; set; }
        /// <summary>
        /// Kept as the raw string from a_quest_trigger_ids; nothing here splits it or checks it
        /// against t_item_a_quest_trigger_count.
        /// </summary>
        public string t_item_a_quest_trigger_ids { get; set; }
        public int t_item_a_origin_variation1 { get; set; }
        public int t_item_a_origin_variation2 { get; set; }
        public int t_item_a_origin_variation3 { get; set; }
        public int t_item_a_origin_variation4 { get; set; }
        public int t_item_a_origin_variation5 { get; set; }
        public int t_item_a_origin_variation6 { get; set; }
        public int t_item_a_rvr_value { get; set; }
        public int t_item_a_rvr_grade { get; set; }
        public int t_item_a_durability { get; set; }
        public int t_item_a_castle_war { get; set; }
        /// <summary>
        /// Last column copied by CompletarDatos, read with a direct (int) cast.
        /// </summary>
        public int t_item_a_drop_prob_10 { get; set; }

        /// <summary>
        /// Created with the object itself, so each t_item instance holds its own Coneccion.
        /// </summary>
        private Coneccion cnn = new Coneccion(true);

        /// <summary>
        /// Holds the full result of the last BuscarxID call and is replaced on every call, even
        /// when the query finds no rows.
        /// </summary>
        public DataTable Dt { get; set; }
        /// <summary>
        /// Zero-based index into Dt.Rows of the row that CompletarDatos copies from; it must lie
        /// between 0 and Rows.Count minus 1.
        /// </summary>
        public int FilaActual { get; set; }

        /// <summary>
        /// Loads the item whose a_index equals the argument, for example 42 builds "Select * from
        /// t_item where a_index = 42"; when no row matches, the properties keep their earlier
        /// values and only Dt changes.
        /// </summary>
        public void BuscarxID(int t_item_a_index)
        {
            // The id is formatted straight into the SQL text, which an int argument limits to an
            // optional minus sign and digits.
            Dt =
                cnn.Consulta(string.Format(
                    "Select * from t_item where a_index = {0}",
                    t_item_a_index));
            // Guards CompletarDatos, which would throw on an empty table because row 0 would not
            // exist.
            if (Dt.Rows.Count > 0)
            {
                // Resets the row pointer so a value left by an earlier walk through a previous
                // table cannot index past the new one.
                FilaActual = 0;
                // When several rows share the id, only the first is copied; the rest stay in Dt
                // for a caller to reach by changing FilaActual.
                CompletarDatos();
            }
        }

        //COMPLETO LAS PROPIEDADES DE LA CLASE A PARTIR DE UN DATATABLE
        public void CompletarDatos()
        {
            // Throws NullReferenceException if Dt was never set and IndexOutOfRangeException if
            // FilaActual is outside the rows.
            DataRow Registro = Dt.Rows[FilaActual];

            // Each assignment looks up its column by name, so a column missing from the result
            // throws ArgumentException and stops the copy partway, leaving earlier properties
            // updated and later ones stale.
            t_item_a_index = (int) Registro["a_index"];
            // Direct string casts throw InvalidCastException on a DBNull column, so every name and
            // description column must hold a value.
            t_item_a_name = (string) Registro["a_name_usa"];
            t_item_a_descr = (string) Registro["a_descr_usa"];
            t_item_a_name_usa = (string) Registro["a_name_usa"];
            t_item_a_name_spn = (string) Registro["a_name_spn"];
            t_item_a_name_ger = (string) Registro["a_name_ger"];
            t_item_a_name_mex = (string) Registro["a_name_mex"];
            t_item_a_name_brz = (string) Registro["a_name_brz"];
            t_item_a_name_frc = (string) Registro["a_name_frc"];
            t_item_a_name_ita = (string) Registro["a_name_ita"];
            t_item_a_name_pld = (string) Registro["a_name_pld"];
            t_item_a_name_rus = (string) Registro["a_name_rus"];
            t_item_a_descr_usa = (string) Registro["a_descr_usa"];
            t_item_a_descr_spn = (string) Registro["a_descr_spn"];
            t_item_a_descr_ger = (string) Registro["a_descr_ger"];
            t_item_a_descr_mex = (string) Registro["a_descr_mex"];
            t_item_a_descr_brz = (string) Registro["a_descr_brz"];
            t_item_a_descr_frc = (string) Registro["a_descr_frc"];
            t_item_a_descr_ita = (string) Registro["a_descr_ita"];
            t_item_a_descr_pld = (string) Registro["a_descr_pld"];
            t_item_a_descr_rus = (string) Registro["a_descr_rus"];
            t_item_a_enable = (int) Registro["a_enable"];
            // ToString turns DBNull into an empty string, so a missing file name does not stop the
            // load.
            t_item_a_file_smc = Registro["a_file_smc"].ToString();
            // Column name is spelled a_Type_idx here; DataRow lookup by name falls back to a
            // case-insensitive match when no exact one exists.
            t_item_a_type_idx = (int) Registro["a_Type_idx"];
            t_item_a_subtype_idx = (int) Registro["a_subtype_idx"];
            t_item_a_job_flag = (int) Registro["a_job_flag"];
            t_item_a_flag = (long) Registro["a_flag"];
            // Convert.ToInt32 widens smaller integer types and throws OverflowException for a
            // value outside the int range, such as a bigint above 2147483647.
            t_item_a_wearing = Convert.ToInt32(Registro["a_wearing"]);
            t_item_a_max_use = (int) Registro["a_max_use"];
            t_item_a_price = (int) Registro["a_price"];
            t_item_a_weight = (int) Registro["a_weight"];
            t_item_a_level = (int) Registro["a_level"];
            t_item_a_level2 = (int) Registro["a_level2"];
            t_item_a_zone_flag = (int) Registro["a_zone_flag"];
            t_item_a_num_0 = (int) Registro["a_num_0"];
            t_item_a_num_1 = (int) Registro["a_num_1"];
            t_item_a_num_2 = (int) Registro["a_num_2"];
            t_item_a_num_3 = (int) Registro["a_num_3"];
            t_item_a_num_4 = (int) Registro["a_num_4"];
            t_item_a_need_item0 = (int) Registro["a_need_item0"];
            t_item_a_need_item1 = (int) Registro["a_need_item1"];
            t_item_a_need_item2 = (int) Registro["a_need_item2"];
            t_item_a_need_item3 = (int) Registro["a_need_item3"];
            t_item_a_need_item4 = (int) Registro["a_need_item4"];
            t_item_a_need_item5 = (int) Registro["a_need_item5"];
            t_item_a_need_item6 = (int) Registro["a_need_item6"];
            t_item_a_need_item7 = (int) Registro["a_need_item7"];
            t_item_a_need_item8 = (int) Registro["a_need_item8"];
            t_item_a_need_item9 = (int) Registro["a_need_item9"];
            // Converted rather than cast, so these counts load even if the column uses a narrower
            // integer type than int.
            t_item_a_need_itemCount0 = Convert.ToInt32(Registro["a_need_item_count0"]);
            t_item_a_need_itemCount1 = Convert.ToInt32(Registro["a_need_item_count1"]);
            t_item_a_need_itemCount2 = Convert.ToInt32(Registro["a_need_item_count2"]);
            t_item_a_need_itemCount3 = Convert.ToInt32(Registro["a_need_item_count3"]);
            t_item_a_need_itemCount4 = Convert.ToInt32(Registro["a_need_item_count4"]);
            t_item_a_need_itemCount5 = Convert.ToInt32(Registro["a_need_item_count5"]);
            t_item_a_need_itemCount6 = Convert.ToInt32(Registro["a_need_item_count6"]);
            t_item_a_need_itemCount7 = Convert.ToInt32(Registro["a_need_item_count7"]);
            t_item_a_need_itemCount8 = Convert.ToInt32(Registro["a_need_item_count8"]);
            t_item_a_need_itemCount9 = Convert.ToInt32(Registro["a_need_item_count9"]);
            t_item_a_need_sskill = (int) Registro["a_need_sskill"];
            t_item_a_need_sskill_level = Convert.ToInt32(Registro["a_need_sskill_level"]);
            t_item_a_need_sskill2 = (int) Registro["a_need_sskill2"];
            t_item_a_need_sskill_level2 = Convert.ToInt32(Registro["a_need_sskill_level2"]);
            // Assigned before the texture fields, not in declaration order; order does not matter
            // since each line reads its own column.
            t_item_b_todo_delete = Convert.ToInt32(Registro["b_todo_delete"]);
            t_item_a_texture_id = Convert.ToInt32(Registro["a_texture_id"]);
            t_item_a_texture_row = Convert.ToInt32(Registro["a_texture_row"]);
            t_item_a_texture_col = Convert.ToInt32(Registro["a_texture_col"]);
            // Converted from a_set, whereas the numbered set columns that follow are unboxed and
            // must already be Int32.
            t_item_a_set = Convert.ToInt32(Registro["a_set"]);
            t_item_a_set0 = (int) Registro["a_set_0"];
            t_item_a_set1 = (int) Registro["a_set_1"];
            t_item_a_set2 = (int) Registro["a_set_2"];
            t_item_a_set3 = (int) Registro["a_set_3"];
            t_item_a_set4 = (int) Registro["a_set_4"];
            t_item_a_grade = (int) Registro["a_grade"];
            t_item_a_fame = (int) Registro["a_fame"];
            t_item_rare_index_0 = (int) Registro["a_rare_index_0"];
            t_item_rare_index_1 = (int) Registro["a_rare_index_1"];
            t_item_rare_index_2 = (int) Registro["a_rare_index_2"];
            t_item_rare_index_3 = (int) Registro["a_rare_index_3"];
            t_item_rare_index_4 = (int) Registro["a_rare_index_4"];
            t_item_rare_index_5 = (int) Registro["a_rare_index_5"];
            t_item_rare_index_6 = (int) Registro["a_rare_index_6"];
            t_item_rare_index_7 = (int) Registro["a_rare_index_7"];
            t_item_rare_index_8 = (int) Registro["a_rare_index_8"];
            t_item_rare_index_9 = (int) Registro["a_rare_index_9"];
            t_item_rare_prob_0 = (int) Registro["a_rare_prob_0"];
            t_item_rare_prob_1 = (int) Registro["a_rare_prob_1"];
            t_item_rare_prob_2 = (int) Registro["a_rare_prob_2"];
            t_item_rare_prob_3 = (int) Registro["a_rare_prob_3"];
            t_item_rare_prob_4 = (int) Registro["a_rare_prob_4"];
            t_item_rare_prob_5 = (int) Registro["a_rare_prob_5"];
            t_item_rare_prob_6 = (int) Registro["a_rare_prob_6"];
            t_item_rare_prob_7 = (int) Registro["a_rare_prob_7"];
            t_item_rare_prob_8 = (int) Registro["a_rare_prob_8"];
            t_item_rare_prob_9 = (int) Registro["a_rare_prob_9"];
            // The three effect names use direct string casts, so DBNull in any of them throws.
            t_item_a_effect_name = (string) Registro["a_effect_name"];
            t_item_a_attack_effect_name = (string) Registro["a_attack_effect_name"];
            t_item_a_damage_effect_name = (string) Registro["a_damage_effect_name"];
            // Count and id string are loaded independently; the count is not derived from the
            // string.
            t_item_a_quest_trigger_count = Convert.ToInt32(Registro["a_quest_trigger_count"]);
            t_item_a_quest_trigger_ids = (string) Registro["a_quest_trigger_ids"];
            t_item_a_origin_variation1 = Convert.ToInt32(Registro["a_origin_variation1"]);
            t_item_a_origin_variation2 = Convert.ToInt32(Registro["a_origin_variation2"]);
            t_item_a_origin_variation3 = Convert.ToInt32(Registro["a_origin_variation3"]);
            t_item_a_origin_variation4 = Convert.ToInt32(Registro["a_origin_variation4"]);
            t_item_a_origin_variation5 = Convert.ToInt32(Registro["a_origin_variation5"]);
            t_item_a_origin_variation6 = Convert.ToInt32(Registro["a_origin_variation6"]);
            t_item_a_rvr_value = Convert.ToInt32(Registro["a_rvr_value"]);
            t_item_a_rvr_grade = Convert.ToInt32(Registro["a_rvr_grade"]);
            t_item_a_durability = Convert.ToInt32(Registro["a_durability"]);
            t_item_a_castle_war = Convert.ToInt32(Registro["a_castle_war"]);
            // Unlike the other late columns, this one is unboxed with a direct cast, so it must
            // arrive as Int32.
            t_item_a_drop_prob_10 = (int) Registro["a_drop_prob_10"];
        }
    }
}
