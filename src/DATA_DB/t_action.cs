/*
 * Maps rows of the t_action table onto properties: BuscarxID queries by a_index into the DataTable
 * Dt, CompletarDatos copies the row at FilaActual into the t_action_a_* properties, and Siguiente
 * advances FilaActual. Dt and FilaActual are shared cursor state, so BuscarxID must run first, and
 * after each Siguiente that returns true the caller must call CompletarDatos to load that row.
 */
using System;
using System.Linq;
using Torvorio.DATA_CNN;
using System.Data;

namespace Torvorio.DATA_DB
{
        public class t_action
    {
         Coneccion cnn = new Coneccion(true);

        public Int32 t_action_a_index
            {
            get;
            set;
            }

        public Int32 t_action_a_type
            {
            get;
            set;
            }


        public string t_action_a_name
            {
            get;
            set;
            }

        public string t_action_a_client_description
            {
            get;
            set;
            }


        public string t_action_a_client_ani1
            {
            get;
            set;
            }

        public string t_action_a_client_ani2
            {
            get;
            set;
            }

        public string t_action_a_client_ani3
            {
            get;
            set;
            }

        public string t_action_a_client_ani4
            {
            get;
            set;
            }

        public string t_action_a_client_ani5
            {
            get;
            set;
            }

        public string t_action_a_client_ani6
            {
            get;
            set;
            }



        public Int32 t_action_a_job
            {
            get;
            set;
            }

        public Int32 t_action_a_iconid
            {
            get;
            set;
            }

        public Int32 t_action_a_iconrow
            {
            get;
            set;
            }

        public Int32 t_action_a_iconcol
            {
            get;
            set;
            }



        /// <summary>
        /// Replaced on every BuscarxID call, even when no rows come back.
        /// </summary>
        public DataTable Dt
            {
            get;
            set;
            }
        public int FilaActual
            {
            get;
            set;
            }

        /// <summary>
        /// The id is an int, so string.Format inserts only its digits; for 42 the query is Select *
        /// from t_action where a_index = 42.
        /// </summary>
        public void BuscarxID(int t_action_a_index)
            {
           Dt = this.cnn.Consulta(string.Format("Select * from t_action where a_index = {0}",t_action_a_index));
           // With no match, FilaActual and every property keep their earlier values, so a failed
           // search shows only in Dt.Rows.Count.
           if (Dt.Rows.Count > 0)
               {
               FilaActual = 0;
               CompletarDatos();
               }
            }
        /// <summary>
        /// Requires Dt to be loaded and FilaActual to be a valid row index, otherwise
        /// Rows[FilaActual] throws.
        /// </summary>
        public void CompletarDatos()
            {
            DataRow Renglon = Dt.Rows[FilaActual];
            // The (Int32) and (string) casts need the column value to be exactly that type, so
            // DBNull or another numeric type throws InvalidCastException; a_type goes through
            // Convert.ToInt32 and accepts any convertible number.
            t_action_a_index =(Int32)Renglon["a_index"];
            t_action_a_type = Convert.ToInt32(Renglon["a_type"]);
            t_action_a_name = (string)Renglon["a_name"];
            t_action_a_client_description =(string)Renglon["a_client_description"];
            t_action_a_client_ani1 =(string)Renglon["a_client_ani1"];
            t_action_a_client_ani2 =(string)Renglon["a_client_ani2"];
            t_action_a_client_ani3 =(string)Renglon["a_client_ani3"];
            t_action_a_client_ani4 =(string)Renglon["a_client_ani4"];
            t_action_a_client_ani5 =(string)Renglon["a_client_ani5"];
            t_action_a_client_ani6 =(string)Renglon["a_client_ani6"];
            t_action_a_job = (Int32)Renglon["a_job"];
            t_action_a_iconid =(Int32)Renglon["a_iconid"];
            t_action_a_iconrow =(Int32)Renglon["a_iconrow"];
            t_action_a_iconcol =(Int32)Renglon["a_iconcol"];
            }

        public bool Siguiente()
            {
            bool result = false;
            // Increments even past the end, so after the last row FilaActual equals Rows.Count and
            // later calls keep returning false.
            FilaActual++;

            if (FilaActual < Dt.Rows.Count)
                {
                result = true;
                }
            return result;
            }

        }
}
