/*
 * Reads t_npc_regen_raid rows by a_index and maps the first row onto properties for zone, NPC
 * index, four float position values, y layer and a_store_middle. BuscarxID queries into Dt and
 * calls CompletarDatos only when the result has rows. Any other rows stay in Dt and can be loaded
 * later by changing FilaActual and calling CompletarDatos.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_npc_regen_raid
    {
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);
        public Int32 t_npc_regen_raid_a_index { get; set; }
        public Int32 t_npc_regen_raid_a_zone_num { get; set; }
        public Int32 t_npc_regen_raid_a_npc_idx { get; set; }
        public float t_npc_regen_raid_a_pos_x { get; set; }
        public float t_npc_regen_raid_a_pos_z { get; set; }
        public float t_npc_regen_raid_a_pos_h { get; set; }
        public float t_npc_regen_raid_a_pos_r { get; set; }
        public Int32 t_npc_regen_raid_a_y_layer { get; set; }
        public Int32 t_npc_regen_raid_a_store_middle { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        public void BuscarxID(Int32 t_npc_regen_raid_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_regen_raid where a_index = {0}", t_npc_regen_raid_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// FilaActual must index an existing row of Dt. Every cast unboxes, so each column must be
        /// stored as Int32 or Single and be non-null. Otherwise an InvalidCastException stops the
        /// copy partway.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_regen_raid_a_index = (Int32)dr["a_index"];
            t_npc_regen_raid_a_zone_num = (Int32)dr["a_zone_num"];
            t_npc_regen_raid_a_npc_idx = (Int32)dr["a_npc_idx"];
            t_npc_regen_raid_a_pos_x = (float)dr["a_pos_x"];
            t_npc_regen_raid_a_pos_z = (float)dr["a_pos_z"];
            t_npc_regen_raid_a_pos_h = (float)dr["a_pos_h"];
            t_npc_regen_raid_a_pos_r = (float)dr["a_pos_r"];
            t_npc_regen_raid_a_y_layer = (Int32)dr["a_y_layer"];
            t_npc_regen_raid_a_store_middle = (Int32)dr["a_store_middle"];
        }
    }
}
