/*
 * Looks up rows of the t_attack_pet table through a Coneccion and copies one row at a time into
 * typed properties. BuscarxID runs the query, keeps the whole result in Dt, points FilaActual at
 * the first row and loads it. CompletarDatos reads whichever row FilaActual points to, and
 * Siguiente only moves that cursor. To walk several rows, a caller calls Siguiente and then
 * CompletarDatos each time Siguiente returns true. If a lookup finds no rows, the properties keep
 * whatever values an earlier load gave them.
 */
using System;
using System.Linq;

namespace Torvorio.DATA_DB
{
    public class t_attack_pet
    {
        /// <summary>
        /// Each instance creates its own Coneccion, built with the argument true, and every query
        /// of this instance goes through it.
        /// </summary>
        Torvorio.DATA_CNN.Coneccion cnn = new Torvorio.DATA_CNN.Coneccion(true);

        /// <summary>
        /// Each property holds the table column of the same name after its class prefix, so
        /// t_attack_pet_a_str is read from a_str and t_attack_pet_a_maxHP from a_maxHP.
        /// </summary>
        public Int32 t_attack_pet_a_index { get; set; }
        public Int32 t_attack_pet_a_enable { get; set; }
        public Int32 t_attack_pet_a_type { get; set; }
        public string t_attack_pet_a_name { get; set; }     
        public Int32 t_attack_pet_a_str { get; set; }
        public Int32 t_attack_pet_a_con { get; set; }   
        public Int32 t_attack_pet_a_dex { get; set; }
        public Int32 t_attack_pet_a_int { get; set; }
        public Int32 t_attack_pet_a_item_idx { get; set; }
        public Int32 t_attack_pet_a_maxFaith { get; set; }
        public Int32 t_attack_pet_a_maxStm { get; set; }
        public Int32 t_attack_pet_a_maxHP { get; set; }
        public Int32 t_attack_pet_a_maxMP { get; set; }
        public Int32 t_attack_pet_a_recoverHP { get; set; }
        public Int32 t_attack_pet_a_recoverMP { get; set; }
        public Int32 t_attack_pet_a_delay { get; set; }
        public Int32 t_attack_pet_a_AISlot { get; set; }
        public Int32 t_attack_pet_a_after_dead { get; set; }
        public Int32 t_attack_pet_a_attack { get; set; }
        public Int32 t_attack_pet_a_defence { get; set; }
        public Int32 t_attack_pet_a_Mattack { get; set; }
        public Int32 t_attack_pet_a_Mdefence { get; set; }
        public Int32 t_attack_pet_a_hitpoint { get; set; }
        public Int32 t_attack_pet_a_avoidpoint { get; set; }
        public Int32 t_attack_pet_a_Mavoidpoint { get; set; }
        public Int32 t_attack_pet_a_attackSpeed { get; set; }
        public Int32 t_attack_pet_a_deadly { get; set; }
        public Int32 t_attack_pet_a_critical { get; set; }
        public Int32 t_attack_pet_a_awful { get; set; }
        public Int32 t_attack_pet_a_strong { get; set; }
        public Int32 t_attack_pet_a_normal { get; set; }
        public Int32 t_attack_pet_a_week { get; set; }
        public Int32 t_attack_pet_a_bagic_skill1 { get; set; }
        public Int32 t_attack_pet_a_bagic_skill2 { get; set; }
        public Int32 t_attack_pet_a_flag { get; set; }
        public Int32 t_attack_pet_a_trans_type { get; set; }
        public Int32 t_attack_pet_a_trans_start { get; set; }
        public Int32 t_attack_pet_a_trans_end { get; set; }
        public string t_attack_pet_a_smcFileName_1 { get; set; }
        public string t_attack_pet_a_smcFileName_2 { get; set; }
        public string t_attack_pet_a_ani_idle1_1 { get; set; }
        public string t_attack_pet_a_ani_idle2_1 { get; set; }
        public string t_attack_pet_a_ani_attack1_1 { get; set; }
        public string t_attack_pet_a_ani_attack2_1 { get; set; }
        public string t_attack_pet_a_ani_damage_1 { get; set; }
        public string t_attack_pet_a_ani_die_1 { get; set; }
        public string t_attack_pet_a_ani_walk_1 { get; set; }
        public string t_attack_pet_a_ani_run_1 { get; set; }
        public string t_attack_pet_a_ani_levelup_1 { get; set; }
        public Int32 t_attack_pet_a_mount_1 { get; set; }
        public Int32 t_attack_pet_a_summon_skill_1 { get; set; }
        public Int32 t_attack_pet_a_speed_1 { get; set; }
        public string t_attack_pet_a_ani_idle1_2 { get; set; }
        public string t_attack_pet_a_ani_idle2_2 { get; set; }
        public string t_attack_pet_a_ani_attack1_2 { get; set; }
        public string t_attack_pet_a_ani_attack2_2 { get; set; }
        public string t_attack_pet_a_ani_damage_2 { get; set; }
        public string t_attack_pet_a_ani_die_2 { get; set; }
        public string t_attack_pet_a_ani_walk_2 { get; set; }
        public string t_attack_pet_a_ani_run_2 { get; set; }
        public string t_attack_pet_a_ani_levelup_2 { get; set; }
        public Int32 t_attack_pet_a_mount_2 { get; set; }
        public Int32 t_attack_pet_a_summon_skill_2 { get; set; }
        public Int32 t_attack_pet_a_speed_2 { get; set; }

