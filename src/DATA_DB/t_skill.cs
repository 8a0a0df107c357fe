/*
 * Loads one record of the t_skill table into a flat set of typed properties. BuscarID queries by
 * a_index through the instance's own Coneccion and stores the result in Dt. When at least one row
 * returns, it sets FilaActual to 0 and calls CompletarDatos, which copies the row at FilaActual
 * column by column, so every property reflects a single row. Integers go through Convert.ToInt32,
 * while floats and strings use direct casts, which makes the float and string columns stricter
 * about the stored type than the integer ones. Callers can move FilaActual over Dt and call
 * CompletarDatos again without a new query.
 */
using Torvorio.DATA_CNN;
using System;
using System.Data;


namespace Torvorio.DATA_DB
{
    public class t_skill
    {
        /// <summary>
        /// Created with the instance, so every t_skill object carries its own Coneccion and each
        /// BuscarID call goes through it.
        /// </summary>
        Coneccion cnn = new Coneccion(true);

        /// <summary>
        /// Each property below is filled from the column named like it without the t_skill_ prefix,
        /// except where noted at the declaration; before CompletarDatos runs they hold 0, 0f or
        /// null.
        /// </summary>
        public int t_skill_a_index { get; set; }
        /// <summary>
        /// a_name and the nine suffixed name columns are read as separate strings; nothing here
        /// falls back from one to another when one is empty.
        /// </summary>
        public string t_skill_a_name { get; set; }
        public string t_skill_a_name_usa { get; set; }
        public string t_skill_a_name_spn { get; set; }
        public string t_skill_a_name_ger { get; set; }
        public string t_skill_a_name_mex { get; set; }
        public string t_skill_a_name_brz { get; set; }
        public string t_skill_a_name_frc { get; set; }
        public string t_skill_a_name_ita { get; set; }
        public string t_skill_a_name_pld { get; set; }
        public string t_skill_a_name_rus { get; set; }
        /// <summary>
        /// Filled from a_client_description_usa rather than a column named a_client_description;
        /// the tooltip below likewise reads a_client_tooltip_usa.
        /// </summary>
        public string t_skill_a_client_description { get; set; }
        public string t_skill_a_client_tooltip { get; set; }
        public int t_skill_a_job { get; set; }
        public int t_skill_a_job2 { get; set; }
        public int t_skill_a_type { get; set; }
        public int t_skill_a_flag { get; set; }
        public int t_skill_a_maxLevel { get; set; }
        public float t_skill_a_appRange { get; set; }
        public float t_skill_a_fireRange { get; set; }
        public float t_skill_a_fireRange2 { get; set; }
        public float t_skill_a_minRange { get; set; }
        public int t_skill_a_targetType { get; set; }
        public int t_skill_a_targetNum { get; set; }
        public int t_skill_a_useState { get; set; }
        public int t_skill_a_useWeaponType0 { get; set; }
        public int t_skill_a_useWeaponType1 { get; set; }
        public int t_skill_a_use_needWearingType { get; set; }
        public int t_skill_a_useMagicIndex1 { get; set; }
        public int t_skill_a_useMagicLevel1 { get; set; }
        public int t_skill_a_useMagicIndex2 { get; set; }
        public int t_skill_a_useMagicLevel2 { get; set; }
        public int t_skill_a_useMagicIndex3 { get; set; }
        public int t_skill_a_useMagicLevel3 { get; set; }
        public int t_skill_a_appState { get; set; }
        public int t_skill_a_appWeaponType0 { get; set; }
        public int t_skill_a_appWeaponType1 { get; set; }
        public int t_skill_a_app_needWearingType { get; set; }
        public int t_skill_a_readyTime { get; set; }
        public int t_skill_a_stillTime { get; set; }
        public int t_skill_a_fireTime { get; set; }
        public int t_skill_a_reuseTime { get; set; }
        public string t_skill_a_cd_ra { get; set; }
        public string t_skill_a_cd_re { get; set; }
        /// <summary>
        /// Filled from a_cd_sa, the counterpart of t_skill_a_cd_sa2; its name differs from the
        /// t_skill_ pattern of its neighbours.
        /// </summary>
        public string t_skilla_cd_sa { get; set; }
        public string t_skill_a_cd_fa { get; set; }
        public string t_skill_a_cd_fe0 { get; set; }
        public string t_skill_a_cd_fe1 { get; set; }
        public string t_skill_a_cd_fe2 { get; set; }
        public int t_skill_a_cd_fot { get; set; }
        public int t_skill_a_cd_fos { get; set; }
        public float t_skill_a_cd_os { get; set; }
        public float t_skill_a_cd_ox { get; set; }
        public float t_skill_a_cd_oz { get; set; }
        public float t_skill_a_cd_oh { get; set; }
        public int t_skill_a_cd_oc { get; set; }
        public int t_skill_a_cd_fdc { get; set; }
        public float t_skill_a_cd_fd0 { get; set; }
        public float t_skill_a_cd_fd1 { get; set; }
        public float t_skill_a_cd_fd2 { get; set; }
        public float t_skill_a_cd_fd3 { get; set; }
        public float t_skill_a_cd_dd { get; set; }
        public string t_skill_a_cd_fe_after { get; set; }
        public string t_skill_a_cd_fe_after2 { get; set; }
        public int t_skill_a_client_icon_texid { get; set; }
        public int t_skill_a_client_icon_row { get; set; }
        public int t_skill_a_client_icon_col { get; set; }
        /// <summary>
        /// This second block, with suffix 2 or the numbers fe3 to fe5 and fd4 to fd7, matches the
        /// first a_cd_* block property for property in type and order and is read with the same
        /// casts.
        /// </summary>
        public string t_skill_a_cd_ra2 { get; set; }
        public string t_skill_a_cd_re2 { get; set; }
        public string t_skill_a_cd_sa2 { get; set; }
        public string t_skill_a_cd_fa2 { get; set; }
        public string t_skill_a_cd_fe3 { get; set; }
        public string t_skill_a_cd_fe4 { get; set; }
        public string t_skill_a_cd_fe5 { get; set; }
        public int t_skill_a_cd_fot2 { get; set; }
        public int t_skill_a_cd_fos2 { get; set; }
        public float t_skill_a_cd_os2 { get; set; }
        public float t_skill_a_cd_ox2 { get; set; }
        public float t_skill_a_cd_oz2 { get; set; }
        public float t_skill_a_cd_oh2 { get; set; }
        public int t_skill_a_cd_oc2 { get; set; }
        public int t_skill_a_cd_fdc2 { get; set; }
        public float t_skill_a_cd_fd4 { get; set; }
        public float t_skill_a_cd_fd5 { get; set; }
        public float t_skill_a_cd_fd6 { get; set; }
        public float t_skill_a_cd_fd7 { get; set; }
        public float t_skill_a_cd_dd2 { get; set; }
        public int t_skill_a_selfparam { get; set; }
        public int t_skill_a_targetparam { get; set; }
        public int t_skill_a_soul_consum { get; set; }
        public int t_skill_a_summon_idx { get; set; }
        public int t_skill_a_sorcerer_flag { get; set; }
        public int t_skill_a_apet_index { get; set; }
        public string t_skill_a_allowzone { get; set; }
        /// <summary>
        /// Result of the last BuscarID call, replaced on each call even when empty; null until the
        /// first call, so CompletarDatos can't run before it.
        /// </summary>
        public DataTable Dt { get; set; }
        /// <summary>
        /// Index into Dt.Rows of the row CompletarDatos copies; valid values run from 0 to
        /// Dt.Rows.Count - 1.
        /// </summary>
        public int FilaActual { get; set; }

