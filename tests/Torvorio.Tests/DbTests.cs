/*
 * Integration tests for the database layer. Each test instance rewrites a temporary config file so
 * that Coneccion connects to the test database. The tests then check the raw query methods, the
 * level searches and one lookup per table class. The table tests share a pattern: a search by key
 * loads the first matching row into the typed fields and keeps the result in Dt. Siguiente and
 * CompletarDatos step through further rows, and the key -1 gives an empty Dt.
 */
using System;
using System.Data;
using System.IO;
using Torvorio.DATA_CNN;
using Torvorio.DATA_DB;
using Xunit;

namespace Torvorio.Tests
{
    /// <summary>
    /// Runs against the MariaDB server that .ci/run sets up from sql/schema.sql and data.sql.
    /// </summary>
    public class DbTests
    {
        /// <summary>
        /// Must match the account and database on the test server; the constructor writes them into
        /// the config file.
        /// </summary>
        const string Host = "127.0.0.1", User = "torvorio", Password = "torvorio", Database = "torvorio_test";

        public DbTests()
        {
            // xUnit builds a new instance per test, so the config is rewritten before every test,
            // and the static path is seen by every Coneccion made afterwards.
            Coneccion.INI = Path.Combine(Path.GetTempPath(), "torvorio-tests.cfg");
            // Written in full each time, so no setting from an earlier test or run carries over.
            File.WriteAllText(Coneccion.INI, "[cfg - MySQL]\nHost=" + Host + "\nUser=" + User + "\nPassword=" + Password + "\nDatabase=" + Database + "\n");
        }

        [Fact]
        public void ConsultaReturnsRowsAndEjecutarSaysWhetherRowsChanged()
        {
            var cnn = new Coneccion(true);
            // Assert.Equal compares the boxed cell with a boxed 109, so the column must come back
            // as an Int32.
            DataTable dt = cnn.Consulta("Select a_item_idx from t_fortune_head where a_item_idx = 109");
            Assert.Equal(109, dt.Rows[0]["a_item_idx"]);

            // A SQL error surfaces from ejecutar as an exception rather than as false.
            Assert.ThrowsAny<Exception>(() => cnn.ejecutar("Insert into no_such_table values (1)"));

            // The result reports whether any row changed: the insert and the first delete each
            // touch one row, while the repeated delete finds nothing and returns false.
            Assert.True(cnn.ejecutar("Insert into t_fortune_head (a_item_idx) values (-77)"));
            Assert.True(cnn.ejecutar("Delete from t_fortune_head where a_item_idx = -77"));
            Assert.False(cnn.ejecutar("Delete from t_fortune_head where a_item_idx = -77"));
        }

        [Fact]
        public void ConnectQueryAndClose()
        {
            var cnn = new Coneccion();
            // Connect takes the connection values as arguments and returns true on success.
            Assert.True(cnn.Connect(Host, User, Password, Database));
            // A bad table makes Query throw rather than return an empty table.
            Assert.ThrowsAny<Exception>(() => cnn.Query("Select * from no_such_table"));

            DataTable dt = cnn.Query("Select a_string from t_string where a_index = 101");
            // The Ñ and ú show that non-ASCII text comes back from the server intact.
            Assert.Equal("Ñandú t_string", dt.Rows[0]["a_string"]);
            // Query returns the same DataTable it stores in the public dt field.
            Assert.Same(dt, cnn.dt);
            cnn.Close();
        }

        [Fact]
        public void SearchesByLevel()
        {
            var special = new t_special_skill();
            // Level 4 matches two rows, and the typed fields show the first of them.
            special.BuscarxLvl("4");
            Assert.Equal(2, special.Dt.Rows.Count);
            Assert.Equal("Nivel 4", special.t_special_skill_a_name);
            DataTable found = special.Dt;
            // A level that is not a number leaves Dt and the typed fields as the previous search
            // set them, and no exception reaches the caller.
            special.BuscarxLvl("cuatro");
            Assert.Same(found, special.Dt);
            Assert.Equal(200, special.t_special_skill_a_index);

            var option = new t_option();
            // The apostrophe is treated as part of the value, so the stored level text 1'2 is
            // matched exactly and one row returns.
            option.BuscarxLvl("1'2");
            Assert.Equal(new object[] { 1, 300, "1'2" }, new object[] { option.Dt.Rows.Count, option.t_option_a_index, option.t_option_a_level });

            var level = new t_skilllevel();
            // BuscarLvl takes an int and fills t_skilllevel_a_index, a_level and a_needHP from the
            // match.
            level.BuscarLvl(9);
            Assert.Equal(new[] { 400, 9, 45 }, new[] { level.t_skilllevel_a_index, level.t_skilllevel_a_level, level.t_skilllevel_a_needHP });
        }

