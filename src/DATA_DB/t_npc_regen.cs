/*
 * Loads t_npc_regen rows by a_index into Dt and copies the first row into properties: zone, NPC
 * index, four float position values, a y layer, a_regen_sec and a total count. BuscarxID runs the
 * query and, when a row exists, points FilaActual at row 0 and calls CompletarDatos.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_npc_regen
    {
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);
        public Int32 t_npc_regen_a_index { get; set; }
        public Int32 t_npc_regen_a_zone_num { get; set; }
        public Int32 t_npc_regen_a_npc_idx { get; set; }
        public float t_npc_regen_a_pos_x { get; set; }
        public float t_npc_regen_a_pos_z { get; set; }
        public float t_npc_regen_a_pos_h { get; set; }
        public float t_npc_regen_a_pos_r { get; set; }
        public Int32 t_npc_regen_a_y_layer { get; set; }
        public Int32 t_npc_regen_a_regen_sec { get; set; }
        public Int32 t_npc_regen_a_total_num { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }

        public void BuscarxID(Int32 t_npc_regen_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_regen where a_index = {0}", t_npc_regen_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// These are unboxing casts, unlike the Convert.ToInt32 readers in the drop classes. Each
        /// column must arrive exactly as Int32 or Single, so a bigint, double or DBNull value
        /// throws InvalidCastException.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_regen_a_index =(Int32) dr["a_index"];
            t_npc_regen_a_zone_num = (Int32)dr["a_zone_num"];
            t_npc_regen_a_npc_idx = (Int32)dr["a_npc_idx"];
            t_npc_regen_a_pos_x = (float)dr["a_pos_x"];
            t_npc_regen_a_pos_z = (float)dr["a_pos_z"];
            t_npc_regen_a_pos_h = (float)dr["a_pos_h"];
            t_npc_regen_a_pos_r = (float)dr["a_pos_r"];
            t_npc_regen_a_y_layer = (Int32)dr["a_y_layer"];
            t_npc_regen_a_regen_sec = (Int32)dr["a_regen_sec"];
            t_npc_regen_a_total_num = (Int32)dr["a_total_num"];
        }


    }
}
