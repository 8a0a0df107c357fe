/*
 * Looks up t_fortune_head rows by a_item_idx and copies the first match into three integer
 * properties through BuscarxID and CompletarDatos.
 */
using System;
using System.Linq;

namespace Torvorio.DATA_DB
{
    public class t_fortune_head
    {
        Torvorio.DATA_CNN.Coneccion cnn = new Torvorio.DATA_CNN.Coneccion(true);

        public Int32 t_fortune_head_a_item_idx { get; set; }
        public Int32 t_fortune_head_a_prob_type { get; set; }
        public Int32 t_fortune_head_a_enable { get; set; }

        public System.Data.DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// The item index is formatted into the SQL text. A miss leaves FilaActual and the
        /// properties unchanged.
        /// </summary>
        public void BuscarxID(Int32 t_fortune_head_a_item_idx)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_fortune_head where a_item_idx = {0}", t_fortune_head_a_item_idx));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            // Needs a prior BuscarxID hit, since Dt is null until then.
            System.Data.DataRow row = Dt.Rows[FilaActual];

            t_fortune_head_a_item_idx = Convert.ToInt32(row["a_item_idx"]);
            t_fortune_head_a_prob_type = Convert.ToInt32(row["a_prob_type"]);
            t_fortune_head_a_enable = Convert.ToInt32(row["a_enable"]);
        }
    }
}