        /// <summary>
        /// Holds the result of the last BuscarxID call. It is null until then, so CompletarDatos or
        /// Siguiente called first throw NullReferenceException.
        /// </summary>
        public System.Data.DataTable Dt { get; set; }
        /// <summary>
        /// Zero-based index into Dt.Rows for the row CompletarDatos loads. Only BuscarxID resets
        /// it, and only when it finds rows.
        /// </summary>
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// The id is formatted into the SQL text as a decimal number, so 12 gives "Select * from
        /// t_attack_pet where a_index = 12". On zero rows neither FilaActual nor the properties
        /// change, so callers should check Dt.Rows.Count to tell a miss from a hit.
        /// </summary>
        public void BuscarxID(Int32 t_attack_pet_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_attack_pet where a_index = {0}", t_attack_pet_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            // FilaActual must be from 0 to Rows.Count - 1, or indexing throws
            // IndexOutOfRangeException.
            System.Data.DataRow row = Dt.Rows[FilaActual];

            // An (Int32) cast unboxes, so it works only when the column really holds Int32. A
            // smallint or tinyint value, or DBNull, throws InvalidCastException. Columns read with
            // Convert.ToInt32 accept other numeric types but still throw on DBNull.
            t_attack_pet_a_index = (Int32)row["a_index"];
            // A (string) cast of a DBNull column throws InvalidCastException rather than giving
            // null, so every text column read here must hold a value.
            t_attack_pet_a_name = (string)row["a_name"];
            t_attack_pet_a_enable = Convert.ToInt32(row["a_enable"]);
            t_attack_pet_a_type = Convert.ToInt32(row["a_type"]);
            t_attack_pet_a_smcFileName_1 = (string)row["a_smcFileName_1"];
            t_attack_pet_a_ani_idle1_1 = (string)row["a_ani_idle1_1"];
            t_attack_pet_a_ani_idle2_1 = (string)row["a_ani_idle2_1"];	
            t_attack_pet_a_ani_attack1_1 = (string)row["a_ani_attack1_1"];
            t_attack_pet_a_ani_attack2_1 = (string)row["a_ani_attack2_1"];
            t_attack_pet_a_ani_damage_1 = (string)row["a_ani_damage_1"];
            t_attack_pet_a_ani_die_1 = (string)row["a_ani_die_1"];
            t_attack_pet_a_ani_walk_1 = (string)row["a_ani_walk_1"];
            t_attack_pet_a_ani_run_1 = (string)row["a_ani_run_1"];
            t_attack_pet_a_ani_levelup_1 = (string)row["a_ani_levelup_1"];
            // The mount, summon skill and speed values of the first set go through
            // Convert.ToInt32, so these columns may use any numeric width.
            t_attack_pet_a_mount_1 = Convert.ToInt32(row["a_mount_1"]);
            t_attack_pet_a_summon_skill_1 = Convert.ToInt32(row["a_summon_skill_1"]);
            t_attack_pet_a_speed_1 = Convert.ToInt32(row["a_speed_1"]);
            t_attack_pet_a_smcFileName_2 = (string)row["a_smcFileName_2"];
            t_attack_pet_a_ani_idle1_2 = (string)row["a_ani_idle1_2"];
            t_attack_pet_a_ani_idle2_2 = (string)row["a_ani_idle2_2"];
            t_attack_pet_a_ani_attack1_2 = (string)row["a_ani_attack1_2"];
            t_attack_pet_a_ani_attack2_2 = (string)row["a_ani_attack2_2"];
            t_attack_pet_a_ani_damage_2 = (string)row["a_ani_damage_2"];
            t_attack_pet_a_ani_die_2 = (string)row["a_ani_die_2"];
            t_attack_pet_a_ani_walk_2 = (string)row["a_ani_walk_2"];
            t_attack_pet_a_ani_run_2 = (string)row["a_ani_run_2"];
            t_attack_pet_a_ani_levelup_2 = (string)row["a_ani_levelup_2"];
            t_attack_pet_a_mount_2 = Convert.ToInt32(row["a_mount_2"]);
            t_attack_pet_a_summon_skill_2 = Convert.ToInt32(row["a_summon_skill_2"]);
            t_attack_pet_a_speed_2 = Convert.ToInt32(row["a_speed_2"]);
            // From here the stat block uses direct casts, except delay, after_dead, the two bagic
            // skills, flag and the trans fields, which use Convert.
            t_attack_pet_a_str = (Int32)row["a_str"];
            t_attack_pet_a_con = (Int32)row["a_con"];
            t_attack_pet_a_dex = (Int32)row["a_dex"];
            t_attack_pet_a_int = (Int32)row["a_int"];
            t_attack_pet_a_item_idx = (Int32)row["a_item_idx"];
            t_attack_pet_a_maxFaith = (Int32)row["a_maxFaith"];
            t_attack_pet_a_maxStm = (Int32)row["a_maxStm"];
            t_attack_pet_a_maxHP = (Int32)row["a_maxHP"];
            t_attack_pet_a_maxMP = (Int32)row["a_maxMP"];
            t_attack_pet_a_recoverHP = (Int32)row["a_recoverHP"];
            t_attack_pet_a_recoverMP = (Int32)row["a_recoverMP"];
            t_attack_pet_a_delay = Convert.ToInt32(row["a_delay"]);
            t_attack_pet_a_AISlot = (Int32)row["a_AISlot"];
            t_attack_pet_a_after_dead = Convert.ToInt32(row["a_after_dead"]);
            t_attack_pet_a_attack = (Int32)row["a_attack"];
            t_attack_pet_a_Mattack = (Int32)row["a_Mattack"];
            t_attack_pet_a_defence = (Int32)row["a_defence"];
            t_attack_pet_a_Mdefence = (Int32)row["a_Mdefence"];
            t_attack_pet_a_hitpoint = (Int32)row["a_hitpoint"];
            t_attack_pet_a_avoidpoint = (Int32)row["a_avoidpoint"];
            t_attack_pet_a_Mavoidpoint = (Int32)row["a_Mavoidpoint"];
            t_attack_pet_a_attackSpeed = (Int32)row["a_attackSpeed"];
            t_attack_pet_a_deadly = (Int32)row["a_deadly"];
            t_attack_pet_a_critical = (Int32)row["a_critical"];
            t_attack_pet_a_awful = (Int32)row["a_awful"];
            t_attack_pet_a_strong = (Int32)row["a_strong"];
            t_attack_pet_a_normal = (Int32)row["a_normal"];
            t_attack_pet_a_week = (Int32)row["a_week"];
            t_attack_pet_a_bagic_skill1 = Convert.ToInt32(row["a_bagic_skill1"]);
            t_attack_pet_a_bagic_skill2 = Convert.ToInt32(row["a_bagic_skill2"]);
            t_attack_pet_a_flag = Convert.ToInt32(row["a_flag"]);
            t_attack_pet_a_trans_type = Convert.ToInt32(row["a_trans_type"]);
            t_attack_pet_a_trans_start = Convert.ToInt32(row["a_trans_start"]);
            t_attack_pet_a_trans_end = Convert.ToInt32(row["a_trans_end"]);
            
        }
        /// <summary>
        /// Increments before comparing, so with 3 rows it moves 0→1 (true), 1→2 (true), then 2→3
        /// (false). After false, FilaActual equals Rows.Count and CompletarDatos would throw. It
        /// does not load the row itself.
        /// </summary>
        public Boolean Siguiente()
        {
            Boolean rt = false;
            FilaActual++;
            if (FilaActual < Dt.Rows.Count)
            {
                rt = true;
            }
            return rt;
        }
    }
}
