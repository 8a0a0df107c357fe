/*
 * Loads rows of the t_skilllevel table into int properties, one row at a time. BuscarID filters by
 * a_index and BuscarLvl by a_level; both replace Dt with the query result through the instance's
 * Coneccion. When rows come back, each sets FilaActual to 0 and calls CompletarDatos, which copies
 * that row. Every column is read through Convert.ToInt32, so any numeric column type works as long
 * as the value fits an int and isn't DBNull. The two searches share Dt and FilaActual, so
 * whichever ran last decides what CompletarDatos reads.
 */
using Torvorio.DATA_CNN;
using System;
using System.Data;


namespace Torvorio.DATA_DB
{
    public class t_skilllevel
    {        
        /// <summary>
        /// Each instance owns its own Coneccion, used by both BuscarID and BuscarLvl.
        /// </summary>
        Coneccion cnn = new Coneccion(true);

        /// <summary>
        /// Each property is filled from the column with the t_skilllevel_ prefix removed, except
        /// Skilla_learndex; all hold 0 until CompletarDatos runs.
        /// </summary>
        public int t_skilllevel_a_index { get; set; }
        public int t_skilllevel_a_level { get; set; }
        public int t_skilllevel_a_needHP { get; set; }
        public int t_skilllevel_a_needMP { get; set; }
        public int t_skilllevel_a_needGP { get; set; }
        public int t_skilllevel_a_durtime { get; set; }
        public int t_skilllevel_a_dummypower { get; set; }
        public int t_skilllevel_a_needItemIndex1 { get; set; }
        public int t_skilllevel_a_needItemCount1 { get; set; }
        public int t_skilllevel_a_needItemIndex2 { get; set; }
        public int t_skilllevel_a_needItemCount2 { get; set; }
        public int t_skilllevel_a_learnLevel { get; set; }
        public int t_skilllevel_a_learnSP { get; set; }
        public int t_skilllevel_a_learnSkillIndex1 { get; set; }
        public int t_skilllevel_a_learnSkillLevel1 { get; set; }
        public int t_skilllevel_a_learnSkillIndex2 { get; set; }
        public int t_skilllevel_a_learnSkillLevel2 { get; set; }
        public int t_skilllevel_a_learnSkillIndex3 { get; set; }
        public int t_skilllevel_a_learnSkillLevel3 { get; set; }
        public int t_skilllevel_a_learnItemIndex1 { get; set; }
        public int t_skilllevel_a_learnItemCount1 { get; set; }
        public int t_skilllevel_a_learnItemIndex2 { get; set; }
        public int t_skilllevel_a_learnItemCount2 { get; set; }
        public int t_skilllevel_a_learnItemIndex3 { get; set; }
        public int t_skilllevel_a_learnItemCount3 { get; set; }
        public int t_skilllevel_a_appMagicIndex1 { get; set; }
        public int t_skilllevel_a_appMagicLevel1 { get; set; }
        public int t_skilllevel_a_appMagicIndex2 { get; set; }
        public int t_skilllevel_a_appMagicLevel2 { get; set; }
        public int t_skilllevel_a_appMagicIndex3 { get; set; }
        public int t_skilllevel_a_appMagicLevel3 { get; set; }
        public int t_skilllevel_a_magicIndex1 { get; set; }
        public int t_skilllevel_a_magicLevel1 { get; set; }
        public int t_skilllevel_a_magicIndex2 { get; set; }
        public int t_skilllevel_a_magicLevel2 { get; set; }
        public int t_skilllevel_a_magicIndex3 { get; set; }
        public int t_skilllevel_a_magicLevel3 { get; set; }

        public int t_skilllevel_a_learnstr { get; set; }
        /// <summary>
        /// Filled from a_learndex; its name follows a different pattern from the t_skilllevel_
        /// prefix of the others.
        /// </summary>
        public int Skilla_learndex { get; set; }
        public int t_skilllevel_a_learnint { get; set; }
        public int t_skilllevel_a_learncon { get; set; }
        public int t_skilllevel_a_hate { get; set; }
        public int t_skilllevel_a_learnGP { get; set; }
        public int t_skilllevel_a_use_count { get; set; }
        public int t_skilllevel_a_targetNum { get; set; }

        /// <summary>
        /// Result of the latest BuscarID or BuscarLvl call, null before either runs and replaced
        /// even when empty.
        /// </summary>
        public DataTable Dt { get; set; }
        public int FilaActual { get; set; }

        public void BuscarID(int t_skilllevel_a_index)
        {
            // The parameter shadows the property of the same name, and the query uses the
            // argument, so 7 gives "Select * from t_skilllevel where a_index= 7". When several
            // rows match, only row 0 is copied and the others stay in Dt for FilaActual to select.
            Dt = cnn.Consulta(string.Format("Select * from t_skilllevel where a_index= {0}", t_skilllevel_a_index));
            // On no rows, FilaActual and the properties keep their previous values; Dt.Rows.Count
            // is the only sign of a miss.
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }        

