/*
 * Looks up t_attack_pet_exp rows by a_pet_index and copies the current row into seven integer
 * properties. BuscarXID loads the first match, and Siguiente with CompletarDatos reach any further
 * rows that share the same pet index.
 */
using System;
using System.Linq;

namespace Torvorio.DATA_DB
{
    public class t_attack_pet_exp
    {
        Torvorio.DATA_CNN.Coneccion cnn = new Torvorio.DATA_CNN.Coneccion(true);

        public Int32 t_attack_pet_exp_a_pet_index { get; set; }
        public Int32 t_attack_pet_exp_a_max_acc_param1 { get; set; }
        public Int32 t_attack_pet_exp_a_max_acc_param2 { get; set; }
        public Int32 t_attack_pet_exp_a_acc_rate_param1 { get; set; }
        public Int32 t_attack_pet_exp_a_acc_rate_param2 { get; set; }
        public Int32 t_attack_pet_exp_a_cooltime { get; set; }
		public Int32 t_attack_pet_exp_a_cooltime_rate { get; set; }

        public System.Data.DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// Filters on a_pet_index rather than a row key, so Dt may hold several rows. Only row 0 is
        /// loaded here. On zero rows the earlier values stay.
        /// </summary>
        public void BuscarXID(Int32 t_attack_pet_exp_a_pet_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_attack_pet_exp where a_pet_index = {0}", t_attack_pet_exp_a_pet_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            System.Data.DataRow row = Dt.Rows[FilaActual];

            // Every column goes through Convert.ToInt32, so any numeric type is accepted, but
            // DBNull throws InvalidCastException.
            t_attack_pet_exp_a_pet_index = Convert.ToInt32(row["a_pet_index"]);
            t_attack_pet_exp_a_max_acc_param1 = Convert.ToInt32(row["a_max_acc_param1"]);
            t_attack_pet_exp_a_max_acc_param2 = Convert.ToInt32(row["a_max_acc_param2"]);
            t_attack_pet_exp_a_acc_rate_param1 = Convert.ToInt32(row["a_acc_rate_param1"]);
            t_attack_pet_exp_a_acc_rate_param2 = Convert.ToInt32(row["a_acc_rate_param2"]);
            t_attack_pet_exp_a_cooltime = Convert.ToInt32(row["a_cooltime"]);
            t_attack_pet_exp_a_cooltime_rate = Convert.ToInt32(row["a_cooltime_rate"]);
        }
        /// <summary>
        /// Advances first and then compares, so the last valid index is Rows.Count - 1.
        /// </summary>
        public Boolean Siguiente()
        {
            Boolean rt = false;
            FilaActual++;
            if (FilaActual < Dt.Rows.Count)
            {
                rt = true;
            }
            return rt;
        }
    }
}
