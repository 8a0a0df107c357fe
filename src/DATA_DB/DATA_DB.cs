/*
 * Loads rows from four database tables into plain objects: each class runs a query through its own
 * Coneccion, keeps the whole result in Dt, and copies the row at FilaActual into typed properties.
 * The call order is fixed: a Buscar method replaces Dt, resets FilaActual to 0 and maps the first
 * row; for t_special_skill and t_title, Siguiente then moves the cursor and the caller must call
 * CompletarDatos to map the new row. The SQL text is built by formatting an int into a string, so
 * only numeric values ever reach the query. Mapping mixes direct casts and Convert.ToInt32, which
 * differ in what column types they accept.
 */
using System;
using System.Linq;
using Torvorio.DATA_CNN;
using System.Data;
using System.Data.SqlClient;

namespace Torvorio.DATA_DB
{
    /// <summary>
    /// Maps rows of t_special_skill, which has general fields plus five per-level blocks, and is
    /// the only class here with two search methods and a cursor that can walk several rows.
    /// </summary>
    public class t_special_skill
    {
        /// <summary>
        /// Each instance builds its own Coneccion at construction, so every t_special_skill object
        /// queries through a separate connection object rather than a shared one.
        /// </summary>
        Coneccion cnn = new Coneccion(true);

        // propiedades
        public int t_special_skill_a_index { get; set; }
        public string t_special_skill_a_name { get; set; }
        public string t_special_skill_a_desc { get; set; }
        public int t_special_skill_a_job { get; set; }
        public int t_special_skill_a_type { get; set; }
        public int t_special_skill_a_need_sskill { get; set; }
        public int t_special_skill_a_need_sskill_level { get; set; }
        public int t_special_skill_a_enable { get; set; }
        public int t_special_skill_a_max_level { get; set; }
        public int t_special_skill_a_preference { get; set; }
        public int t_special_skill_a_texture_id { get; set; }
        public int t_special_skill_a_texture_row { get; set; }
        public int t_special_skill_a_texture_col { get; set; }

        /// <summary>
        /// Levels 0 to 4 share one layout: a need_level, a need_sp and ten numbered values num0 to
        /// num9, each filled from the column of the same name with an a_ prefix, for 60 level
        /// properties in all.
        /// </summary>
        public int t_special_skill_a_level0_need_level { get; set; }
        public int t_special_skill_a_level0_need_sp { get; set; }
        public int t_special_skill_a_level0_num0 { get; set; }
        public int t_special_skill_a_level0_num1 { get; set; }
        public int t_special_skill_a_level0_num2 { get; set; }
        public int t_special_skill_a_level0_num3 { get; set; }
        public int t_special_skill_a_level0_num4 { get; set; }
        public int t_special_skill_a_level0_num5 { get; set; }
        public int t_special_skill_a_level0_num6 { get; set; }
        public int t_special_skill_a_level0_num7 { get; set; }
        public int t_special_skill_a_level0_num8 { get; set; }
        public int t_special_skill_a_level0_num9 { get; set; }

        public int t_special_skill_a_level1_need_level { get; set; }
        public int t_special_skill_a_level1_need_sp { get; set; }
        public int t_special_skill_a_level1_num0 { get; set; }
        public int t_special_skill_a_level1_num1 { get; set; }
        public int t_special_skill_a_level1_num2 { get; set; }
        public int t_special_skill_a_level1_num3 { get; set; }
        public int t_special_skill_a_level1_num4 { get; set; }
        public int t_special_skill_a_level1_num5 { get; set; }
        public int t_special_skill_a_level1_num6 { get; set; }
        public int t_special_skill_a_level1_num7 { get; set; }
        public int t_special_skill_a_level1_num8 { get; set; }
        public int t_special_skill_a_level1_num9 { get; set; }