        public void CompletarDatos()
        {
            // Requires a non-null Dt and FilaActual in 0..Dt.Rows.Count - 1. A column missing from
            // the table throws ArgumentException, and a failure partway leaves earlier properties
            // updated and later ones from the previous row.
            DataRow row = Dt.Rows[FilaActual];
            // Convert.ToInt32 rounds fractional values to even, so a decimal 4.5 becomes 4 and 5.5
            // becomes 6; a long above 2147483647 throws OverflowException.
            t_skilllevel_a_index = Convert.ToInt32(row["a_index"]);
            t_skilllevel_a_level = Convert.ToInt32(row["a_level"]);
            t_skilllevel_a_needHP = Convert.ToInt32(row["a_needHP"]);
            t_skilllevel_a_needMP = Convert.ToInt32(row["a_needMP"]);
            t_skilllevel_a_needGP = Convert.ToInt32(row["a_needGP"]);
            t_skilllevel_a_durtime = Convert.ToInt32(row["a_durtime"]);
            t_skilllevel_a_dummypower = Convert.ToInt32(row["a_dummypower"]);
            t_skilllevel_a_needItemIndex1 = Convert.ToInt32(row["a_needItemIndex1"]);
            t_skilllevel_a_needItemCount1 = Convert.ToInt32(row["a_needItemCount1"]);
            t_skilllevel_a_needItemIndex2 = Convert.ToInt32(row["a_needItemIndex2"]);
            t_skilllevel_a_needItemCount2 = Convert.ToInt32(row["a_needItemCount2"]);
            t_skilllevel_a_learnLevel = Convert.ToInt32(row["a_learnLevel"]);
            t_skilllevel_a_learnSP = Convert.ToInt32(row["a_learnSP"]);
            t_skilllevel_a_learnSkillIndex1 = Convert.ToInt32(row["a_learnSkillIndex1"]);
            t_skilllevel_a_learnSkillLevel1 = Convert.ToInt32(row["a_learnSkillLevel1"]);
            t_skilllevel_a_learnSkillIndex2 = Convert.ToInt32(row["a_learnSkillIndex2"]);
            t_skilllevel_a_learnSkillLevel2 = Convert.ToInt32(row["a_learnSkillLevel2"]);
            t_skilllevel_a_learnSkillIndex3 = Convert.ToInt32(row["a_learnSkillIndex3"]);
            t_skilllevel_a_learnSkillLevel3 = Convert.ToInt32(row["a_learnSkillLevel3"]);
            t_skilllevel_a_learnItemIndex1 = Convert.ToInt32(row["a_learnItemIndex1"]);
            t_skilllevel_a_learnItemCount1 = Convert.ToInt32(row["a_learnItemCount1"]);
            t_skilllevel_a_learnItemIndex2 = Convert.ToInt32(row["a_learnItemIndex2"]);
            t_skilllevel_a_learnItemCount2 = Convert.ToInt32(row["a_learnItemCount2"]);
            t_skilllevel_a_learnItemIndex3 = Convert.ToInt32(row["a_learnItemIndex3"]);
            t_skilllevel_a_learnItemCount3 = Convert.ToInt32(row["a_learnItemCount3"]);
            t_skilllevel_a_appMagicIndex1 = Convert.ToInt32(row["a_appMagicIndex1"]);
            t_skilllevel_a_appMagicLevel1 = Convert.ToInt32(row["a_appMagicLevel1"]);
            t_skilllevel_a_appMagicIndex2 = Convert.ToInt32(row["a_appMagicIndex2"]);
            t_skilllevel_a_appMagicLevel2 = Convert.ToInt32(row["a_appMagicLevel2"]);
            t_skilllevel_a_appMagicIndex3 = Convert.ToInt32(row["a_appMagicIndex3"]);
            t_skilllevel_a_appMagicLevel3 = Convert.ToInt32(row["a_appMagicLevel3"]);
            t_skilllevel_a_magicIndex1 = Convert.ToInt32(row["a_magicIndex1"]);
            t_skilllevel_a_magicLevel1 = Convert.ToInt32(row["a_magicLevel1"]);
            t_skilllevel_a_magicIndex2 = Convert.ToInt32(row["a_magicIndex2"]);
            t_skilllevel_a_magicLevel2 = Convert.ToInt32(row["a_magicLevel2"]);
            t_skilllevel_a_magicIndex3 = Convert.ToInt32(row["a_magicIndex3"]);
            t_skilllevel_a_magicLevel3 = Convert.ToInt32(row["a_magicLevel3"]);
            t_skilllevel_a_learnstr = Convert.ToInt32(row["a_learnstr"]);
            Skilla_learndex = Convert.ToInt32(row["a_learndex"]);
            t_skilllevel_a_learnint = Convert.ToInt32(row["a_learnint"]);
            t_skilllevel_a_learncon = Convert.ToInt32(row["a_learncon"]);
            t_skilllevel_a_hate = Convert.ToInt32(row["a_hate"]);
            t_skilllevel_a_learnGP = Convert.ToInt32(row["a_learnGP"]);
            t_skilllevel_a_use_count =Convert.ToInt32(row["a_use_count"]);
            t_skilllevel_a_targetNum = Convert.ToInt32(row["a_targetNum"]);
        }

        public void BuscarLvl(int t_skilllevel_a_level)
        {
            // Filters on a_level alone, so level 3 builds "Select * from t_skilllevel where
            // a_level= 3" and matches rows of any a_index with that level. Only the first is
            // copied, and which row that is depends on the order the query returns.
            Dt = cnn.Consulta(string.Format("Select * from t_skilllevel where a_level= {0}", t_skilllevel_a_level));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
    }
}
