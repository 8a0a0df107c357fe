/*
 * Loads rows of the t_npc table into one object, one row at a time, copying each column a_X into a
 * property named t_npc_a_X. BuscarXID queries by a_index through the instance's own Coneccion. It
 * keeps the result table in Dt and fills the properties from its first row. Siguiente moves the
 * FilaActual cursor forward, and CompletarDatos copies whichever row FilaActual points at. The
 * properties, Dt and FilaActual are shared state, and every load overwrites the properties in
 * place, so the object shows a single row at a time. A caller searches first, then alternates
 * Siguiente and CompletarDatos while Siguiente returns true.
 */
using System;
using System.Linq;
using System.Data;
using Torvorio.DATA_CNN;

namespace Torvorio.DATA_DB
{
    /// <summary>
    /// Mutable record whose public properties mirror the t_npc columns one to one, plus the cursor
    /// state (Dt, FilaActual) used to fill them. A new instance holds zero in every int and float
    /// property and null in every string property until a row is loaded.
    /// </summary>
    public class t_npc
    {
        /// <summary>
        /// Filled from the a_index column on load. BuscarXID has a parameter with the same name,
        /// which shadows this property inside that method, so the searched value and the loaded
        /// value stay separate until CompletarDatos copies the row.
        /// </summary>
        public int t_npc_a_index { get; set; }
        public int t_npc_a_enable { get; set; }
        /// <summary>
        /// String properties like this one are filled by a direct (string) cast in CompletarDatos,
        /// so the column must hold text. A DBNull value or a non-text type throws
        /// InvalidCastException instead of giving null.
        /// </summary>
        public string t_npc_a_name { get; set; }
        public string t_npc_a_descr { get; set; }
        public string t_npc_a_descr_long { get; set; }
        public string t_npc_a_name_usa { get; set; }
        public string t_npc_a_descr_usa { get; set; }
        public string t_npc_a_name_spn { get; set; }
        public string t_npc_a_descr_spn { get; set; }
        public string t_npc_a_name_ger { get; set; }
        public string t_npc_a_descr_ger { get; set; }
        public string t_npc_a_name_mex { get; set; }
        public string t_npc_a_descr_mex { get; set; }
        public string t_npc_a_name_brz { get; set; }
        public string t_npc_a_descr_brz { get; set; }
        public string t_npc_a_name_frc { get; set; }
        public string t_npc_a_descr_frc { get; set; }
        public string t_npc_a_name_ita { get; set; }
        public string t_npc_a_descr_ita { get; set; }
        public string t_npc_a_name_pld { get; set; }
        public string t_npc_a_descr_pld { get; set; }
        public string t_npc_a_name_rus { get; set; }
        public string t_npc_a_descr_rus { get; set; }
        /// <summary>
        /// Int properties such as this one are filled through Convert.ToInt32, which accepts any
        /// numeric column type. For example, a double 2.5 becomes 2 and 3.5 becomes 4 (half rounds
        /// to even), a long above int.MaxValue throws OverflowException, and DBNull throws
        /// InvalidCastException.
        /// </summary>
        public int t_npc_a_family { get; set; }
        public int t_npc_a_skillmaster { get; set; }
        public int t_npc_a_flag { get; set; }
        public int t_npc_a_flag1 { get; set; }
        public int t_npc_a_state_flag { get; set; }
        public int t_npc_a_level { get; set; }
        public int t_npc_a_exp { get; set; }
        public int t_npc_a_prize { get; set; }
        /// <summary>
        /// Float properties are filled by unboxing with (float), which works only when the column's
        /// boxed value is exactly System.Single. A column read back as double, such as a boxed
        /// 1.5d, throws InvalidCastException even though the number fits in a float.
        /// </summary>
        public float t_npc_a_sight { get; set; }
        public float t_npc_a_size { get; set; }
        public int t_npc_a_move_area { get; set; }
        public float t_npc_a_attack_area { get; set; }
        public int t_npc_a_skill_point { get; set; }
        public int t_npc_a_sskill_master { get; set; }
        public int t_npc_a_str { get; set; }
        public int t_npc_a_dex { get; set; }
        public int t_npc_a_int { get; set; }
        public int t_npc_a_con { get; set; }
        public int t_npc_a_attack { get; set; }
        public int t_npc_a_magic { get; set; }
        public int t_npc_a_defense { get; set; }
        public int t_npc_a_resist { get; set; }
        public int t_npc_a_attacklevel { get; set; }
        public int t_npc_a_defenselevel { get; set; }
        public int t_npc_a_hp { get; set; }
        public int t_npc_a_mp { get; set; }
        public int t_npc_a_attackType { get; set; }
        public int t_npc_a_attackSpeed { get; set; }
        public int t_npc_a_recover_hp { get; set; }
        public int t_npc_a_recover_mp { get; set; }
        public float t_npc_a_walk_speed { get; set; }
        public float t_npc_a_run_speed { get; set; }
        public string t_npc_a_skill0 { get; set; }
        public string t_npc_a_skill1 { get; set; }
        public string t_npc_a_skill2 { get; set; }
        public string t_npc_a_skill3 { get; set; }
        /// <summary>
        /// The numbered groups (item_0 to item_19, item_percent_0 to item_percent_19, product0 to
        /// product4, socketprob_0 to socketprob_3, and jewel/jewel_percent 0 to 19) are separate
        /// properties, not arrays. Each column therefore has its own line in CompletarDatos, and
        /// adding a slot means adding both a property and a read.
        /// </summary>
        public int t_npc_a_item_0 { get; set; }
        public int t_npc_a_item_1 { get; set; }
        public int t_npc_a_item_2 { get; set; }
        public int t_npc_a_item_3 { get; set; }
        public int t_npc_a_item_4 { get; set; }
        public int t_npc_a_item_5 { get; set; }
        public int t_npc_a_item_6 { get; set; }
        public int t_npc_a_item_7 { get; set; }
        public int t_npc_a_item_8 { get; set; }
        public int t_npc_a_item_9 { get; set; }
        public int t_npc_a_item_10 { get; set; }
        public int t_npc_a_item_11 { get; set; }
        public int t_npc_a_item_12 { get; set; }
        public int t_npc_a_item_13 { get; set; }
        public int t_npc_a_item_14 { get; set; }
        public int t_npc_a_item_15 { get; set; }
        public int t_npc_a_item_16 { get; set; }
        public int t_npc_a_item_17 { get; set; }
        public int t_npc_a_item_18 { get; set; }
        public int t_npc_a_item_19 { get; set; }
        public int t_npc_a_item_percent_0 { get; set; }
        public int t_npc_a_item_percent_1 { get; set; }
        public int t_npc_a_item_percent_2 { get; set; }
        public int t_npc_a_item_percent_3 { get; set; }
        public int t_npc_a_item_percent_4 { get; set; }
        public int t_npc_a_item_percent_5 { get; set; }
        public int t_npc_a_item_percent_6 { get; set; }
        public int t_npc_a_item_percent_7 { get; set; }
        public int t_npc_a_item_percent_8 { get; set; }
        public int t_npc_a_item_percent_9 { get; set; }
        public int t_npc_a_item_percent_10 { get; set; }
        public int t_npc_a_item_percent_11 { get; set; }
        public int t_npc_a_item_percent_12 { get; set; }
        public int t_npc_a_item_percent_13 { get; set; }
        public int t_npc_a_item_percent_14 { get; set; }
        public int t_npc_a_item_percent_15 { get; set; }
        public int t_npc_a_item_percent_16 { get; set; }
        public int t_npc_a_item_percent_17 { get; set; }
        public int t_npc_a_item_percent_18 { get; set; }
        public int t_npc_a_item_percent_19 { get; set; }
        public int t_npc_a_minplus { get; set; }
        public int t_npc_a_maxplus { get; set; }
        public int t_npc_a_probplus { get; set; }
        public int t_npc_a_product0 { get; set; }
        public int t_npc_a_product1 { get; set; }
        public int t_npc_a_product2 { get; set; }
        public int t_npc_a_product3 { get; set; }
        public int t_npc_a_product4 { get; set; }
        public string t_npc_a_file_smc { get; set; }
        public string t_npc_a_motion_walk { get; set; }
        public string t_npc_a_motion_idle { get; set; }
        public string t_npc_a_motion_dam { get; set; }
        public string t_npc_a_motion_attack { get; set; }
        public string t_npc_a_motion_die { get; set; }
        public string t_npc_a_motion_run { get; set; }
        public string t_npc_a_motion_idle2 { get; set; }
        public string t_npc_a_motion_attack2 { get; set; }
        public float t_npc_a_scale { get; set; }
        public int t_npc_a_attribute { get; set; }
        public int t_npc_a_fireDelayCount { get; set; }
        public float t_npc_a_fireDelay0 { get; set; }
        public float t_npc_a_fireDelay1 { get; set; }
        public float t_npc_a_fireDelay2 { get; set; }
        public float t_npc_a_fireDelay3 { get; set; }
        public string t_npc_a_fireEffect0 { get; set; }
        public string t_npc_a_fireEffect1 { get; set; }
        public string t_npc_a_fireEffect2 { get; set; }
        public int t_npc_a_fireObject { get; set; }
        public float t_npc_a_fireSpeed { get; set; }
        public int t_npc_a_aitype { get; set; }
        public int t_npc_a_aiflag { get; set; }
        public int t_npc_a_aileader_flag { get; set; }
        public int t_npc_a_ai_summonHp { get; set; }
        public int t_npc_a_aileader_idx { get; set; }
        public int t_npc_a_aileader_count { get; set; }
        public int t_npc_a_crafting_category { get; set; }
        public int t_npc_a_productIndex { get; set; }
        public int t_npc_a_hit { get; set; }
        public int t_npc_a_dodge { get; set; }
        public int t_npc_a_magicavoid { get; set; }
        public int t_npc_a_job_attribute { get; set; }
        public int t_npc_a_npc_choice_trigger_count { get; set; }
        /// <summary>
        /// Kept as the raw text read from the row. Nothing here splits it or checks it against
        /// t_npc_a_npc_choice_trigger_count; the same holds for the kill trigger pair below.
        /// </summary>
        public string t_npc_a_npc_choice_trigger_ids { get; set; }
        public int t_npc_a_npc_kill_trigger_count { get; set; }
        public string t_npc_a_npc_kill_trigger_ids { get; set; }
        public int t_npc_a_createprob { get; set; }
        public int t_npc_a_socketprob_0 { get; set; }
        public int t_npc_a_socketprob_1 { get; set; }
        public int t_npc_a_socketprob_2 { get; set; }
        public int t_npc_a_socketprob_3 { get; set; }
        public int t_npc_a_jewel_0 { get; set; }
        public int t_npc_a_jewel_1 { get; set; }
        public int t_npc_a_jewel_2 { get; set; }
        public int t_npc_a_jewel_3 { get; set; }
        public int t_npc_a_jewel_4 { get; set; }
        public int t_npc_a_jewel_5 { get; set; }
        public int t_npc_a_jewel_6 { get; set; }
        public int t_npc_a_jewel_7 { get; set; }
        public int t_npc_a_jewel_8 { get; set; }
        public int t_npc_a_jewel_9 { get; set; }
        public int t_npc_a_jewel_10 { get; set; }
        public int t_npc_a_jewel_11 { get; set; }
        public int t_npc_a_jewel_12 { get; set; }
        public int t_npc_a_jewel_13 { get; set; }
        public int t_npc_a_jewel_14 { get; set; }
        public int t_npc_a_jewel_15 { get; set; }
        public int t_npc_a_jewel_16 { get; set; }
        public int t_npc_a_jewel_17 { get; set; }
        public int t_npc_a_jewel_18 { get; set; }
        public int t_npc_a_jewel_19 { get; set; }
        public int t_npc_a_jewel_percent_0 { get; set; }
        public int t_npc_a_jewel_percent_1 { get; set; }
        public int t_npc_a_jewel_percent_2 { get; set; }
        public int t_npc_a_jewel_percent_3 { get; set; }
        public int t_npc_a_jewel_percent_4 { get; set; }
        public int t_npc_a_jewel_percent_5 { get; set; }
        public int t_npc_a_jewel_percent_6 { get; set; }
        public int t_npc_a_jewel_percent_7 { get; set; }
        public int t_npc_a_jewel_percent_8 { get; set; }
        public int t_npc_a_jewel_percent_9 { get; set; }
        public int t_npc_a_jewel_percent_10 { get; set; }
        public int t_npc_a_jewel_percent_11 { get; set; }
        public int t_npc_a_jewel_percent_12 { get; set; }
        public int t_npc_a_jewel_percent_13 { get; set; }
        public int t_npc_a_jewel_percent_14 { get; set; }
        public int t_npc_a_jewel_percent_15 { get; set; }
        public int t_npc_a_jewel_percent_16 { get; set; }
        public int t_npc_a_jewel_percent_17 { get; set; }
        public int t_npc_a_jewel_percent_18 { get; set; }
        public int t_npc_a_jewel_percent_19 { get; set; }
        /// <summary>
        /// Unlike the other string properties, this one is loaded with Convert.ToString, so a
        /// column holding a number or another type becomes text instead of throwing.
        /// </summary>
        public string t_npc_a_zone_flag { get; set; }
        public int t_npc_a_extra_flag { get; set; }
        public int t_npc_a_rvr_value { get; set; }
        public int t_npc_a_rvr_grade { get; set; }
        public int t_npc_a_bound { get; set; }
        public int t_npc_a_lifetime { get; set; }