        public int t_special_skill_a_level2_need_level { get; set; }
        public int t_special_skill_a_level2_need_sp { get; set; }
        public int t_special_skill_a_level2_num0 { get; set; }
        public int t_special_skill_a_level2_num1 { get; set; }
        public int t_special_skill_a_level2_num2 { get; set; }
        public int t_special_skill_a_level2_num3 { get; set; }
        public int t_special_skill_a_level2_num4 { get; set; }
        public int t_special_skill_a_level2_num5 { get; set; }
        public int t_special_skill_a_level2_num6 { get; set; }
        public int t_special_skill_a_level2_num7 { get; set; }
        public int t_special_skill_a_level2_num8 { get; set; }
        public int t_special_skill_a_level2_num9 { get; set; }

        public int t_special_skill_a_level3_need_level { get; set; }
        public int t_special_skill_a_level3_need_sp { get; set; }
        public int t_special_skill_a_level3_num0 { get; set; }
        public int t_special_skill_a_level3_num1 { get; set; }
        public int t_special_skill_a_level3_num2 { get; set; }
        public int t_special_skill_a_level3_num3 { get; set; }
        public int t_special_skill_a_level3_num4 { get; set; }
        public int t_special_skill_a_level3_num5 { get; set; }
        public int t_special_skill_a_level3_num6 { get; set; }
        public int t_special_skill_a_level3_num7 { get; set; }
        public int t_special_skill_a_level3_num8 { get; set; }
        public int t_special_skill_a_level3_num9 { get; set; }

        public int t_special_skill_a_level4_need_level { get; set; }
        public int t_special_skill_a_level4_need_sp { get; set; }
        public int t_special_skill_a_level4_num0 { get; set; }
        public int t_special_skill_a_level4_num1 { get; set; }
        public int t_special_skill_a_level4_num2 { get; set; }
        public int t_special_skill_a_level4_num3 { get; set; }
        public int t_special_skill_a_level4_num4 { get; set; }
        public int t_special_skill_a_level4_num5 { get; set; }
        public int t_special_skill_a_level4_num6 { get; set; }
        public int t_special_skill_a_level4_num7 { get; set; }
        public int t_special_skill_a_level4_num8 { get; set; }
        public int t_special_skill_a_level4_num9 { get; set; }

        public DataTable Dt { get; set; } // datos en memoria
        /// <summary>
        /// Row index into Dt used by CompletarDatos; the search methods set it to 0 and Siguiente
        /// raises it by one, so it can end up equal to Dt.Rows.Count.
        /// </summary>
        public int FilaActual { get; set; }

        /// <summary>
        /// Fetches every row whose a_index matches and maps the first one; with no match, Dt is
        /// left empty but all properties keep the values from whatever row was mapped before.
        /// </summary>
        public void BuscarxSskID(int t_special_skill_a_index)
        {
            // Dt is replaced on every call, so any earlier result set and cursor position are lost
            // even when this query returns nothing.
            Dt = cnn.Consulta(string.Format("Select * from t_special_skill where a_index = {0}", t_special_skill_a_index));
            // Only a non-empty result resets the cursor; with zero rows FilaActual keeps its old
            // value, and calling CompletarDatos then would index an empty table and throw.
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }

        /// <summary>
        /// Takes the level as text and fetches all skills with that a_need_sskill_level, mapping
        /// the first; callers usually follow it with Siguiente and CompletarDatos to read the rest.
        /// </summary>
        public void BuscarxLvl(string t_special_skill_a_need_sskill_level)
        {
            int nivel;
            // Text that is not an int leaves Dt, FilaActual and the properties untouched, so the
            // object still shows the previous search; for example "abc" returns at once, while "3"
            // queries level 3.
            if (!int.TryParse(t_special_skill_a_need_sskill_level, out nivel))
            {
                return;
            }
            // The parsed int, not the caller's text, is formatted into the SQL, so only the digits
            // of a valid number end up in the query.
            Dt = cnn.Consulta(string.Format("Select * from t_special_skill where a_need_sskill_level = {0}", nivel));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }


