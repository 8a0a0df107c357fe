/*
 * Looks up t_npc_regen_combo rows by a_missioncase_idx and copies the first row into five Int32
 * properties and a string name. BuscarxID fills Dt and calls CompletarDatos only when a row came
 * back.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_npc_regen_combo
    {
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);
        public Int32 t_npc_regen_combo_a_missioncase_idx { get; set; }
        public Int32 t_npc_regen_combo_a_npcidx { get; set; }
        public Int32 t_npc_regen_combo_a_count { get; set; }
        public Int32 t_npc_regen_combo_a_enable { get; set; }
        public Int32 t_npc_regen_combo_a_step { get; set; }
        public String t_npc_regen_combo_a_name { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        public void BuscarxID(Int32 t_npc_regen_combo_a_missioncase_idx)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_regen_combo where a_missioncase_idx = {0}",t_npc_regen_combo_a_missioncase_idx));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// Works on the row at FilaActual. The direct casts need Int32 columns and a non-null
        /// a_name. A DBNull in any of these columns throws InvalidCastException, and the string
        /// cast cannot take DBNull either.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_regen_combo_a_missioncase_idx =(Int32 ) dr["a_missioncase_idx"];
            t_npc_regen_combo_a_npcidx = (Int32)dr["a_npcidx"];
            t_npc_regen_combo_a_count =(Int32) dr["a_count"];
            t_npc_regen_combo_a_enable =(Int32) dr["a_enable"];
            t_npc_regen_combo_a_step = (Int32)dr["a_step"];
            t_npc_regen_combo_a_name = (string)dr["a_name"];
        }
    }
}