        /// <summary>
        /// Each t_npc builds its own Coneccion, passing true, when the object is created. BuscarXID
        /// is the only shown code that uses it, through Consulta.
        /// </summary>
        Coneccion cnn = new Coneccion(true);

        /// <summary>
        /// Holds the table from the last BuscarXID, or one assigned by a caller through the public
        /// setter, and stays null until either happens. CompletarDatos and Siguiente both
        /// dereference it, so calling them first throws NullReferenceException. A table set from
        /// outside must contain every column CompletarDatos reads, or the DataRow indexer throws
        /// ArgumentException at the first missing name.
        /// </summary>
        public DataTable Dt  { get; set; }

        /// <summary>
        /// Zero-based index into Dt.Rows of the row the properties were, or are about to be, filled
        /// from. BuscarXID resets it to 0 only when rows come back, Siguiente only ever increases
        /// it, and CompletarDatos reads it without a range check.
        /// </summary>
        public int FilaActual { get; set; }
        /// <summary>
        /// Formats the int argument into the SQL text (42 gives "... where a_index = 42"), runs it,
        /// stores the table in Dt and, if any row came back, loads the first one. With zero rows Dt
        /// still becomes the empty table, but FilaActual and every property keep their earlier
        /// values. The caller must check Dt.Rows.Count to tell a miss from a hit.
        /// </summary>
        public void BuscarXID(int t_npc_a_index)
        {
            // Dt is replaced before the row check, so the previous table is dropped even when the
            // new result is empty.
            Dt = cnn.Consulta(string.Format("Select * from t_npc where a_index = {0}", t_npc_a_index));

            // The guard is needed because CompletarDatos indexes Dt.Rows[FilaActual] without
            // checking. On an empty table that index would throw IndexOutOfRangeException.
            if (Dt.Rows.Count > 0)
            {
                // The reset matters because an earlier search followed by Siguiente calls can
                // leave FilaActual past the end, for example at 3 after walking a 3-row table.
                FilaActual = 0;
                // Only the first matching row is loaded here. Any further rows are reached by
                // calling Siguiente and then CompletarDatos.
                CompletarDatos();
            }
        }
        /// <summary>
        /// Copies the row at FilaActual into every property in column order, overwriting what was
        /// there without clearing anything first. It needs a non-null Dt, 0 &lt;= FilaActual &lt;
        /// Dt.Rows.Count, and every named column present. An exception partway leaves the
        /// properties already assigned holding the new row and the rest holding the old one. For
        /// example, a DBNull in a_descr updates t_npc_a_index, t_npc_a_enable and t_npc_a_name but
        /// leaves every later property unchanged.
        /// </summary>
        public void CompletarDatos()
        {
            // The row is fetched once and reused for every column read. An out-of-range FilaActual
            // throws here, before any property changes.
            DataRow row = Dt.Rows[FilaActual];
            t_npc_a_index = Convert.ToInt32(row["a_index"]);
            t_npc_a_enable = Convert.ToInt32(row["a_enable"]);
            t_npc_a_name = (string)row["a_name"];
            t_npc_a_descr = (string)row["a_descr"];
            t_npc_a_descr_long = (string)row["a_descr_long"];
            t_npc_a_name_usa = (string)row["a_name_usa"];
            t_npc_a_descr_usa = (string)row["a_descr_usa"];
            t_npc_a_name_spn = (string)row["a_name_spn"];
            t_npc_a_descr_spn = (string)row["a_descr_spn"];
            t_npc_a_name_ger = (string)row["a_name_ger"];
            t_npc_a_descr_ger = (string)row["a_descr_ger"];
            t_npc_a_name_mex = (string)row["a_name_mex"];
            t_npc_a_descr_mex = (string)row["a_descr_mex"];
            t_npc_a_name_brz = (string)row["a_name_brz"];
            t_npc_a_descr_brz = (string)row["a_descr_brz"];
            t_npc_a_name_frc = (string)row["a_name_frc"];
            t_npc_a_descr_frc = (string)row["a_descr_frc"];
            t_npc_a_name_ita = (string)row["a_name_ita"];
            t_npc_a_descr_ita = (string)row["a_descr_ita"];
            t_npc_a_name_pld = (string)row["a_name_pld"];
            t_npc_a_descr_pld = (string)row["a_descr_pld"];
            t_npc_a_name_rus = (string)row["a_name_rus"];
            t_npc_a_descr_rus = (string)row["a_descr_rus"];
            t_npc_a_family = Convert.ToInt32(row["a_family"]);
            t_npc_a_skillmaster = Convert.ToInt32(row["a_skillmaster"]);
            t_npc_a_flag = Convert.ToInt32(row["a_flag"]);
            t_npc_a_flag1 = Convert.ToInt32(row["a_flag1"]);
            t_npc_a_state_flag = Convert.ToInt32(row["a_state_flag"]);
            t_npc_a_level = Convert.ToInt32(row["a_level"]);
            t_npc_a_exp = Convert.ToInt32(row["a_exp"]);
            t_npc_a_prize = Convert.ToInt32(row["a_prize"]);
            // a_sight is the first float unbox. If the source returns doubles for float columns,
            // the load fails here, after only the properties above have been updated.
            t_npc_a_sight = (float)row["a_sight"];
            t_npc_a_size = (float)row["a_size"];
            t_npc_a_move_area = Convert.ToInt32(row["a_move_area"]);
            t_npc_a_attack_area = (float)row["a_attack_area"];
            t_npc_a_skill_point = Convert.ToInt32(row["a_skill_point"]);
            t_npc_a_sskill_master = Convert.ToInt32(row["a_sskill_master"]);
            t_npc_a_str = Convert.ToInt32(row["a_str"]);
            t_npc_a_dex = Convert.ToInt32(row["a_dex"]);
            t_npc_a_int = Convert.ToInt32(row["a_int"]);
            t_npc_a_con = Convert.ToInt32(row["a_con"]);
            t_npc_a_attack = Convert.ToInt32(row["a_attack"]);
            t_npc_a_magic = Convert.ToInt32(row["a_magic"]);
            t_npc_a_defense = Convert.ToInt32(row["a_defense"]);
            t_npc_a_resist = Convert.ToInt32(row["a_resist"]);
            t_npc_a_attacklevel = Convert.ToInt32(row["a_attacklevel"]);
            t_npc_a_defenselevel = Convert.ToInt32(row["a_defenselevel"]);
            t_npc_a_hp = Convert.ToInt32(row["a_hp"]);
            t_npc_a_mp = Convert.ToInt32(row["a_mp"]);
            t_npc_a_attackType = Convert.ToInt32(row["a_attackType"]);
            t_npc_a_attackSpeed = Convert.ToInt32(row["a_attackSpeed"]);
            t_npc_a_recover_hp = Convert.ToInt32(row["a_recover_hp"]);
            t_npc_a_recover_mp = Convert.ToInt32(row["a_recover_mp"]);
            t_npc_a_walk_speed = (float)row["a_walk_speed"];
            t_npc_a_run_speed = (float)row["a_run_speed"];
            t_npc_a_skill0 = (string)row["a_skill0"];
            t_npc_a_skill1 = (string)row["a_skill1"];
            t_npc_a_skill2 = (string)row["a_skill2"];
            t_npc_a_skill3 = (string)row["a_skill3"];
            t_npc_a_item_0 = Convert.ToInt32(row["a_item_0"]);
            t_npc_a_item_1 = Convert.ToInt32(row["a_item_1"]);
            t_npc_a_item_2 = Convert.ToInt32(row["a_item_2"]);
            t_npc_a_item_3 = Convert.ToInt32(row["a_item_3"]);
            t_npc_a_item_4 = Convert.ToInt32(row["a_item_4"]);
            t_npc_a_item_5 = Convert.ToInt32(row["a_item_5"]);
            t_npc_a_item_6 = Convert.ToInt32(row["a_item_6"]);
            t_npc_a_item_7 = Convert.ToInt32(row["a_item_7"]);
            t_npc_a_item_8 = Convert.ToInt32(row["a_item_8"]);
            t_npc_a_item_9 = Convert.ToInt32(row["a_item_9"]);
            t_npc_a_item_10 = Convert.ToInt32(row["a_item_10"]);
            t_npc_a_item_11 = Convert.ToInt32(row["a_item_11"]);
            t_npc_a_item_12 = Convert.ToInt32(row["a_item_12"]);
            t_npc_a_item_13 = Convert.ToInt32(row["a_item_13"]);
            t_npc_a_item_14 = Convert.ToInt32(row["a_item_14"]);
            t_npc_a_item_15 = Convert.ToInt32(row["a_item_15"]);
            t_npc_a_item_16 = Convert.ToInt32(row["a_item_16"]);
            t_npc_a_item_17 = Convert.ToInt32(row["a_item_17"]);
            t_npc_a_item_18 = Convert.ToInt32(row["a_item_18"]);
            t_npc_a_item_19 = Convert.ToInt32(row["a_item_19"]);
            t_npc_a_item_percent_0 = Convert.ToInt32(row["a_item_percent_0"]);
            t_npc_a_item_percent_1 = Convert.ToInt32(row["a_item_percent_1"]);
            t_npc_a_item_percent_2 = Convert.ToInt32(row["a_item_percent_2"]);
            t_npc_a_item_percent_3 = Convert.ToInt32(row["a_item_percent_3"]);
            t_npc_a_item_percent_4 = Convert.ToInt32(row["a_item_percent_4"]);
            t_npc_a_item_percent_5 = Convert.ToInt32(row["a_item_percent_5"]);
            t_npc_a_item_percent_6 = Convert.ToInt32(row["a_item_percent_6"]);
            t_npc_a_item_percent_7 = Convert.ToInt32(row["a_item_percent_7"]);
            t_npc_a_item_percent_8 = Convert.ToInt32(row["a_item_percent_8"]);
            t_npc_a_item_percent_9 = Convert.ToInt32(row["a_item_percent_9"]);
            t_npc_a_item_percent_10 = Convert.ToInt32(row["a_item_percent_10"]);
            t_npc_a_item_percent_11 = Convert.ToInt32(row["a_item_percent_11"]);
            t_npc_a_item_percent_12 = Convert.ToInt32(row["a_item_percent_12"]);
            t_npc_a_item_percent_13 = Convert.ToInt32(row["a_item_percent_13"]);
            t_npc_a_item_percent_14 = Convert.ToInt32(row["a_item_percent_14"]);
            t_npc_a_item_percent_15 = Convert.ToInt32(row["a_item_percent_15"]);
            t_npc_a_item_percent_16 = Convert.ToInt32(row["a_item_percent_16"]);
            t_npc_a_item_percent_17 = Convert.ToInt32(row["a_item_percent_17"]);
            t_npc_a_item_percent_18 = Convert.ToInt32(row["a_item_percent_18"]);
            t_npc_a_item_percent_19 = Convert.ToInt32(row["a_item_percent_19"]);
            t_npc_a_minplus = Convert.ToInt32(row["a_minplus"]);
            t_npc_a_maxplus = Convert.ToInt32(row["a_maxplus"]);
            t_npc_a_probplus = Convert.ToInt32(row["a_probplus"]);
            t_npc_a_product0 = Convert.ToInt32(row["a_product0"]);
            t_npc_a_product1 = Convert.ToInt32(row["a_product1"]);
            t_npc_a_product2 = Convert.ToInt32(row["a_product2"]);
            t_npc_a_product3 = Convert.ToInt32(row["a_product3"]);
            t_npc_a_product4 = Convert.ToInt32(row["a_product4"]);
            t_npc_a_file_smc = (string)row["a_file_smc"];
            t_npc_a_motion_walk = (string)row["a_motion_walk"];
            t_npc_a_motion_idle = (string)row["a_motion_idle"];
            t_npc_a_motion_dam = (string)row["a_motion_dam"];
            t_npc_a_motion_attack = (string)row["a_motion_attack"];
            t_npc_a_motion_die = (string)row["a_motion_die"];
            t_npc_a_motion_run = (string)row["a_motion_run"];
            t_npc_a_motion_idle2 = (string)row["a_motion_idle2"];
            t_npc_a_motion_attack2 = (string)row["a_motion_attack2"];
            t_npc_a_scale = (float)row["a_scale"];
            t_npc_a_attribute = Convert.ToInt32(row["a_attribute"]);
            t_npc_a_fireDelayCount = Convert.ToInt32(row["a_fireDelayCount"]);
            t_npc_a_fireDelay0 = (float)row["a_fireDelay0"];
            t_npc_a_fireDelay1 = (float)row["a_fireDelay1"];
            t_npc_a_fireDelay2 = (float)row["a_fireDelay2"];
            t_npc_a_fireDelay3 = (float)row["a_fireDelay3"];
            t_npc_a_fireEffect0 = (string)row["a_fireEffect0"];
            t_npc_a_fireEffect1 = (string)row["a_fireEffect1"];
            t_npc_a_fireEffect2 = (string)row["a_fireEffect2"];
            t_npc_a_fireObject = Convert.ToInt32(row["a_fireObject"]);
            t_npc_a_fireSpeed = (float)row["a_fireSpeed"];
            t_npc_a_aitype = Convert.ToInt32(row["a_aitype"]);
            t_npc_a_aiflag = Convert.ToInt32(row["a_aiflag"]);
            t_npc_a_aileader_flag = Convert.ToInt32(row["a_aileader_flag"]);
            t_npc_a_ai_summonHp = Convert.ToInt32(row["a_ai_summonHp"]);
            t_npc_a_aileader_idx = Convert.ToInt32(row["a_aileader_idx"]);
            t_npc_a_aileader_count = Convert.ToInt32(row["a_aileader_count"]);
            t_npc_a_crafting_category = Convert.ToInt32(row["a_crafting_category"]);
            t_npc_a_productIndex = Convert.ToInt32(row["a_productIndex"]);
            t_npc_a_hit = Convert.ToInt32(row["a_hit"]);
            t_npc_a_dodge = Convert.ToInt32(row["a_dodge"]);
            t_npc_a_magicavoid = Convert.ToInt32(row["a_magicavoid"]);
            t_npc_a_job_attribute = Convert.ToInt32(row["a_job_attribute"]);
            t_npc_a_npc_choice_trigger_count = Convert.ToInt32(row["a_npc_choice_trigger_count"]);
            t_npc_a_npc_choice_trigger_ids = (string)row["a_npc_choice_trigger_ids"];
            t_npc_a_npc_kill_trigger_count = Convert.ToInt32(row["a_npc_kill_trigger_count"]);
            t_npc_a_npc_kill_trigger_ids = (string)row["a_npc_kill_trigger_ids"];
            t_npc_a_createprob = Convert.ToInt32(row["a_createprob"]);
            t_npc_a_socketprob_0 = Convert.ToInt32(row["a_socketprob_0"]);
            t_npc_a_socketprob_1 = Convert.ToInt32(row["a_socketprob_1"]);
            t_npc_a_socketprob_2 = Convert.ToInt32(row["a_socketprob_2"]);
            t_npc_a_socketprob_3 = Convert.ToInt32(row["a_socketprob_3"]);
            t_npc_a_jewel_0 = Convert.ToInt32(row["a_jewel_0"]);
            t_npc_a_jewel_1 = Convert.ToInt32(row["a_jewel_1"]);
            t_npc_a_jewel_2 = Convert.ToInt32(row["a_jewel_2"]);
            t_npc_a_jewel_3 = Convert.ToInt32(row["a_jewel_3"]);
            t_npc_a_jewel_4 = Convert.ToInt32(row["a_jewel_4"]);
            t_npc_a_jewel_5 = Convert.ToInt32(row["a_jewel_5"]);
            t_npc_a_jewel_6 = Convert.ToInt32(row["a_jewel_6"]);
            t_npc_a_jewel_7 = Convert.ToInt32(row["a_jewel_7"]);
            t_npc_a_jewel_8 = Convert.ToInt32(row["a_jewel_8"]);
            t_npc_a_jewel_9 = Convert.ToInt32(row["a_jewel_9"]);
            t_npc_a_jewel_10 = Convert.ToInt32(row["a_jewel_10"]);
            t_npc_a_jewel_11 = Convert.ToInt32(row["a_jewel_11"]);
            t_npc_a_jewel_12 = Convert.ToInt32(row["a_jewel_12"]);
            t_npc_a_jewel_13 = Convert.ToInt32(row["a_jewel_13"]);
            t_npc_a_jewel_14 = Convert.ToInt32(row["a_jewel_14"]);
            t_npc_a_jewel_15 = Convert.ToInt32(row["a_jewel_15"]);
            t_npc_a_jewel_16 = Convert.ToInt32(row["a_jewel_16"]);
            t_npc_a_jewel_17 = Convert.ToInt32(row["a_jewel_17"]);
            t_npc_a_jewel_18 = Convert.ToInt32(row["a_jewel_18"]);
            t_npc_a_jewel_19 = Convert.ToInt32(row["a_jewel_19"]);
            t_npc_a_jewel_percent_0 = Convert.ToInt32(row["a_jewel_percent_0"]);
            t_npc_a_jewel_percent_1 = Convert.ToInt32(row["a_jewel_percent_1"]);
            t_npc_a_jewel_percent_2 = Convert.ToInt32(row["a_jewel_percent_2"]);
            t_npc_a_jewel_percent_3 = Convert.ToInt32(row["a_jewel_percent_3"]);
            t_npc_a_jewel_percent_4 = Convert.ToInt32(row["a_jewel_percent_4"]);
            t_npc_a_jewel_percent_5 = Convert.ToInt32(row["a_jewel_percent_5"]);
            t_npc_a_jewel_percent_6 = Convert.ToInt32(row["a_jewel_percent_6"]);
            t_npc_a_jewel_percent_7 = Convert.ToInt32(row["a_jewel_percent_7"]);
            t_npc_a_jewel_percent_8 = Convert.ToInt32(row["a_jewel_percent_8"]);
            t_npc_a_jewel_percent_9 = Convert.ToInt32(row["a_jewel_percent_9"]);
            t_npc_a_jewel_percent_10 = Convert.ToInt32(row["a_jewel_percent_10"]);
            t_npc_a_jewel_percent_11 = Convert.ToInt32(row["a_jewel_percent_11"]);
            t_npc_a_jewel_percent_12 = Convert.ToInt32(row["a_jewel_percent_12"]);
            t_npc_a_jewel_percent_13 = Convert.ToInt32(row["a_jewel_percent_13"]);
            t_npc_a_jewel_percent_14 = Convert.ToInt32(row["a_jewel_percent_14"]);
            t_npc_a_jewel_percent_15 = Convert.ToInt32(row["a_jewel_percent_15"]);
            t_npc_a_jewel_percent_16 = Convert.ToInt32(row["a_jewel_percent_16"]);
            t_npc_a_jewel_percent_17 = Convert.ToInt32(row["a_jewel_percent_17"]);
            t_npc_a_jewel_percent_18 = Convert.ToInt32(row["a_jewel_percent_18"]);
            t_npc_a_jewel_percent_19 = Convert.ToInt32(row["a_jewel_percent_19"]);
            t_npc_a_zone_flag = Convert.ToString(row["a_zone_flag"]);
            t_npc_a_extra_flag = Convert.ToInt32(row["a_extra_flag"]);
            t_npc_a_rvr_value = Convert.ToInt32(row["a_rvr_value"]);
            t_npc_a_rvr_grade = Convert.ToInt32(row["a_rvr_grade"]);
            t_npc_a_bound = Convert.ToInt32(row["a_bound"]);
            // a_lifetime is read last, so reaching the end of this method means every property now
            // reflects row FilaActual.
            t_npc_a_lifetime = Convert.ToInt32(row["a_lifetime"]);

        }
        /// <summary>
        /// Moves the cursor one row forward and reports whether it still lands inside Dt. It does
        /// not load the row, so callers must call CompletarDatos after each true result. With 3
        /// rows starting at 0, calls return true (1), true (2), then false (3). Later calls keep
        /// incrementing to 4, 5 and stay false, while the properties still hold the last row
        /// loaded.
        /// </summary>
        public  bool Siguiente()
        {
            bool bRes = false;
            // The increment comes before the bound check, so after the first false return
            // FilaActual equals Dt.Rows.Count, which is out of range for CompletarDatos.
            FilaActual +=1;

            // After a search that found no rows, Count is 0, so this test is false whatever value
            // FilaActual was left holding.
            if (FilaActual < Dt.Rows.Count)
            {
                bRes = true;
            }
            return bRes;
        }
    }
}
