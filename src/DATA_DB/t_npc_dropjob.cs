/*
 * Fetches the t_npc_dropjob rows for one a_npc_idx and exposes the first row as typed properties:
 * an item value and a probability for each of nine column pairs. BuscarXID stores the query result
 * in Dt, sets FilaActual to 0 and calls CompletarDatos. CompletarDatos can also be called later
 * with a different FilaActual to load another row of the same Dt.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_npc_dropjob
    {
        /// <summary>
        /// Each instance builds its own Coneccion, and Consulta runs the query through it.
        /// </summary>
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);

        public Int32 t_npc_dropjob_a_npc_idx { get; set; }
        public Int32 t_npc_dropjob_a_titan_item { get; set; }
        public Int32 t_npc_dropjob_a_titan_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_knight_item { get; set; }
        public Int32 t_npc_dropjob_a_knight_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_healer_item { get; set; }
        public Int32 t_npc_dropjob_a_healer_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_mage_item { get; set; }
        public Int32 t_npc_dropjob_a_mage_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_rogue_item { get; set; }
        public Int32 t_npc_dropjob_a_rogue_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_sorcerer_item { get; set; }
        public Int32 t_npc_dropjob_a_sorcerer_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_nightshadow_item { get; set; }
        public Int32 t_npc_dropjob_a_nightshadow_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_exrogue_item { get; set; }
        public Int32 t_npc_dropjob_a_exrogue_item_prob { get; set; }
        public Int32 t_npc_dropjob_a_exmage_item { get; set; }
        public Int32 t_npc_dropjob_a_exmage_item_prob { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// The integer is formatted into the SQL text, so BuscarXID(12) sends "Select * from
        /// t_npc_dropjob where a_npc_idx = 12". If nothing matches, the properties keep their
        /// previous values. The properties alone therefore don't show whether the lookup found a
        /// row; Dt.Rows.Count does.
        /// </summary>
        public void BuscarXID(Int32 t_npc_dropjob_a_npc_idx)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_dropjob where a_npc_idx = {0}", t_npc_dropjob_a_npc_idx));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// Needs Dt to be set and FilaActual to be within 0..Dt.Rows.Count-1, or the row indexer
        /// throws. Convert.ToInt32 accepts any convertible column type. A DBNull value throws
        /// InvalidCastException and a value outside the Int32 range throws OverflowException. In
        /// either case the properties assigned earlier in this call stay updated and the rest keep
        /// their old values.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_dropjob_a_npc_idx =Convert.ToInt32 (dr["a_npc_idx"]);
            t_npc_dropjob_a_titan_item = Convert.ToInt32(dr["a_titan_item"]);
            t_npc_dropjob_a_titan_item_prob = Convert.ToInt32( dr["a_titan_item_prob"]);
            t_npc_dropjob_a_knight_item = Convert.ToInt32( dr["a_knight_item"]);
            t_npc_dropjob_a_knight_item_prob = Convert.ToInt32( dr["a_knight_item_prob"]);
            t_npc_dropjob_a_healer_item =Convert.ToInt32 (dr["a_healer_item"]);
            t_npc_dropjob_a_healer_item_prob = Convert.ToInt32( dr["a_healer_item_prob"]);
            t_npc_dropjob_a_mage_item =Convert.ToInt32 (dr["a_mage_item"]);
            t_npc_dropjob_a_mage_item_prob = Convert.ToInt32( dr["a_mage_item_prob"]);
            t_npc_dropjob_a_rogue_item =Convert.ToInt32 ( dr["a_rogue_item"]);
            t_npc_dropjob_a_rogue_item_prob = Convert.ToInt32( dr["a_rogue_item_prob"]);
            t_npc_dropjob_a_sorcerer_item =Convert.ToInt32 (dr["a_sorcerer_item"]);
            t_npc_dropjob_a_sorcerer_item_prob =Convert.ToInt32 (dr["a_sorcerer_item_prob"]);
            t_npc_dropjob_a_nightshadow_item = Convert.ToInt32(dr["a_nightshadow_item"]);
            t_npc_dropjob_a_nightshadow_item_prob =Convert.ToInt32 (dr["a_nightshadow_item_prob"]);
            t_npc_dropjob_a_exrogue_item =Convert.ToInt32 (dr["a_exrogue_item"]);
            t_npc_dropjob_a_exrogue_item_prob =Convert.ToInt32 (dr["a_exrogue_item_prob"]);
            t_npc_dropjob_a_exmage_item =Convert.ToInt32 ( dr["a_exmage_item"]);
            t_npc_dropjob_a_exmage_item_prob = Convert.ToInt32(dr["a_exmage_item_prob"]);
        }
    }
}