        /// <summary>
        /// Copies the row at FilaActual into the properties, one column at a time; any missing
        /// column name or a mismatched type throws and leaves the properties set before that point
        /// already changed.
        /// </summary>
        public void CompletarDatos()
        {
            // FilaActual must be between 0 and Dt.Rows.Count minus one; after Siguiente has
            // returned false it equals the count and this line throws.
            DataRow row = Dt.Rows[FilaActual];

            // A direct (int) cast unboxes only a value stored as Int32; a smallint, bigint or
            // DBNull in a_index throws InvalidCastException.
            t_special_skill_a_index = (int)row["a_index"];
            // Name and description come from the a_name_usa and a_desc_usa columns, not from
            // columns called a_name or a_desc; a NULL in either makes the string cast throw.
            t_special_skill_a_name = (string)row["a_name_usa"];
            t_special_skill_a_desc = (string)row["a_desc_usa"];
            t_special_skill_a_job = (int)row["a_job"];
            // Convert.ToInt32 accepts any numeric column type, such as a tinyint or smallint, and
            // widens it, but it still throws on DBNull and overflows for values outside the int
            // range.
            t_special_skill_a_type = Convert.ToInt32(row["a_type"]);
            t_special_skill_a_need_sskill = Convert.ToInt32(row["a_need_sskill"]);
            t_special_skill_a_need_sskill_level = Convert.ToInt32(row["a_need_sskill_level"]);
            t_special_skill_a_preference = Convert.ToInt32(row["a_preference"]);
            t_special_skill_a_max_level = Convert.ToInt32(row["a_max_level"]);
            t_special_skill_a_enable = Convert.ToInt32(row["a_enable"]);

            // The need_level values for all five levels are read before the need_sp and num
            // blocks; the order of these groups does not matter because each assignment reads an
            // independent column.
            t_special_skill_a_level0_need_level = Convert.ToInt32(row["a_level0_need_level"]);
            t_special_skill_a_level1_need_level = Convert.ToInt32(row["a_level1_need_level"]);
            t_special_skill_a_level2_need_level = Convert.ToInt32(row["a_level2_need_level"]);
            t_special_skill_a_level3_need_level = Convert.ToInt32(row["a_level3_need_level"]);
            t_special_skill_a_level4_need_level = Convert.ToInt32(row["a_level4_need_level"]);

            t_special_skill_a_level0_need_sp = Convert.ToInt32(row["a_level0_need_sp"]);
            t_special_skill_a_level1_need_sp = Convert.ToInt32(row["a_level1_need_sp"]);
            t_special_skill_a_level2_need_sp = Convert.ToInt32(row["a_level2_need_sp"]);
            t_special_skill_a_level3_need_sp = Convert.ToInt32(row["a_level3_need_sp"]);
            t_special_skill_a_level4_need_sp = Convert.ToInt32(row["a_level4_need_sp"]);

            // Ten values per level are copied one by one, so adding a column to the table needs
            // both a new property and a new line here.
            t_special_skill_a_level0_num0 = Convert.ToInt32(row["a_level0_num0"]);
            t_special_skill_a_level0_num1 = Convert.ToInt32(row["a_level0_num1"]);
            t_special_skill_a_level0_num2 = Convert.ToInt32(row["a_level0_num2"]);
            t_special_skill_a_level0_num3 = Convert.ToInt32(row["a_level0_num3"]);
            t_special_skill_a_level0_num4 = Convert.ToInt32(row["a_level0_num4"]);
            t_special_skill_a_level0_num5 = Convert.ToInt32(row["a_level0_num5"]);
            t_special_skill_a_level0_num6 = Convert.ToInt32(row["a_level0_num6"]);
            t_special_skill_a_level0_num7 = Convert.ToInt32(row["a_level0_num7"]);
            t_special_skill_a_level0_num8 = Convert.ToInt32(row["a_level0_num8"]);
            t_special_skill_a_level0_num9 = Convert.ToInt32(row["a_level0_num9"]);

            t_special_skill_a_level1_num0 = Convert.ToInt32(row["a_level1_num0"]);
            t_special_skill_a_level1_num1 = Convert.ToInt32(row["a_level1_num1"]);
            t_special_skill_a_level1_num2 = Convert.ToInt32(row["a_level1_num2"]);
            t_special_skill_a_level1_num3 = Convert.ToInt32(row["a_level1_num3"]);
            t_special_skill_a_level1_num4 = Convert.ToInt32(row["a_level1_num4"]);
            t_special_skill_a_level1_num5 = Convert.ToInt32(row["a_level1_num5"]);
            t_special_skill_a_level1_num6 = Convert.ToInt32(row["a_level1_num6"]);
            t_special_skill_a_level1_num7 = Convert.ToInt32(row["a_level1_num7"]);
            t_special_skill_a_level1_num8 = Convert.ToInt32(row["a_level1_num8"]);
            t_special_skill_a_level1_num9 = Convert.ToInt32(row["a_level1_num9"]);

            t_special_skill_a_level2_num0 = Convert.ToInt32(row["a_level2_num0"]);
            t_special_skill_a_level2_num1 = Convert.ToInt32(row["a_level2_num1"]);
            t_special_skill_a_level2_num2 = Convert.ToInt32(row["a_level2_num2"]);
            t_special_skill_a_level2_num3 = Convert.ToInt32(row["a_level2_num3"]);
            t_special_skill_a_level2_num4 = Convert.ToInt32(row["a_level2_num4"]);
            t_special_skill_a_level2_num5 = Convert.ToInt32(row["a_level2_num5"]);
            t_special_skill_a_level2_num6 = Convert.ToInt32(row["a_level2_num6"]);
            t_special_skill_a_level2_num7 = Convert.ToInt32(row["a_level2_num7"]);
            t_special_skill_a_level2_num8 = Convert.ToInt32(row["a_level2_num8"]);
            t_special_skill_a_level2_num9 = Convert.ToInt32(row["a_level2_num9"]);

            t_special_skill_a_level3_num0 = Convert.ToInt32(row["a_level3_num0"]);
            t_special_skill_a_level3_num1 = Convert.ToInt32(row["a_level3_num1"]);
            t_special_skill_a_level3_num2 = Convert.ToInt32(row["a_level3_num2"]);
            t_special_skill_a_level3_num3 = Convert.ToInt32(row["a_level3_num3"]);
            t_special_skill_a_level3_num4 = Convert.ToInt32(row["a_level3_num4"]);
            t_special_skill_a_level3_num5 = Convert.ToInt32(row["a_level3_num5"]);
            t_special_skill_a_level3_num6 = Convert.ToInt32(row["a_level3_num6"]);
            t_special_skill_a_level3_num7 = Convert.ToInt32(row["a_level3_num7"]);
            t_special_skill_a_level3_num8 = Convert.ToInt32(row["a_level3_num8"]);
            t_special_skill_a_level3_num9 = Convert.ToInt32(row["a_level3_num9"]);

            t_special_skill_a_level4_num0 = Convert.ToInt32(row["a_level4_num0"]);
            t_special_skill_a_level4_num1 = Convert.ToInt32(row["a_level4_num1"]);
            t_special_skill_a_level4_num2 = Convert.ToInt32(row["a_level4_num2"]);
            t_special_skill_a_level4_num3 = Convert.ToInt32(row["a_level4_num3"]);
            t_special_skill_a_level4_num4 = Convert.ToInt32(row["a_level4_num4"]);
            t_special_skill_a_level4_num5 = Convert.ToInt32(row["a_level4_num5"]);
            t_special_skill_a_level4_num6 = Convert.ToInt32(row["a_level4_num6"]);
            t_special_skill_a_level4_num7 = Convert.ToInt32(row["a_level4_num7"]);
            t_special_skill_a_level4_num8 = Convert.ToInt32(row["a_level4_num8"]);
            t_special_skill_a_level4_num9 = Convert.ToInt32(row["a_level4_num9"]);
        }

