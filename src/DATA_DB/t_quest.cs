/*
 * Loads one row of the t_quest table into a flat set of properties, one per column. BuscarxID runs
 * a select by a_index through the object's own Coneccion and stores the result in Dt. When at
 * least one row comes back, it points FilaActual at the first row and calls CompletarDatos.
 * CompletarDatos copies the row at FilaActual into the properties, so Dt and FilaActual are the
 * state the two methods share and must be set before it runs. When the query returns no rows, the
 * properties keep whatever values they held before.
 */
using System;
using System.Linq;
using System.Data;
using Torvorio.DATA_CNN;

namespace Torvorio.DATA_DB
{
    public class t_quest
    {
        /// <summary>
        /// Each t_quest object builds its own Coneccion when it is constructed, and every BuscarxID
        /// call on that object goes through this one instance.
        /// </summary>
        Coneccion cnn = new Coneccion(true);
        /// <summary>
        /// Properties start at the type defaults (0 or null) and change only when CompletarDatos
        /// reads a row. Each one takes the column whose name follows the t_quest_ prefix, so
        /// t_quest_a_name comes from a_name.
        /// </summary>
        public int t_quest_a_index { get; set; }
        public string t_quest_a_name { get; set; }
        public string t_quest_a_desc { get; set; }
        public string t_quest_a_desc2 { get; set; }
        public string t_quest_a_desc3 { get; set; }
        public int t_quest_a_type1 { get; set; }
        public int t_quest_a_type2 { get; set; }
        public int t_quest_a_enable { get; set; }
        public int t_quest_a_prequest_num { get; set; }
        public int t_quest_a_start_type { get; set; }
        public int t_quest_a_start_data { get; set; }
        public int t_quest_a_start_npc_zone_num { get; set; }
        public int t_quest_a_prize_npc { get; set; }
        public int t_quest_a_prize_npc_zone_num { get; set; }
        public int t_quest_a_need_exp { get; set; }
        public int t_quest_a_need_min_level { get; set; }
        public int t_quest_a_need_max_level { get; set; }
        public int t_quest_a_need_job { get; set; }
        /// <summary>
        /// The needed item ids and counts are five numbered slots, 0 to 4, and each property is
        /// loaded from the column with the same digit.
        /// </summary>
        public int t_quest_a_need_item0 { get; set; }
        public int t_quest_a_need_item1 { get; set; }
        public int t_quest_a_need_item2 { get; set; }
        public int t_quest_a_need_item3 { get; set; }
        public int t_quest_a_need_item4 { get; set; }
        public int t_quest_a_need_item_count0 { get; set; }
        public int t_quest_a_need_item_count1 { get; set; }
        public int t_quest_a_need_item_count2 { get; set; }
        public int t_quest_a_need_item_count3 { get; set; }
        public int t_quest_a_need_item_count4 { get; set; }
        public int t_quest_a_need_rvr_type { get; set; }
        public int t_quest_a_need_rvr_grade { get; set; }
        /// <summary>
        /// There are three condition groups, 0 to 2, each with a type, index, num and four data
        /// values. The data properties follow condition{group}_data{n}, so
        /// t_quest_a_condition1_data2 holds column a_condition1_data2.
        /// </summary>
        public int t_quest_a_condition0_type { get; set; }
        public int t_quest_a_condition1_type { get; set; }
        public int t_quest_a_condition2_type { get; set; }
        public int t_quest_a_condition0_index { get; set; }
        public int t_quest_a_condition1_index { get; set; }
        public int t_quest_a_condition2_index { get; set; }
        public int t_quest_a_condition0_num { get; set; }
        public int t_quest_a_condition1_num { get; set; }
        public int t_quest_a_condition2_num { get; set; }
        public int t_quest_a_condition0_data0 { get; set; }
        public int t_quest_a_condition0_data1 { get; set; }
        public int t_quest_a_condition0_data2 { get; set; }
        public int t_quest_a_condition0_data3 { get; set; }
        public int t_quest_a_condition1_data0 { get; set; }
        public int t_quest_a_condition1_data1 { get; set; }
        public int t_quest_a_condition1_data2 { get; set; }
        public int t_quest_a_condition1_data3 { get; set; }
        public int t_quest_a_condition2_data0 { get; set; }
        public int t_quest_a_condition2_data1 { get; set; }
        public int t_quest_a_condition2_data2 { get; set; }
        public int t_quest_a_condition2_data3 { get; set; }
        /// <summary>
        /// There are five fixed prize slots, 0 to 4. Unlike the other numeric fields, the prize
        /// data values are long, so they can hold values past int.MaxValue (2147483647).
        /// </summary>
        public int t_quest_a_prize_type0 { get; set; }
        public int t_quest_a_prize_type1 { get; set; }
        public int t_quest_a_prize_type2 { get; set; }
        public int t_quest_a_prize_type3 { get; set; }
        public int t_quest_a_prize_type4 { get; set; }
        public int t_quest_a_prize_index0 { get; set; }
        public int t_quest_a_prize_index1 { get; set; }
        public int t_quest_a_prize_index2 { get; set; }
        public int t_quest_a_prize_index3 { get; set; }
        public int t_quest_a_prize_index4 { get; set; }
        public long t_quest_a_prize_data0 { get; set; }
        public long t_quest_a_prize_data1 { get; set; }
        public long t_quest_a_prize_data2 { get; set; }
        public long t_quest_a_prize_data3 { get; set; }
        public long t_quest_a_prize_data4 { get; set; }
        public int t_quest_a_option_prize { get; set; }
        /// <summary>
        /// There are seven optional prize slots, 0 to 6, each with type, index, data and plus
        /// values. The optional prize data is int, not long like the fixed prize data above.
        /// </summary>
        public int t_quest_a_opt_prize_type0 { get; set; }
        public int t_quest_a_opt_prize_type1 { get; set; }
        public int t_quest_a_opt_prize_type2 { get; set; }
        public int t_quest_a_opt_prize_type3 { get; set; }
        public int t_quest_a_opt_prize_type4 { get; set; }
        public int t_quest_a_opt_prize_type5 { get; set; }
        public int t_quest_a_opt_prize_type6 { get; set; }
        public int t_quest_a_opt_prize_index0 { get; set; }
        public int t_quest_a_opt_prize_index1 { get; set; }
        public int t_quest_a_opt_prize_index2 { get; set; }
        public int t_quest_a_opt_prize_index3 { get; set; }
        public int t_quest_a_opt_prize_index4 { get; set; }
        public int t_quest_a_opt_prize_index5 { get; set; }
        public int t_quest_a_opt_prize_index6 { get; set; }
        public int t_quest_a_opt_prize_data0 { get; set; }
        public int t_quest_a_opt_prize_data1 { get; set; }
        public int t_quest_a_opt_prize_data2 { get; set; }
        public int t_quest_a_opt_prize_data3 { get; set; }
        public int t_quest_a_opt_prize_data4 { get; set; }
        public int t_quest_a_opt_prize_data5 { get; set; }
        public int t_quest_a_opt_prize_data6 { get; set; }
        public int t_quest_a_opt_prize_plus0 { get; set; }
        public int t_quest_a_opt_prize_plus1 { get; set; }
        public int t_quest_a_opt_prize_plus2 { get; set; }
        public int t_quest_a_opt_prize_plus3 { get; set; }
        public int t_quest_a_opt_prize_plus4 { get; set; }
        public int t_quest_a_opt_prize_plus5 { get; set; }
        public int t_quest_a_opt_prize_plus6 { get; set; }
        public int t_quest_a_only_opt_prize { get; set; }
        /// <summary>
        /// The start give item and numcount values are kept as the raw strings from the row, with
        /// no parsing done here. t_quest_a_start_give_kindcount is the only int of the three.
        /// </summary>
        public string t_quest_a_start_give_item { get; set; }
        public int t_quest_a_start_give_kindcount { get; set; }
        public string t_quest_a_start_give_numcount { get; set; }
        public int t_quest_a_start_trigger_id { get; set; }
        public int t_quest_a_quest_flag { get; set; }
        /// <summary>
        /// These two come from the columns NeedMinPinalty and NeedMaxPinalty, which have no a_
        /// prefix.
        /// </summary>
        public int t_quest_NeedMinPinalty { get; set; }
        public int t_quest_NeedMaxPinalty { get; set; }
        public int t_quest_a_failvalue { get; set; }
        public int t_quest_a_partyscale { get; set; }

