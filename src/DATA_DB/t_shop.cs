/*
 * Looks up rows of the t_shop table by a_keeper_idx through a Coneccion owned by each instance,
 * keeps the returned DataTable in Dt, and copies the row at FilaActual into the t_shop_a_*
 * properties, each filled from the column of the same name without the t_shop_ prefix. BuscarxID
 * resets FilaActual to 0 and fills the properties only when rows come back. Changing FilaActual
 * and calling CompletarDatos loads another row of the same Dt without a new query.
 */
using Torvorio.DATA_CNN;
using System.Data;

namespace Torvorio.DATA_DB
{
    public class t_shop
    {
        Coneccion cnn = new Coneccion(true);

        public int t_shop_a_keeper_idx { get; set; }
        public int t_shop_a_zone_num { get; set; }
        public string t_shop_a_name { get; set; }
        public string t_shop_a_descr { get; set; }
        public int t_shop_a_sell_rate { get; set; }
        public int t_shop_a_buy_rate { get; set; }
        public float t_shop_a_pos_x { get; set; }
        public float t_shop_a_pos_z { get; set; }
        public float t_shop_a_pos_h { get; set; }
        public float t_shop_a_pos_r { get; set; }
        public int t_shop_a_y_layer { get; set; }

        public DataTable Dt { get; set; }

        public int FilaActual { get; set; }

        public void BuscarxID(int t_shop_a_keeper_idx)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_shop where a_keeper_idx = {0}", t_shop_a_keeper_idx));
            // With no rows, Dt is still replaced but FilaActual and every property keep their
            // earlier values, so a lookup that finds nothing leaves the previous result visible.
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }

        public void CompletarDatos()
        {
            DataRow row = Dt.Rows[FilaActual];
            t_shop_a_keeper_idx = (int)row["a_keeper_idx"];
            t_shop_a_zone_num = (int)row["a_zone_num"];
            t_shop_a_name = (string)row["a_name"];
            t_shop_a_descr = (string)row["a_descr"];
            t_shop_a_sell_rate = (int)row["a_sell_rate"];
            t_shop_a_buy_rate = (int)row["a_buy_rate"];
            t_shop_a_pos_x = (float)row["a_pos_x"];
            t_shop_a_pos_z = (float)row["a_pos_z"];
            t_shop_a_pos_h = (float)row["a_pos_h"];
            t_shop_a_pos_r = (float)row["a_pos_r"];
            t_shop_a_y_layer = (int)row["a_y_layer"];
        }
    }
}