        /// <summary>
        /// Moves the cursor one row forward and reports whether it still points at a row; it does
        /// not map that row, so CompletarDatos must be called after a true result.
        /// </summary>
        public bool Siguiente()
        {
            bool result = false;

            // The cursor is advanced even when no row is left, so repeated calls keep growing
            // FilaActual past the end and keep returning false.
            FilaActual = FilaActual + 1;
            // With three rows and FilaActual at 0, calls return true (1), true (2), then false
            // (3); Dt must already be set by a search, since a null Dt throws here.
            if (FilaActual < Dt.Rows.Count)
            {
                result = true;
            }

            return result;
        }
    }

    /// <summary>
    /// Maps one row of t_string, holding a general string and nine per-language variants; it has no
    /// Siguiente, so only the first matching row is ever mapped.
    /// </summary>
    public class t_string
    {
        Coneccion cnn = new Coneccion(true);

        // propiedades
        public int t_string_a_index { get; set; }
        public string t_string_a_string { get; set; }
        public string t_string_a_string_usa { get; set; }
        public string t_string_a_string_spn { get; set; }
        public string t_string_a_string_ger { get; set; }
        public string t_string_a_string_mex { get; set; }
        public string t_string_a_string_brz { get; set; }
        public string t_string_a_string_frc { get; set; }
        public string t_string_a_string_ita { get; set; }
        public string t_string_a_string_pld { get; set; }
        public string t_string_a_string_rus { get; set; }