        public void BuscarID(int SkillID)
        {
            // The id is formatted into the query text, so SkillID 42 yields "Select * from t_skill
            // where a_index= 42". If several rows match, only row 0 is copied and the rest stay
            // reachable through Dt and FilaActual.
            Dt = cnn.Consulta(string.Format("Select * from t_skill where a_index= {0}", SkillID));
            // With no rows, FilaActual and all properties keep their values from the previous
            // lookup, so a miss shows only in Dt.Rows.Count.
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }        

        public void CompletarDatos()
        {
            // Throws NullReferenceException if Dt is null and IndexOutOfRangeException if
            // FilaActual is out of range. Assignments run in order without rollback, so an
            // exception on one column leaves earlier properties from the new row and later ones
            // from the old.
            DataRow row = Dt.Rows[FilaActual];
            // Convert.ToInt32 accepts any numeric column type: a decimal 2.5 becomes 2 and 3.5
            // becomes 4, rounding to even, while a long 3000000000 throws OverflowException and a
            // DBNull value throws InvalidCastException.
            t_skill_a_index = Convert.ToInt32(row["a_index"]);
            // A direct string cast throws InvalidCastException on DBNull, so every string column
            // read here must be non-null in the row.
            t_skill_a_name = (string)row["a_name"];
            t_skill_a_name_usa = (string)row["a_name_usa"];
            t_skill_a_name_ger = (string)row["a_name_ger"];
            t_skill_a_name_spn = (string)row["a_name_spn"];
            t_skill_a_name_brz = (string)row["a_name_brz"];
            t_skill_a_name_mex = (string)row["a_name_mex"];
            t_skill_a_name_frc = (string)row["a_name_frc"];
            t_skill_a_name_pld = (string)row["a_name_pld"];
            t_skill_a_name_rus = (string)row["a_name_rus"];
            t_skill_a_name_ita = (string)row["a_name_ita"];
            t_skill_a_client_description = (string)row["a_client_description_usa"];
            t_skill_a_client_tooltip = (string)row["a_client_tooltip_usa"];
            t_skill_a_job = Convert.ToInt32(row["a_job"]);
            t_skill_a_job2 = Convert.ToInt32(row["a_job2"]);
            t_skill_a_type = Convert.ToInt32(row["a_type"]);
            t_skill_a_flag = Convert.ToInt32(row["a_flag"]);
            t_skill_a_maxLevel = Convert.ToInt32(row["a_maxLevel"]);
            // The float cast is an unbox, so the column value must be boxed exactly as
            // System.Single; a boxed double such as 1.5 throws InvalidCastException even though it
            // fits, unlike the integer reads, which convert.
            t_skill_a_appRange = (float)row["a_appRange"];
            t_skill_a_fireRange = (float)row["a_fireRange"];
            t_skill_a_fireRange2 = (float)row["a_fireRange2"];
            t_skill_a_minRange = (float)row["a_minRange"];
            t_skill_a_targetType = Convert.ToInt32(row["a_targetType"]);
            t_skill_a_targetNum = Convert.ToInt32(row["a_targetNum"]);
            t_skill_a_useState = Convert.ToInt32(row["a_useState"]);
            t_skill_a_useWeaponType0 = Convert.ToInt32(row["a_useWeaponType0"]);
            t_skill_a_useWeaponType1 = Convert.ToInt32(row["a_useWeaponType1"]);
            t_skill_a_use_needWearingType = Convert.ToInt32(row["a_use_needWearingType"]);
            t_skill_a_useMagicIndex1 = Convert.ToInt32(row["a_useMagicIndex1"]);
            t_skill_a_useMagicLevel1 = Convert.ToInt32(row["a_useMagicLevel1"]);
            t_skill_a_useMagicIndex2 = Convert.ToInt32(row["a_useMagicIndex2"]);
            t_skill_a_useMagicLevel2 = Convert.ToInt32(row["a_useMagicLevel2"]);
            t_skill_a_useMagicIndex3 = Convert.ToInt32(row["a_useMagicIndex3"]);
            t_skill_a_useMagicLevel3 = Convert.ToInt32(row["a_useMagicLevel3"]);
            t_skill_a_appState = Convert.ToInt32(row["a_appState"]);
            t_skill_a_appWeaponType0 = Convert.ToInt32(row["a_appWeaponType0"]);
            t_skill_a_appWeaponType1 = Convert.ToInt32(row["a_appWeaponType1"]);
            t_skill_a_app_needWearingType = Convert.ToInt32(row["a_app_needWearingType"]);
            t_skill_a_readyTime = Convert.ToInt32(row["a_readyTime"]);
            t_skill_a_stillTime = Convert.ToInt32(row["a_stillTime"]);
            t_skill_a_fireTime = Convert.ToInt32(row["a_fireTime"]);
            t_skill_a_reuseTime = Convert.ToInt32(row["a_reuseTime"]);            
            // The a_cd_* columns mix strings, ints and floats; each property's declared type
            // decides whether a direct cast or Convert.ToInt32 is used, and a type mismatch
            // surfaces only at this read.
            t_skill_a_cd_ra = (string)row["a_cd_ra"];            
            t_skill_a_cd_re = (string)row["a_cd_re"];
            t_skilla_cd_sa = (string)row["a_cd_sa"];
            t_skill_a_cd_fa = (string)row["a_cd_fa"];
            t_skill_a_cd_fe0 = (string)row["a_cd_fe0"];
            t_skill_a_cd_fe1 = (string)row["a_cd_fe1"];
            t_skill_a_cd_fe2 = (string)row["a_cd_fe2"];
            t_skill_a_cd_fot = Convert.ToInt32(row["a_cd_fot"]);
            t_skill_a_cd_fos = Convert.ToInt32(row["a_cd_fos"]);
            t_skill_a_cd_os = (float)row["a_cd_os"];
            t_skill_a_cd_ox = (float)row["a_cd_ox"];
            t_skill_a_cd_oz = (float)row["a_cd_oz"];
            t_skill_a_cd_oh = (float)row["a_cd_oh"];
            t_skill_a_cd_oc = Convert.ToInt32(row["a_cd_oc"]);
            t_skill_a_cd_fdc = Convert.ToInt32(row["a_cd_fdc"]);
            t_skill_a_cd_fd0 = (float)row["a_cd_fd0"];
            t_skill_a_cd_fd1 = (float)row["a_cd_fd1"];
            t_skill_a_cd_fd2 = (float)row["a_cd_fd2"];
            t_skill_a_cd_fd3 = (float)row["a_cd_fd3"];
            t_skill_a_cd_dd = (float)row["a_cd_dd"];
            t_skill_a_cd_fe_after = (string)row["a_cd_fe_after"];
            t_skill_a_cd_fe_after2 = (string)row["a_cd_fe_after2"];
            t_skill_a_client_icon_texid = Convert.ToInt32(row["a_client_icon_texid"]);
            t_skill_a_client_icon_row = Convert.ToInt32(row["a_client_icon_row"]);
            t_skill_a_client_icon_col = Convert.ToInt32(row["a_client_icon_col"]);
            // Indexing a DataRow by a column name the table lacks throws ArgumentException, so
            // every name read here, in both blocks, must exist in t_skill.
            t_skill_a_cd_ra2 = (string)row["a_cd_ra2"];
            t_skill_a_cd_re2 = (string)row["a_cd_re2"];
            t_skill_a_cd_sa2 = (string)row["a_cd_sa2"];
            t_skill_a_cd_fa2 = (string)row["a_cd_fa2"];
            t_skill_a_cd_fe3 = (string)row["a_cd_fe3"];
            t_skill_a_cd_fe4 = (string)row["a_cd_fe4"];
            t_skill_a_cd_fe5 = (string)row["a_cd_fe5"];
            t_skill_a_cd_fot2 =Convert.ToInt32(row["a_cd_fot2"]);
            t_skill_a_cd_fos2 = Convert.ToInt32(row["a_cd_fos2"]);
            t_skill_a_cd_os2 = (float)row["a_cd_os2"];
            t_skill_a_cd_ox2 = (float)row["a_cd_ox2"];
            t_skill_a_cd_oz2 = (float)row["a_cd_oz2"];
            t_skill_a_cd_oh2 = (float)row["a_cd_oh2"];
            t_skill_a_cd_oc2 = Convert.ToInt32(row["a_cd_oc2"]);
            t_skill_a_cd_fdc2 = Convert.ToInt32(row["a_cd_fdc2"]);
            t_skill_a_cd_fd4 = (float)row["a_cd_fd4"];
            t_skill_a_cd_fd5 = (float)row["a_cd_fd5"];
            t_skill_a_cd_fd6 = (float)row["a_cd_fd6"];
            t_skill_a_cd_fd7 = (float)row["a_cd_fd7"];
            t_skill_a_cd_dd2 = (float)row["a_cd_dd2"];
            // These six ints are copied as plain numbers; a_summon_idx and a_apet_index are not
            // looked up in any other table here.
            t_skill_a_selfparam =Convert.ToInt32(row["a_selfparam"]);
            t_skill_a_targetparam =Convert.ToInt32(row["a_targetparam"]);
            t_skill_a_soul_consum = Convert.ToInt32(row["a_soul_consum"]);
            t_skill_a_summon_idx =Convert.ToInt32(row["a_summon_idx"]);
            t_skill_a_sorcerer_flag =Convert.ToInt32(row["a_sorcerer_flag"]);
            t_skill_a_apet_index = Convert.ToInt32(row["a_apet_index"]);
            // a_allowzone is kept as the raw string from the row; no parsing of it is done here.
            t_skill_a_allowzone = (string)row["a_allowzone"];
        }
    }
}
