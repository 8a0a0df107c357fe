/*
 * Looks up rows of t_attack_pet_ev by a_index and copies the current row into properties. It uses
 * the same cursor as the other table classes: BuscarXID loads row 0, Siguiente moves FilaActual,
 * and CompletarDatos loads the row FilaActual points to.
 */
using System;
using System.Linq;

namespace Torvorio.DATA_DB
{
    public class t_attack_pet_ev
    {
        Torvorio.DATA_CNN.Coneccion cnn = new Torvorio.DATA_CNN.Coneccion(true);

        public Int32 t_attack_pet_ev_a_index { get; set; }
        public Int32 t_attack_pet_ev_a_pet_index { get; set; }
        public Int32 t_attack_pet_ev_a_level { get; set; }
        public Int32 t_attack_pet_ev_a_stemina { get; set; }
        public Int32 t_attack_pet_ev_a_faith { get; set; }
        public string t_attack_pet_ev_a_stat1 { get; set; }
        public string t_attack_pet_ev_a_stat2 { get; set; }
        public Int32 t_attack_pet_ev_a_ev_pet_index { get; set; }
        public Int32 t_attack_pet_ev_a_order { get; set; }

        public System.Data.DataTable Dt { get; set; }
        public Int32 FilaActual { get; set; }
        /// <summary>
        /// The index is formatted into the query text. With no matching rows, FilaActual and the
        /// properties keep their earlier values.
        /// </summary>
        public void BuscarXID(Int32 t_attack_pet_ev_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_attack_pet_ev where a_index = {0}", t_attack_pet_ev_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            System.Data.DataRow row = Dt.Rows[FilaActual];

            // Numeric columns go through Convert.ToInt32, so any numeric column type works, but
            // DBNull throws.
            t_attack_pet_ev_a_index = Convert.ToInt32(row["a_index"]);
            t_attack_pet_ev_a_pet_index = Convert.ToInt32(row["a_pet_index"]);
            t_attack_pet_ev_a_level = Convert.ToInt32(row["a_level"]);
            t_attack_pet_ev_a_stemina = Convert.ToInt32(row["a_stemina"]);
            t_attack_pet_ev_a_faith = Convert.ToInt32(row["a_faith"]);
            // The (string) casts throw InvalidCastException on DBNull.
            t_attack_pet_ev_a_stat1 = (string)row["a_stat1"];
            t_attack_pet_ev_a_stat2 = (string)row["a_stat2"];
            t_attack_pet_ev_a_ev_pet_index = Convert.ToInt32(row["a_ev_pet_index"]);
            t_attack_pet_ev_a_order = Convert.ToInt32(row["a_order"]);
        }
        /// <summary>
        /// Returns false once FilaActual reaches Rows.Count. Call CompletarDatos after each true
        /// result.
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