        public DataTable Dt { get; set; } // datos en memoria
        public int FilaActual { get; set; }

        /// <summary>
        /// Replaces Dt with the rows for this a_index and maps the first; an empty result keeps the
        /// old property values unchanged.
        /// </summary>
        public void BuscarxID(int t_string_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_string where a_index = {0}", t_string_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        /// <summary>
        /// Reads the row at FilaActual, which BuscarxID always sets to 0 before calling this.
        /// </summary>
        public void CompletarDatos()
        {
            DataRow row = Dt.Rows[FilaActual];
            // a_index goes through Convert.ToInt32 here, so any numeric column type works for this
            // table, unlike the direct cast used in t_special_skill and t_title.
            t_string_a_index = Convert.ToInt32(row["a_index"]);
            // Each language column is cast straight to string, so a NULL in any one of them throws
            // InvalidCastException and stops mapping partway through.
            t_string_a_string = (string)row["a_string"];
            t_string_a_string_usa = (string)row["a_string_usa"];
            t_string_a_string_spn = (string)row["a_string_spn"];
            t_string_a_string_ger = (string)row["a_string_ger"];
            t_string_a_string_mex = (string)row["a_string_mex"];
            t_string_a_string_brz = (string)row["a_string_brz"];
            t_string_a_string_frc = (string)row["a_string_frc"];
            t_string_a_string_ita = (string)row["a_string_ita"];
            t_string_a_string_pld = (string)row["a_string_pld"];
            t_string_a_string_rus = (string)row["a_string_rus"];
        }
    }

    /// <summary>
    /// Maps rows of t_title, with five numbered option index and level pairs plus a separate single
    /// a_option_index and a_option_level, and it supports walking rows with Siguiente.
    /// </summary>
    public class t_title
    {
        Coneccion cnn = new Coneccion(true);

        // propiedades
        public int t_title_a_index { get; set; }
        public string t_title_a_name { get; set; }
        public int t_title_a_enable { get; set; }
        public string t_title_a_describe { get; set; }
        public string t_title_a_effect_name { get; set; }
        public string t_title_a_attack { get; set; }
        public string t_title_a_damage { get; set; }
        public int t_title_a_time { get; set; }
        public string t_title_a_bgcolor { get; set; }
        public string t_title_a_color { get; set; }
        public int t_title_a_option_index0 { get; set; }
        public int t_title_a_option_index1 { get; set; }
        public int t_title_a_option_index2 { get; set; }
        public int t_title_a_option_index3 { get; set; }
        public int t_title_a_option_index4 { get; set; }
        public int t_title_a_option_level0 { get; set; }
        public int t_title_a_option_level1 { get; set; }
        public int t_title_a_option_level2 { get; set; }
        public int t_title_a_option_level3 { get; set; }
        public int t_title_a_option_level4 { get; set; }
        public int t_title_a_item_index { get; set; }
        public int t_title_a_flag { get; set; }
        public int t_title_a_castle_num { get; set; }
        /// <summary>
        /// These two are read from their own a_option_index and a_option_level columns, apart from
        /// the numbered option pairs above.
        /// </summary>
        public int t_title_a_option_index { get; set; }
        public int t_title_a_option_level { get; set; }

