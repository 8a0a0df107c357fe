/*
 * Loads the t_npc_drop_all rows that match one a_npc_idx into Dt and copies the first row's three
 * columns into typed properties. BuscarXID runs the query and then calls CompletarDatos, which
 * reads whichever row FilaActual points at.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_npc_drop_all
    {
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);
        public Int32 t_npc_drop_all_a_npc_idx { get; set; }
        public Int32 t_npc_drop_all_a_item_idx { get; set; }
        public Int32 t_npc_drop_all_a_prob { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// If nothing matches, Dt still becomes the empty result, but FilaActual and the properties
        /// keep their earlier values.
        /// </summary>
        public void BuscarXID(Int32 t_npc_drop_all_a_npc_idx)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_drop_all where a_npc_idx = {0}", t_npc_drop_all_a_npc_idx));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_drop_all_a_npc_idx = Convert.ToInt32(dr["a_npc_idx"]);
            t_npc_drop_all_a_item_idx = Convert.ToInt32(dr["a_item_idx"]);
            t_npc_drop_all_a_prob = Convert.ToInt32(dr["a_prob"]);
        }
    }
}
