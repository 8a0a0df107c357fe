/*
 * Looks up t_fortune_data rows by a_skill_index and copies the first match into integer
 * properties. There is no Siguiente, so other rows in Dt are reached only by setting FilaActual
 * and calling CompletarDatos.
 */
using System;
using System.Linq;

namespace Torvorio.DATA_DB
{
    public class t_fortune_data
    {
        Torvorio.DATA_CNN.Coneccion cnn = new Torvorio.DATA_CNN.Coneccion(true);

        public Int32 t_fortune_data_a_item_idx { get; set; }
        public Int32 t_fortune_data_a_skill_index { get; set; }
        public Int32 t_fortune_data_a_skill_level { get; set; }
        public Int32 t_fortune_data_a_string_index { get; set; }
        public Int32 t_fortune_data_a_prob { get; set; }

        public System.Data.DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// Filters by skill index, not item index. On zero rows nothing is loaded and earlier
        /// values remain.
        /// </summary>
        public void BuscarxID(Int32 t_fortune_data_a_skill_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_fortune_data where a_skill_index = {0}", t_fortune_data_a_skill_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            // FilaActual must index an existing row of Dt, and every column read below must be
            // non-null.
            System.Data.DataRow row = Dt.Rows[FilaActual];

            t_fortune_data_a_item_idx = Convert.ToInt32(row["a_item_idx"]);
            t_fortune_data_a_skill_index = Convert.ToInt32(row["a_skill_index"]);
            t_fortune_data_a_skill_level = Convert.ToInt32(row["a_skill_level"]);
            t_fortune_data_a_string_index = Convert.ToInt32(row["a_string_index"]);
            t_fortune_data_a_prob = Convert.ToInt32(row["a_prob"]);
        }
    }
}