        public DataTable Dt { get; set; } // datos en memoria
        public int FilaActual { get; set; }

        /// <summary>
        /// Fetches rows by a_index and maps the first; since a_index is matched exactly, Siguiente
        /// only finds more rows if the table holds duplicates of that index.
        /// </summary>
        public void BuscarxID(int t_title_a_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_title where a_index = {0}", t_title_a_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            // Uses the same cursor rule as the other classes: FilaActual must point at an existing
            // row of Dt.
            DataRow row = Dt.Rows[FilaActual];
            t_title_a_index = (int)row["a_index"];
            t_title_a_name = (string)row["a_name"];
            t_title_a_enable = Convert.ToInt32(row["a_enable"]);
            t_title_a_describe = (string)row["a_describe"];
            t_title_a_effect_name = (string)row["a_effect_name"];
            t_title_a_attack = (string)row["a_attack"];
            t_title_a_damage = (string)row["a_damage"];
            // a_time, a_item_index and the five option indexes use a direct (int) cast and so need
            // Int32 columns, while the option levels and flags use Convert.ToInt32 and accept
            // smaller integer types.
            t_title_a_time = (int)row["a_time"];
            t_title_a_bgcolor = (string)row["a_bgcolor"];
            t_title_a_color = (string)row["a_color"];
            // Index and level columns are paired by number, so option index 2 goes with option
            // level 2 when both are read together.
            t_title_a_option_index0 = (int)row["a_option_index0"];
            t_title_a_option_index1 = (int)row["a_option_index1"];
            t_title_a_option_index2 = (int)row["a_option_index2"];
            t_title_a_option_index3 = (int)row["a_option_index3"];
            t_title_a_option_index4 = (int)row["a_option_index4"];
            t_title_a_option_level0 = Convert.ToInt32(row["a_option_level0"]);
            t_title_a_option_level1 = Convert.ToInt32(row["a_option_level1"]);
            t_title_a_option_level2 = Convert.ToInt32(row["a_option_level2"]);
            t_title_a_option_level3 = Convert.ToInt32(row["a_option_level3"]);
            t_title_a_option_level4 = Convert.ToInt32(row["a_option_level4"]);
            t_title_a_item_index = (int)row["a_item_index"];
            t_title_a_flag = Convert.ToInt32(row["a_flag"]);
            t_title_a_castle_num = Convert.ToInt32(row["a_castle_num"]);
            t_title_a_option_index = Convert.ToInt32(row["a_option_index"]);
            t_title_a_option_level = Convert.ToInt32(row["a_option_level"]);
        }
        /// <summary>
        /// Works the same as the cursor step in t_special_skill: true means FilaActual now points
        /// at a row that CompletarDatos can map.
        /// </summary>
        public bool Siguiente()
        {
            bool result = false;

            FilaActual = FilaActual + 1;
            if (FilaActual < Dt.Rows.Count)
            {
                result = true;
            }

            return result;
        }
    }

    /// <summary>
    /// Maps one row of t_zonedata, keyed by a_zone_index, where map names, position sets and
    /// treasure areas are held as strings; it has no Siguiente, so only the first match is mapped.
    /// </summary>
    public class t_zonedata
    {
        Coneccion cnn = new Coneccion(true);

