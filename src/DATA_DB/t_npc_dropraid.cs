/*
 * Reads t_npc_dropraid rows by a_index and copies the first row into 25 typed properties: the base
 * item, count, probability and flag, fourteen spec item indexes, and the spec min, max, count,
 * probability and flag. BuscarXID runs the query into Dt. Only when a row comes back does it set
 * FilaActual to 0 and call CompletarDatos. Any further rows in Dt are loaded by setting FilaActual
 * and calling CompletarDatos again.
 */
using System;
using System.Linq;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_npc_dropraid
    {
        /// <summary>
        /// Created once per instance; BuscarXID is its only user in this class.
        /// </summary>
        DATA_CNN.Coneccion cnn = new DATA_CNN.Coneccion(true);

        public Int32 t_npc_dropraid_a_index { get; set; }
        public Int32 t_npc_dropraid_a_npc_index { get; set; }
        public Int32 t_npc_dropraid_a_item_index { get; set; }
        public Int32 t_npc_dropraid_a_count { get; set; }
        public Int32 t_npc_dropraid_a_prob { get; set; }
        public Int32 t_npc_dropraid_a_flag { get; set; }
        /// <summary>
        /// The fourteen spec item slots map one-to-one onto the columns a_spec_item_index1 through
        /// a_spec_item_index14. Adding a slot needs both a property here and a matching line in
        /// CompletarDatos.
        /// </summary>
        public Int32 t_npc_dropraid_a_spec_item_index1 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index2 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index3 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index4 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index5 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index6 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index7 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index8 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index9 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index10 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index11 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index12 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index13 { get; set; }
        public Int32 t_npc_dropraid_a_spec_item_index14 { get; set; }
        public Int32 t_npc_dropraid_a_spec_min { get; set; }
        public Int32 t_npc_dropraid_a_spec_max { get; set; }
        public Int32 t_npc_dropraid_a_spec_count { get; set; }
        public Int32 t_npc_dropraid_a_spec_prob { get; set; }
        public Int32 t_npc_dropraid_a_spec_flag { get; set; }
        public DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }

        /// <summary>
        /// Example: BuscarXID(7) sends "Select * from t_npc_dropraid where a_index = 7". An empty
        /// result replaces Dt but leaves FilaActual and every property as they were, so values from
        /// an earlier lookup can remain.
        /// </summary>
        public void BuscarXID(Int32 t_npc_dropraid_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_npc_dropraid where a_index = {0}", t_npc_dropraid_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }

        /// <summary>
        /// Reads the row at FilaActual, which must lie in 0..Dt.Rows.Count-1. Each column goes
        /// through Convert.ToInt32, so numeric types other than Int32 and numeric strings are
        /// accepted. A DBNull column throws InvalidCastException and an out-of-range value throws
        /// OverflowException partway through, leaving the earlier properties already updated.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow dr = Dt.Rows[FilaActual];
            t_npc_dropraid_a_index = Convert.ToInt32(dr["a_index"]);
            t_npc_dropraid_a_npc_index = Convert.ToInt32 (dr["a_npc_index"]);
            t_npc_dropraid_a_item_index =Convert.ToInt32 (dr["a_item_index"]);
            t_npc_dropraid_a_count = Convert.ToInt32(dr["a_count"]);
            t_npc_dropraid_a_prob = Convert.ToInt32(dr["a_prob"]);
            t_npc_dropraid_a_flag = Convert.ToInt32(dr["a_flag"]);
            t_npc_dropraid_a_spec_item_index1 = Convert.ToInt32(dr["a_spec_item_index1"]);
            t_npc_dropraid_a_spec_item_index2 = Convert.ToInt32(dr["a_spec_item_index2"]);
            t_npc_dropraid_a_spec_item_index3 = Convert.ToInt32(dr["a_spec_item_index3"]);
            t_npc_dropraid_a_spec_item_index4 = Convert.ToInt32(dr["a_spec_item_index4"]);
            t_npc_dropraid_a_spec_item_index5 = Convert.ToInt32(dr["a_spec_item_index5"]);
            t_npc_dropraid_a_spec_item_index6 = Convert.ToInt32(dr["a_spec_item_index6"]);
            t_npc_dropraid_a_spec_item_index7 = Convert.ToInt32(dr["a_spec_item_index7"]);
            t_npc_dropraid_a_spec_item_index8 = Convert.ToInt32(dr["a_spec_item_index8"]);
            t_npc_dropraid_a_spec_item_index9 = Convert.ToInt32(dr["a_spec_item_index9"]);
            t_npc_dropraid_a_spec_item_index10 = Convert.ToInt32(dr["a_spec_item_index10"]);
            t_npc_dropraid_a_spec_item_index11 = Convert.ToInt32(dr["a_spec_item_index11"]);
            t_npc_dropraid_a_spec_item_index12 = Convert.ToInt32(dr["a_spec_item_index12"]);
            t_npc_dropraid_a_spec_item_index13 = Convert.ToInt32(dr["a_spec_item_index13"]);
            t_npc_dropraid_a_spec_item_index14 =Convert.ToInt32 (dr["a_spec_item_index14"]);
            t_npc_dropraid_a_spec_min =Convert.ToInt32 ( dr["a_spec_min"]);
            t_npc_dropraid_a_spec_max = Convert.ToInt32(dr["a_spec_max"]);
            t_npc_dropraid_a_spec_count = Convert.ToInt32(dr["a_spec_count"]);
            t_npc_dropraid_a_spec_prob = Convert.ToInt32(dr["a_spec_prob"]);
            t_npc_dropraid_a_spec_flag = Convert.ToInt32(dr["a_spec_flag"]);

        }
    }
}