        [Fact]
        public void t_special_skill_FindsItsRow()
        {
            var row = new t_special_skill();
            // This key has several rows; the fields start on the first.
            row.BuscarxSskID(100);
            Assert.Equal(new object[] { 100, "Ñandú t_special_skill", "Desc", 7001 }, new object[] { row.t_special_skill_a_index, row.t_special_skill_a_name, row.t_special_skill_a_desc, row.t_special_skill_a_job });
            // Siguiente returns true when it moves to another row; CompletarDatos then copies that
            // row into the typed fields, so the name now shows the second row.
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_special_skill 2", row.t_special_skill_a_name);
            Assert.True(row.Siguiente());
            // Once the last row is passed, Siguiente returns false.
            Assert.False(row.Siguiente());
            // A key with no rows leaves Dt as an empty table, not null.
            row.BuscarxSskID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_string_FindsItsRow()
        {
            var row = new t_string();
            row.BuscarxID(101);
            Assert.Equal(new object[] { 101, "Ñandú t_string" }, new object[] { row.t_string_a_index, row.t_string_a_string });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_title_FindsItsRow()
        {
            var row = new t_title();
            row.BuscarxID(102);
            Assert.Equal(new object[] { 102, "Ñandú t_title", 7021 }, new object[] { row.t_title_a_index, row.t_title_a_name, row.t_title_a_enable });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_title 2", row.t_title_a_name);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_zonedata_FindsItsRow()
        {
            var row = new t_zonedata();
            row.BuscarxID(103);
            Assert.Equal(new object[] { 103, "Ñandú t_zonedata", 7031 }, new object[] { row.t_zonedata_a_zone_index, row.t_zonedata_a_name, row.t_zonedata_a_width });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_action_FindsItsRow()
        {
            var row = new t_action();
            row.BuscarxID(104);
            Assert.Equal(new object[] { 104, "Ñandú t_action", 7041 }, new object[] { row.t_action_a_index, row.t_action_a_name, row.t_action_a_type });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_action 2", row.t_action_a_name);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_attack_pet_FindsItsRow()
        {
            var row = new t_attack_pet();
            row.BuscarxID(105);
            Assert.Equal(new object[] { 105, "Ñandú t_attack_pet", 7051 }, new object[] { row.t_attack_pet_a_index, row.t_attack_pet_a_name, row.t_attack_pet_a_enable });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_attack_pet 2", row.t_attack_pet_a_name);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_attack_pet_ev_FindsItsRow()
        {
            var row = new t_attack_pet_ev();
            row.BuscarXID(106);
            Assert.Equal(new object[] { 106, "Ñandú t_attack_pet_ev", 7061 }, new object[] { row.t_attack_pet_ev_a_index, row.t_attack_pet_ev_a_stat1, row.t_attack_pet_ev_a_pet_index });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_attack_pet_ev 2", row.t_attack_pet_ev_a_stat1);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarXID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_attack_pet_exp_FindsItsRow()
        {
            var row = new t_attack_pet_exp();
            row.BuscarXID(107);
            Assert.Equal(new object[] { 107, 7071 }, new object[] { row.t_attack_pet_exp_a_pet_index, row.t_attack_pet_exp_a_max_acc_param1 });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            // Here CompletarDatos is seen through a number: a_max_acc_param1 is 7071 on the first
            // row and 7072 on the second.
            Assert.Equal(7072, row.t_attack_pet_exp_a_max_acc_param1);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarXID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_fortune_data_FindsItsRow()
        {
            var row = new t_fortune_data();
            row.BuscarxID(108);
            Assert.Equal(new object[] { 108, 7081 }, new object[] { row.t_fortune_data_a_skill_index, row.t_fortune_data_a_item_idx });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_fortune_head_FindsItsRow()
        {
            var row = new t_fortune_head();
            row.BuscarxID(109);
            // Row 109 is the same row the raw Consulta test reads with SQL, here reached through
            // the typed class.
            Assert.Equal(new object[] { 109, 7091 }, new object[] { row.t_fortune_head_a_item_idx, row.t_fortune_head_a_prob_type });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_item_FindsItsRow()
        {
            var row = new t_item();
            row.BuscarxID(110);
            // a_flag is a long: 2147483658 is 11 above int.MaxValue 2147483647, so an int could
            // not hold it.
            Assert.Equal(new object[] { 110, "Ñandú t_item", 7101, 2147483658L }, new object[] { row.t_item_a_index, row.t_item_a_name, row.t_item_a_enable, row.t_item_a_flag });
            // The raw value is cast to flags.ItemFlag and tested bit by bit with HasFlag.
            var flag = (flags.ItemFlag)row.t_item_a_flag;
            Assert.Equal(new[] { true, false }, new[] { flag.HasFlag(flags.ItemFlag.Non_RVR), flag.HasFlag(flags.ItemFlag.Quest_Give) });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_FindsItsRow()
        {
            var row = new t_npc();
            row.BuscarXID(111);
            // a_sight must come back as a float, and the two Cyrillic columns show that text
            // outside Latin-1 survives as well.
            Assert.Equal(new object[] { 111, "Ñandú t_npc", 7111, 13.5f, "Имя", "Описание" }, new object[] { row.t_npc_a_index, row.t_npc_a_name, row.t_npc_a_enable, row.t_npc_a_sight, row.t_npc_a_name_rus, row.t_npc_a_descr_rus });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_npc 2", row.t_npc_a_name);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarXID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_drop_all_FindsItsRow()
        {
            var row = new t_npc_drop_all();
            // This class searches by a_npc_idx, so the key 112 is compared with that column.
            row.BuscarXID(112);
            Assert.Equal(new object[] { 112, 7121 }, new object[] { row.t_npc_drop_all_a_npc_idx, row.t_npc_drop_all_a_item_idx });
            row.BuscarXID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_dropjob_FindsItsRow()
        {
            var row = new t_npc_dropjob();
            row.BuscarXID(113);
            Assert.Equal(new object[] { 113, 7131 }, new object[] { row.t_npc_dropjob_a_npc_idx, row.t_npc_dropjob_a_titan_item });
            row.BuscarXID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_dropraid_FindsItsRow()
        {
            var row = new t_npc_dropraid();
            row.BuscarXID(114);
            Assert.Equal(new object[] { 114, 7141 }, new object[] { row.t_npc_dropraid_a_index, row.t_npc_dropraid_a_npc_index });
            row.BuscarXID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_regen_FindsItsRow()
        {
            var row = new t_npc_regen();
            row.BuscarxID(115);
            // Boxed 17.5f only equals a boxed float, so a_pos_x must map to float rather than
            // double or decimal.
            Assert.Equal(new object[] { 115, 7151, 17.5f }, new object[] { row.t_npc_regen_a_index, row.t_npc_regen_a_zone_num, row.t_npc_regen_a_pos_x });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_regen_combo_FindsItsRow()
        {
            var row = new t_npc_regen_combo();
            row.BuscarxID(116);
            Assert.Equal(new object[] { 116, "Ñandú t_npc_regen_combo", 7161 }, new object[] { row.t_npc_regen_combo_a_missioncase_idx, row.t_npc_regen_combo_a_name, row.t_npc_regen_combo_a_npcidx });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_regen_cube_FindsItsRow()
        {
            var row = new t_npc_regen_cube();
            row.BuscarxID(117);
            Assert.Equal(new object[] { 117, 7171, 19.5f }, new object[] { row.t_npc_regen_cube_a_index, row.t_npc_regen_cube_a_y_layer, row.t_npc_regen_cube_a_pos_x });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_npc_regen_raid_FindsItsRow()
        {
            var row = new t_npc_regen_raid();
            row.BuscarxID(118);
            Assert.Equal(new object[] { 118, 7181, 20.5f }, new object[] { row.t_npc_regen_raid_a_index, row.t_npc_regen_raid_a_zone_num, row.t_npc_regen_raid_a_pos_x });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_option_FindsItsRow()
        {
            var row = new t_option();
            row.BuscarxID(119);
            // t_option is looked up by a_type: the expected 119 is compared with t_option_a_type,
            // not the index.
            Assert.Equal(new object[] { 119, "Ñandú t_option", 7191 }, new object[] { row.t_option_a_type, row.t_option_a_name, row.t_option_a_index });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            Assert.Equal("Ñandú t_option 2", row.t_option_a_name);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_quest_FindsItsRow()
        {
            var row = new t_quest();
            row.BuscarxID(120);
            // 5000000020 exceeds int range, so a_prize_data0 is a long, while a_quest_flag is an
            // int.
            Assert.Equal(new object[] { 120, "Ñandú t_quest", 7201, 5000000020L }, new object[] { row.t_quest_a_index, row.t_quest_a_name, row.t_quest_a_type1, row.t_quest_a_prize_data0 });
            Assert.Equal(new object[] { "d1", "d2", "d3", 6 }, new object[] { row.t_quest_a_desc, row.t_quest_a_desc2, row.t_quest_a_desc3, row.t_quest_a_quest_flag });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_rareoption_FindsItsRow()
        {
            var row = new t_rareoption();
            row.BuscarID(121);
            Assert.Equal(new object[] { 121, "Ñandú t_rareoption", 7211 }, new object[] { row.t_rareoption_a_index, row.t_rareoption_a_name, row.t_rareoption_a_grade });
            row.BuscarID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_set_item_FindsItsRow()
        {
            var row = new t_set_item();
            row.BuscarxID(122);
            Assert.Equal(new object[] { 122, "Ñandú t_set_item", 7221 }, new object[] { row.t_set_item_a_set_idx, row.t_set_item_a_set_name, row.t_set_item_a_job });
            Assert.True(row.Siguiente());
            row.CompletarDatos();
            // For t_set_item, CompletarDatos also refreshes a_set_name, the name field this class
            // uses.
            Assert.Equal("Ñandú t_set_item 2", row.t_set_item_a_set_name);
            Assert.True(row.Siguiente());
            Assert.False(row.Siguiente());
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_shop_FindsItsRow()
        {
            var row = new t_shop();
            row.BuscarxID(123);
            Assert.Equal(new object[] { 123, "Ñandú t_shop", 7231, 25.5f }, new object[] { row.t_shop_a_keeper_idx, row.t_shop_a_name, row.t_shop_a_zone_num, row.t_shop_a_pos_x });
            row.BuscarxID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_skill_FindsItsRow()
        {
            var row = new t_skill();
            row.BuscarID(124);
            // The paired fields mix types: a_cd_fos and a_cd_fos2 are ints (3, 4), while a_cd_os
            // and a_cd_os2 are floats (2.5, 3.5), and boxed equality needs each exact type.
            Assert.Equal(new object[] { 124, "Ñandú t_skill", 7241, 26.5f, 3, 2.5f, 4, 3.5f }, new object[] { row.t_skill_a_index, row.t_skill_a_name, row.t_skill_a_job, row.t_skill_a_appRange, row.t_skill_a_cd_fos, row.t_skill_a_cd_os, row.t_skill_a_cd_fos2, row.t_skill_a_cd_os2 });
            row.BuscarID(-1);
            Assert.Empty(row.Dt.Rows);
        }

        [Fact]
        public void t_skilllevel_FindsItsRow()
        {
            var row = new t_skilllevel();
            row.BuscarID(125);
            // Looks up by a_index; the level-based search is covered in SearchesByLevel.
            Assert.Equal(new object[] { 125, 7251 }, new object[] { row.t_skilllevel_a_index, row.t_skilllevel_a_level });
            row.BuscarID(-1);
            Assert.Empty(row.Dt.Rows);
        }
    }
}