        /// <summary>
        /// Dt holds the whole result of the last BuscarxID call, and FilaActual is the row
        /// CompletarDatos reads. Both are public, so a caller can also set them and call
        /// CompletarDatos directly.
        /// </summary>
        public DataTable Dt { get; set; }
        public int FilaActual { get; set; }

        /// <summary>
        /// Dt is replaced on every call, even when nothing matches. After a miss, Dt.Rows.Count is
        /// 0 while the properties still hold the previous quest, so callers should check
        /// Dt.Rows.Count to tell a hit from a miss.
        /// </summary>
        public void BuscarxID(int t_quest_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_quest a_index where a_index = {0}", t_quest_a_index));
            // Only the first row is copied. If several rows match, FilaActual is 0 and the rest
            // stay in Dt untouched.
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// Copies row FilaActual of Dt into the properties. It needs Dt set and FilaActual within 0
        /// to Dt.Rows.Count - 1: a null Dt gives a NullReferenceException, and an out-of-range
        /// index makes Rows throw. If a read fails part way, properties assigned before the failing
        /// column are already updated and the rest are unchanged.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow Fila = Dt.Rows[FilaActual];
            // Columns read with a direct (int) cast must come back boxed as exactly Int32. A
            // smallint value boxed as Int16, or a DBNull, throws InvalidCastException.
            this.t_quest_a_index = (int)Fila["a_index"];
            // The (string) casts throw on DBNull, so every text column read here must be non-null
            // in the row.
            this.t_quest_a_name = (string)Fila["a_name"];
            this.t_quest_a_desc = (string)Fila["a_desc"];
            this.t_quest_a_desc2 = (string)Fila["a_desc2"];
            this.t_quest_a_desc3 = (string)Fila["a_desc3"];
            // Convert.ToInt32 accepts other numeric types, so a tinyint value boxed as byte 3
            // becomes 3. DBNull still throws InvalidCastException, and a value outside the int
            // range, such as a bigint 3000000000, throws OverflowException.
            this.t_quest_a_type1 = Convert.ToInt32(Fila["a_type1"]);
            this.t_quest_a_type2 = Convert.ToInt32(Fila["a_type2"]);
            this.t_quest_a_enable = (int)Fila["a_enable"];
            this.t_quest_a_prequest_num = (int)Fila["a_prequest_num"];
            this.t_quest_a_start_type = Convert.ToInt32(Fila["a_start_type"]);
            this.t_quest_a_start_data = (int)Fila["a_start_data"];
            this.t_quest_a_start_npc_zone_num = Convert.ToInt32(Fila["a_start_npc_zone_num"]);
            this.t_quest_a_prize_npc = (int)Fila["a_prize_npc"];
            this.t_quest_a_prize_npc_zone_num = Convert.ToInt32(Fila["a_prize_npc_zone_num"]);
            this.t_quest_a_need_exp = (int)Fila["a_need_exp"];
            this.t_quest_a_need_min_level = (int)Fila["a_need_min_level"];
            this.t_quest_a_need_max_level = (int)Fila["a_need_max_level"];
            this.t_quest_a_need_job = Convert.ToInt32(Fila["a_need_job"]);
            this.t_quest_a_need_item0 = (int)Fila["a_need_item0"];
            this.t_quest_a_need_item1 = (int)Fila["a_need_item1"];
            this.t_quest_a_need_item2 = (int)Fila["a_need_item2"];
            this.t_quest_a_need_item3 = (int)Fila["a_need_item3"];
            this.t_quest_a_need_item4 = (int)Fila["a_need_item4"];
            this.t_quest_a_need_item_count0 = (int)Fila["a_need_item_count0"];
            this.t_quest_a_need_item_count1 = (int)Fila["a_need_item_count1"];
            this.t_quest_a_need_item_count2 = (int)Fila["a_need_item_count2"];
            this.t_quest_a_need_item_count3 = (int)Fila["a_need_item_count3"];
            this.t_quest_a_need_item_count4 = (int)Fila["a_need_item_count4"];
            this.t_quest_a_need_rvr_type = (int)Fila["a_need_rvr_type"];
            this.t_quest_a_need_rvr_grade = (int)Fila["a_need_rvr_grade"];
            this.t_quest_a_condition0_type = Convert.ToInt32(Fila["a_condition0_type"]);
            this.t_quest_a_condition1_type = Convert.ToInt32(Fila["a_condition1_type"]);
            this.t_quest_a_condition2_type = Convert.ToInt32(Fila["a_condition2_type"]);
            this.t_quest_a_condition0_index = (int)Fila["a_condition0_index"];
            this.t_quest_a_condition1_index = (int)Fila["a_condition1_index"];
            this.t_quest_a_condition2_index = (int)Fila["a_condition2_index"];
            this.t_quest_a_condition0_num = (int)Fila["a_condition0_num"];
            this.t_quest_a_condition1_num = (int)Fila["a_condition1_num"];
            this.t_quest_a_condition2_num = (int)Fila["a_condition2_num"];
            this.t_quest_a_condition0_data0 = (int)Fila["a_condition0_data0"];
            this.t_quest_a_condition0_data1 = (int)Fila["a_condition0_data1"];
            this.t_quest_a_condition0_data2 = (int)Fila["a_condition0_data2"];
            this.t_quest_a_condition0_data3 = (int)Fila["a_condition0_data3"];
            this.t_quest_a_condition1_data0 = (int)Fila["a_condition1_data0"];
            this.t_quest_a_condition1_data1 = (int)Fila["a_condition1_data1"];
            this.t_quest_a_condition1_data2 = (int)Fila["a_condition1_data2"];
            this.t_quest_a_condition1_data3 = (int)Fila["a_condition1_data3"];
            this.t_quest_a_condition2_data0 = (int)Fila["a_condition2_data0"];
            this.t_quest_a_condition2_data1 = (int)Fila["a_condition2_data1"];
            this.t_quest_a_condition2_data2 = (int)Fila["a_condition2_data2"];
            this.t_quest_a_condition2_data3 = (int)Fila["a_condition2_data3"];
            this.t_quest_a_prize_type0 = Convert.ToInt32(Fila["a_prize_type0"]);
            this.t_quest_a_prize_type1 = Convert.ToInt32(Fila["a_prize_type1"]);
            this.t_quest_a_prize_type2 = Convert.ToInt32(Fila["a_prize_type2"]);
            this.t_quest_a_prize_type3 = Convert.ToInt32(Fila["a_prize_type3"]);
            this.t_quest_a_prize_type4 = Convert.ToInt32(Fila["a_prize_type4"]);
            this.t_quest_a_prize_index0 = (int)Fila["a_prize_index0"];
            this.t_quest_a_prize_index1 = (int)Fila["a_prize_index1"];
            this.t_quest_a_prize_index2 = (int)Fila["a_prize_index2"];
            this.t_quest_a_prize_index3 = (int)Fila["a_prize_index3"];
            this.t_quest_a_prize_index4 = (int)Fila["a_prize_index4"];
            // These casts require Int64 values in the row. An Int32 column value such as 500 boxed
            // as int throws InvalidCastException rather than widening to 500L.
            this.t_quest_a_prize_data0 = (long)Fila["a_prize_data0"];
            this.t_quest_a_prize_data1 = (long)Fila["a_prize_data1"];
            this.t_quest_a_prize_data2 = (long)Fila["a_prize_data2"];
            this.t_quest_a_prize_data3 = (long)Fila["a_prize_data3"];
            this.t_quest_a_prize_data4 = (long)Fila["a_prize_data4"];
            this.t_quest_a_option_prize = (int)Fila["a_option_prize"];
            this.t_quest_a_opt_prize_type0 = Convert.ToInt32(Fila["a_opt_prize_type0"]);
            this.t_quest_a_opt_prize_type1 = Convert.ToInt32(Fila["a_opt_prize_type1"]);
            this.t_quest_a_opt_prize_type2 = Convert.ToInt32(Fila["a_opt_prize_type2"]);
            this.t_quest_a_opt_prize_type3 = Convert.ToInt32(Fila["a_opt_prize_type3"]);
            this.t_quest_a_opt_prize_type4 = Convert.ToInt32(Fila["a_opt_prize_type4"]);
            this.t_quest_a_opt_prize_type5 = Convert.ToInt32(Fila["a_opt_prize_type5"]);
            this.t_quest_a_opt_prize_type6 = Convert.ToInt32(Fila["a_opt_prize_type6"]);
            this.t_quest_a_opt_prize_index0 = (int)Fila["a_opt_prize_index0"];
            this.t_quest_a_opt_prize_index1 = (int)Fila["a_opt_prize_index1"];
            this.t_quest_a_opt_prize_index2 = (int)Fila["a_opt_prize_index2"];
            this.t_quest_a_opt_prize_index3 = (int)Fila["a_opt_prize_index3"];
            this.t_quest_a_opt_prize_index4 = (int)Fila["a_opt_prize_index4"];
            this.t_quest_a_opt_prize_index5 = (int)Fila["a_opt_prize_index5"];
            this.t_quest_a_opt_prize_index6 = (int)Fila["a_opt_prize_index6"];
            this.t_quest_a_opt_prize_data0 = (int)Fila["a_opt_prize_data0"];
            this.t_quest_a_opt_prize_data1 = (int)Fila["a_opt_prize_data1"];
            this.t_quest_a_opt_prize_data2 = (int)Fila["a_opt_prize_data2"];
            this.t_quest_a_opt_prize_data3 = (int)Fila["a_opt_prize_data3"];
            this.t_quest_a_opt_prize_data4 = (int)Fila["a_opt_prize_data4"];
            this.t_quest_a_opt_prize_data5 = (int)Fila["a_opt_prize_data5"];
            this.t_quest_a_opt_prize_data6 = (int)Fila["a_opt_prize_data6"];
            this.t_quest_a_opt_prize_plus0 = (int)Fila["a_opt_prize_plus0"];
            this.t_quest_a_opt_prize_plus1 = (int)Fila["a_opt_prize_plus1"];
            this.t_quest_a_opt_prize_plus2 = (int)Fila["a_opt_prize_plus2"];
            this.t_quest_a_opt_prize_plus3 = (int)Fila["a_opt_prize_plus3"];
            this.t_quest_a_opt_prize_plus4 = (int)Fila["a_opt_prize_plus4"];
            this.t_quest_a_opt_prize_plus5 = (int)Fila["a_opt_prize_plus5"];
            this.t_quest_a_opt_prize_plus6 = (int)Fila["a_opt_prize_plus6"];
            // a_quest_flag is read before a_only_opt_prize although it is declared after it.
            // Assignment order only decides which properties are already set if a later cast
            // throws.
            this.t_quest_a_quest_flag = (int)Fila["a_quest_flag"];
            this.t_quest_a_only_opt_prize = (int)Fila["a_only_opt_prize"];
            this.t_quest_a_start_give_item = (string)Fila["a_start_give_item"];
            this.t_quest_a_start_give_kindcount = (int)Fila["a_start_give_kindcount"];            
            this.t_quest_a_start_give_numcount = (string)Fila["a_start_give_numcount"];
            this.t_quest_a_start_trigger_id = (int)Fila["a_start_trigger_id"];
            this.t_quest_NeedMinPinalty = (int)Fila["NeedMinPinalty"];
            this.t_quest_NeedMaxPinalty = (int)Fila["NeedMaxPinalty"];
            this.t_quest_a_failvalue = (int)Fila["a_failvalue"];
            this.t_quest_a_partyscale = (int)Fila["a_partyscale"];
        }
    }
}
