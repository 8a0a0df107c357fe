/*
 * Tests for Coneccion. The first checks that config.cfg is created with default connection values
 * and later read back without being rewritten. The second checks that each icon cutter takes a
 * 32-pixel cell from an image sheet by row and column.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Torvorio.DATA_CNN;
using Xunit;

// Coneccion.INI is static, so tests that point it somewhere must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torvorio.Tests
{
    public class ConeccionTests
    {
        [Fact]
        public void ConfigIsWrittenWithDefaultsThenReadBackWithoutBeingOverwritten()
        {
            // A fresh folder per run ensures config.cfg does not exist before the first Coneccion
            // is built.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            Coneccion.INI = Path.Combine(dir, "config.cfg");

            var cnn = new Coneccion(true);
            Assert.True(File.Exists(Coneccion.INI));
            Assert.Equal(new[] { "127.0.0.1", "root", "root", "2015_data" }, new[] { cnn.Host, cnn.User, cnn.Pass, cnn.DataBase });

            // The extra [Path_Ship] section also has a Host key; expecting db.local shows that
            // only [cfg - MySQL] is read.
            string edited = "[cfg - MySQL]\r\nHost=db.local\r\nUser=editor\r\nPassword=secret\r\nDatabase=other\r\n[Path_Ship]\r\nHost=wrong\r\n";
            File.WriteAllText(Coneccion.INI, edited);
            cnn = new Coneccion(true);
            Assert.Equal(new[] { "db.local", "editor", "secret", "other" }, new[] { cnn.Host, cnn.User, cnn.Pass, cnn.DataBase });
            // The edited text, CRLF endings included, must come back unchanged, so an existing
            // file is not rewritten.
            Assert.Equal(edited, File.ReadAllText(Coneccion.INI));
        }

        [Fact]
        public void IconsCutTheCellAtRowAndColumnOfTheirSheet()
        {
            var cnn = new Coneccion();
            var kinds = new (string File, Func<int, int, int, Bitmap> Cut)[] {
                ("ItemBtn", cnn.IconItem), ("SkillBtn", cnn.IconSkill), ("ActionBtn", cnn.IconAction), ("SealBtn", cnn.IconOpt) };
            Directory.CreateDirectory("Image");
            foreach (var kind in kinds)
            {
                // A 3 x 2 sheet whose cell at row r, column c is coloured (r * 100, c * 100, 50).
                using (var sheet = new Bitmap(96, 64))
                {
                    using (var g = Graphics.FromImage(sheet))
                        for (int r = 0; r < 2; r++)
                            for (int c = 0; c < 3; c++)
                                using (var brush = new SolidBrush(Color.FromArgb(r * 100, c * 100, 50)))
                                    g.FillRectangle(brush, c * 32, r * 32, 32, 32);
                    // The trailing 7 matches the sheet number passed as the first argument to each
                    // cutter.
                    sheet.Save("Image/" + kind.File + "7.png", ImageFormat.Png);
                }

                // Sheet 7, row 1, column 2 is the cell filled with (100, 200, 50); checking both
                // corners shows no neighbour cell leaks in.
                Bitmap icon = kind.Cut(7, 1, 2);
                Assert.Equal(32, icon.Width);
                Assert.Equal(Color.FromArgb(100, 200, 50).ToArgb(), icon.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(100, 200, 50).ToArgb(), icon.GetPixel(31, 31).ToArgb());
                // Row 2 lies below the two-row sheet, and the cut has alpha 0 there.
                Assert.Equal(0, kind.Cut(7, 2, 0).GetPixel(5, 5).A);
            }
        }
    }
}