        // propiedades
        public int t_zonedata_a_zone_index { get; set; }
        public string t_zonedata_a_name { get; set; }
        public int t_zonedata_a_width { get; set; }
        public int t_zonedata_a_height { get; set; }
        public int t_zonedata_a_ylayer { get; set; }
        public string t_zonedata_a_attrmap { get; set; }
        public string t_zonedata_a_heightmap { get; set; }
        public int t_zonedata_a_areacount { get; set; }
        public int t_zonedata_a_canusemempos { get; set; }
        public int t_zonedata_a_poscount { get; set; }
        /// <summary>
        /// Unlike its neighbours this property lacks the a_ part in its name, yet it is filled from
        /// the a_posylayer column.
        /// </summary>
        public string t_zonedata_posylayer { get; set; }
        public string t_zonedata_a_posleft { get; set; }
        public string t_zonedata_a_postop { get; set; }
        public string t_zonedata_a_posright { get; set; }
        public string t_zonedata_a_posbottom { get; set; }
        public string t_zonedata_a_posmemo { get; set; }
        public int t_zonedata_a_cansummonpet { get; set; }
        public int t_zonedata_a_canmountpet { get; set; }
        public int t_zonedata_a_continent_no { get; set; }
        public int t_zonedata_a_minlevel { get; set; }
        public int t_zonedata_a_maxlevel { get; set; }
        public int t_zonedata_a_flag { get; set; }
        public int t_zonedata_a_treasurecount { get; set; }
        public string t_zonedata_a_treasure_area { get; set; }
        public int t_zonedata_a_treasurecount_dungeon { get; set; }
        public string t_zonedata_a_treasure_dengeon { get; set; }


        public DataTable Dt { get; set; } // datos en memoria
        public int FilaActual { get; set; }

        /// <summary>
        /// Queries by a_zone_index rather than a_index, then maps the first row; an empty result
        /// keeps previous values.
        /// </summary>
        public void BuscarxID(int t_zonedata_a_zone_index)
        {
            Dt = cnn.Consulta(string.Format("Select * from t_zonedata where a_zone_index = {0}", t_zonedata_a_zone_index));
            if (Dt.Rows.Count > 0)
            {
                FilaActual = 0;
                CompletarDatos();
            }
        }
        public void CompletarDatos()
        {
            // Mixes direct casts and Convert.ToInt32 as the other classes do, so a_zone_index,
            // a_width, a_height and a_flag must be Int32 columns.
            DataRow row = Dt.Rows[FilaActual];
            t_zonedata_a_zone_index = (int)row["a_zone_index"];
            t_zonedata_a_name = (string)row["a_name"];
            t_zonedata_a_width = (int)row["a_width"];
            t_zonedata_a_height = (int)row["a_height"];
            t_zonedata_a_ylayer = Convert.ToInt32(row["a_ylayer"]);
            t_zonedata_a_attrmap = (string)row["a_attrmap"];
            t_zonedata_a_heightmap = (string)row["a_heightmap"];
            t_zonedata_a_areacount = Convert.ToInt32(row["a_areacount"]);
            t_zonedata_a_canusemempos = Convert.ToInt32(row["a_canusemempos"]);
            t_zonedata_a_poscount = Convert.ToInt32(row["a_poscount"]);
            // The position columns are copied as raw strings with no parsing; a NULL in any of
            // them throws at its cast.
            t_zonedata_posylayer = (string)row["a_posylayer"];
            t_zonedata_a_posleft = (string)row["a_posleft"];
            t_zonedata_a_postop = (string)row["a_postop"];
            t_zonedata_a_posright = (string)row["a_posright"];
            t_zonedata_a_posbottom = (string)row["a_posbottom"];
            t_zonedata_a_posmemo = (string)row["a_posmemo"];
            t_zonedata_a_cansummonpet = Convert.ToInt32(row["a_cansummonpet"]);
            t_zonedata_a_canmountpet = Convert.ToInt32(row["a_canmountpet"]);
            t_zonedata_a_continent_no = Convert.ToInt32(row["a_continent_no"]);
            t_zonedata_a_minlevel = Convert.ToInt32(row["a_minlevel"]);
            t_zonedata_a_maxlevel = Convert.ToInt32(row["a_maxlevel"]);
            t_zonedata_a_flag = (int)row["a_flag"];
            t_zonedata_a_treasurecount = Convert.ToInt32(row["a_treasurecount"]);
            t_zonedata_a_treasure_area = (string)row["a_treasure_area"];
            t_zonedata_a_treasurecount_dungeon = Convert.ToInt32(row["a_treasurecount_dungeon"]);
            // Mapped from the column spelled a_treasure_dengeon; renaming either the property or
            // the column string alone breaks the link between them.
            t_zonedata_a_treasure_dengeon = (string)row["a_treasure_dengeon"];

        }

    }
}
