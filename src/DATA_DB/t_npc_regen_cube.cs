/*
 * Fetches t_npc_regen_cube rows for one a_index and loads the first row into properties. BuscarxID
 * stores the result in Dt, sets FilaActual to 0 and calls CompletarDatos, but only when at least
 * one row is returned.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    /// <summary>
    /// Holds one t_npc_regen_cube row, looked up by a_index.
    /// </summary>
    public class t_npc_regen_cube
    {
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);
        public Int32 t_npc_regen_cube_a_index { get; set; }
        public float t_npc_regen_cube_a_pos_x { get; set; }
        public float t_npc_regen_cube_a_pos_z { get; set; }
        public float t_npc_regen_cube_a_pos_h { get; set; }
        public float t_npc_regen_cube_a_pos_r { get; set; }
        public Int32 t_npc_regen_cube_a_y_layer { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// With no match, Dt becomes the empty table while the properties keep whatever they held
        /// before.
        /// </summary>
        public void BuscarxID(Int32 t_npc_regen_cube_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_regen_cube where a_index = {0}", t_npc_regen_cube_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// The float casts unbox, so the position columns must come back as Single; a Double or
        /// NULL value throws InvalidCastException.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_regen_cube_a_index = (Int32)dr["a_index"];
            t_npc_regen_cube_a_pos_x =(float) dr["a_pos_x"];
            t_npc_regen_cube_a_pos_z = (float)dr["a_pos_z"];
            t_npc_regen_cube_a_pos_h = (float)dr["a_pos_h"];
            t_npc_regen_cube_a_pos_r = (float)dr["a_pos_r"];
            t_npc_regen_cube_a_y_layer = (Int32)dr["a_y_layer"];
        }
    }
}
