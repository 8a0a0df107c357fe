/*
 * Checks LodReader's binary table format. Fill uses reflection to give every property of a record
 * type a distinct value, RoundTrip saves records with SaveLod and reads them back with ReadLod,
 * and Describe turns both sides into text for comparison. Other tests write raw bytes with
 * BinaryWriter to pin down the layout on disk. These cover a leading record count, fixed-width
 * Windows-1251 strings, length-prefixed strings, fixed and counted arrays, nested struct arrays
 * and records read until the end of the stream. Skill files and the mapping between file names and
 * types have tests of their own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Torvorio.DATA_FILES;
using Xunit;

namespace Torvorio.Tests
{
    public class LodTests
    {
        /// <summary>
        /// Cyrillic test text is written in the single-byte Windows-1251 encoding, so each string's
        /// byte count equals its character count.
        /// </summary>
        static readonly Encoding Win1251 = Encoding.GetEncoding("windows-1251");

        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>The fixed length that a property's Lod attribute gives, or 0 for a counted one.</summary>
        static int FixedLength(PropertyInfo prop)
        {
            var attr = prop.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
            // The field is looked up on the attribute's runtime type, so any Lod attribute with a
            // private instance _len field gives a length, and any other gives 0.
            var len = attr == null ? null : attr.GetType().GetField("_len", BindingFlags.NonPublic | BindingFlags.Instance);
            return len == null ? 0 : (int)len.GetValue(attr);
        }

        /// <summary>Gives every property of a record a value of its type, distinct by seed.</summary>
        static object Fill(Type type, int seed)
        {
            var obj = Activator.CreateInstance(type);
            int i = 0;
            foreach (var prop in type.GetProperties())
            {
                // n is seed times 100 plus the property's position, so seed 1 gives 100, 101, 102
                // and so on; every field differs, and a swapped or dropped field changes
                // Describe's text.
                int n = seed * 100 + i++;
                // Fixed arrays get exactly their attribute length so that the written and the read
                // widths match; counted arrays get three entries.
                int len = FixedLength(prop) > 0 ? FixedLength(prop) : 3;
                Type t = prop.PropertyType;
                object value;
                // The long value puts bits above 32, as 100 << 33 plus 1 for n = 100, so a reader
                // that took only four bytes would lose them; odd n gives true.
                if (t == typeof(int)) value = n;
                else if (t == typeof(long)) value = ((long)n << 33) + 1;
                else if (t == typeof(short)) value = (short)n;
                else if (t == typeof(byte)) value = (byte)n;
                else if (t == typeof(float)) value = n + 0.25f;
                else if (t == typeof(bool)) value = n % 2 == 1;
                else if (t == typeof(string)) value = "Имя" + n;
                else
                {
                    var arr = Array.CreateInstance(t.GetElementType(), len);
                    for (int k = 0; k < len; k++)
                        arr.SetValue(t == typeof(int[]) ? n + k : t == typeof(long[]) ? ((long)n << 33) + k
                            : t == typeof(byte[]) ? (byte)(n + k) : Fill(t.GetElementType(), n + k), k);
                    value = arr;
                }
                prop.SetValue(obj, value, null);
            }
            return obj;
        }

        /// <summary>A record as text, through every property, arrays and nested records included.</summary>
        static string Describe(object value)
        {
            // Strings are handled before the IEnumerable branch, since a string would otherwise be
            // listed character by character.
            if (value is string || value == null || value.GetType().IsPrimitive)
                return Convert.ToString(value);
            if (value is IEnumerable)
                return "[" + string.Join(",", ((IEnumerable)value).Cast<object>().Select(Describe)) + "]";
            // Property names are included so a failed comparison shows which field differs.
            return "{" + string.Join(";", value.GetType().GetProperties().Select(p => p.Name + "=" + Describe(p.GetValue(value, null)))) + "}";
        }

        /// <summary>
        /// Called by name through reflection from EveryRecordTypeReadsBackWhatSaveLodWrote, so
        /// renaming it or changing its binding would break that test.
        /// </summary>
        static List<T> RoundTrip<T>(List<T> records) where T : BaseLod
        {
            string path = TempFile("table.lod");
            LodReader.SaveLod(path, records);
            return LodReader.ReadLod<T>(path);
        }

        static List<T> Read<T>(Action<BinaryWriter> write) where T : BaseLod
        {
            string path = TempFile("table.lod");
            // The using block disposes the writer before ReadLod opens the file, so every written
            // byte is flushed.
            using (var w = new BinaryWriter(File.Create(path)))
                write(w);
            return LodReader.ReadLod<T>(path);
        }

        /// <summary>
        /// Record types that must round-trip through SaveLod and ReadLod; SkillsLod is left out
        /// because it has its own SaveSkills and ReadSkills.
        /// </summary>
        static readonly Type[] RecordTypes = {
            typeof(ActionLod), typeof(AffinityLod), typeof(BigpetLod), typeof(CatalogLod), typeof(ComboLod),
            typeof(ItemExchangeLod), typeof(ItemAllLod), typeof(ItemCollectionLod), typeof(ItemFortuneLod),
            typeof(JewelComposLod), typeof(MobAllLod), typeof(MobHelpLod), typeof(MoonStoneLod), typeof(NoticeLod),
            typeof(NpcHelpLod), typeof(OptionLod), typeof(QuestAllLod), typeof(RaidObjectListLod), typeof(RareOptionLod),
            typeof(SetItemLod), typeof(ShopAllLod), typeof(SSkillLod), typeof(TitleToolLod), typeof(ZoneFlagLod) };

        [Fact]
        public void EveryRecordTypeReadsBackWhatSaveLodWrote()
        {
            var roundTrip = typeof(LodTests).GetMethod("RoundTrip", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (Type type in RecordTypes)
            {
                // RoundTrip is generic, so a List of each record type is built at run time and
                // handled through the non-generic IList.
                var records = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
                records.Add(Fill(type, 1));
                records.Add(Fill(type, 2));
                // Ensures Fill changed something compared with a default instance, so the
                // round-trip comparison below cannot pass just because both sides are empty.
                Assert.NotEqual(Describe(records[0]), Describe(Activator.CreateInstance(type)));

                var read = roundTrip.MakeGenericMethod(type).Invoke(null, new object[] { records });
                Assert.True(Describe(records) == Describe(read), type.Name + " did not read back:\n" + Describe(records) + "\n" + Describe(read));
            }
        }

        /// <summary>A record whose struct array holds records with struct arrays of their own.</summary>
        public class NestedLod : BaseLod
        {
            /// <summary>
            /// Each ItemExchangeLod element has a struct array of its own, so saving this record
            /// writes struct arrays at two levels.
            /// </summary>
            [LodStruct(0, typeof(ItemExchangeLod))]
            public ItemExchangeLod[] Exchanges { get; set; }
        }

        [Fact]
        public void ShortFixedByteArrayIsPaddedAndNestedStructArraysAreWritten()
        {
            var title = (TitleToolLod)Fill(typeof(TitleToolLod), 1);
            // Only two bytes are given where the file holds five; the rest are written as zeros
            // and read back as {8, 9, 0, 0, 0}.
            title.OptionLevels = new byte[] { 8, 9 };
            var read = RoundTrip(new List<TitleToolLod> { title }).Single();
            Assert.Equal(new byte[] { 8, 9, 0, 0, 0 }, read.OptionLevels);
            // ItemIdx comes after OptionLevels, so a matching value shows the padding kept later
            // fields aligned.
            Assert.Equal(title.ItemIdx, read.ItemIdx);

            var nested = new List<NestedLod> { (NestedLod)Fill(typeof(NestedLod), 1) };
            Assert.Equal(Describe(nested), Describe(RoundTrip(nested)));
        }

        [Fact]
        public void FixedStringsBoolAndArraysAreReadAtTheirWidths()
        {
            // Layout: a record count of 1, Index 7, IsEnabled as one byte, three zero-padded
            // 64-byte strings, Color and BgColor ints, five OptionIndexes ints, five OptionLevels
            // bytes, then ItemIdx.
            var read = Read<TitleToolLod>(w => {
                w.Write(1);
                w.Write(7);
                w.Write((byte)1);
                foreach (string s in new[] { "Огонь", "Attack", "Damage" })
                {
                    w.Write(Win1251.GetBytes(s));
                    // In Windows-1251 each character is one byte, so 64 minus the length pads each
                    // string to exactly 64 bytes.
                    w.Write(new byte[64 - s.Length]);
                }
                w.Write(0xFF00FF);
                w.Write(0x00FF00);
                for (int i = 0; i < 5; i++) w.Write(10 + i);
                w.Write(new byte[] { 1, 2, 3, 4, 5 });
                w.Write(4321);
            }).Single();

            Assert.Equal(new object[] { 7, true, "Огонь", "Attack", "Damage", 0xFF00FF, 0x00FF00, 4321 },
                new object[] { read.Index, read.IsEnabled, read.EffectName, read.AttackName, read.DamageName, read.Color, read.BgColor, read.ItemIdx });
            Assert.Equal(new[] { 10, 11, 12, 13, 14 }, read.OptionIndexes);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, read.OptionLevels);
        }

        [Fact]
        public void FixedLongArrayTakesEightBytesAnEntry()
        {
            // A count of 1, then 58 ints, 5 longs and 31 ints. Index is the 1st int,
            // NeedItemsIdx[0] is the 16th (15), and PrizeIndex[4] is the last (57). PrizeData
            // holds (i << 40) + i. OptionPrize is 100, followed by seven OptionPrizeType values
            // 101 to 107, and OnlyOptionPrize is the last value, 130.
            var read = Read<QuestAllLod>(w => {
                w.Write(1);
                for (int i = 0; i < 58; i++) w.Write(i);
                for (long i = 0; i < 5; i++) w.Write((i << 40) + i);
                for (int i = 0; i < 31; i++) w.Write(100 + i);
            }).Single();

            Assert.Equal(new[] { 0, 15, 57, 100, 130 }, new[] { read.Index, read.NeedItemsIdx[0], read.PrizeIndex[4], read.OptionPrize, read.OnlyOptionPrize });
            Assert.Equal((4L << 40) + 4, read.PrizeData[4]);
            Assert.Equal(new[] { 101, 102, 103, 104, 105, 106, 107 }, read.OptionPrizeType);
        }

        [Fact]
        public void ShopAllIsReadToTheEndWithPrefixedStringAndCountedArray()
        {
            // The count says 1 but two shops follow, and both must be read, so ShopAllLod is read
            // until the stream ends. Each shop has an int, a 6-byte length-prefixed name, two ints
            // with BuyRate second, then a count and that many sell items.
            var read = Read<ShopAllLod>(w => {
                w.Write(1);
                foreach (int shop in new[] { 3, 4 })
                {
                    w.Write(shop);
                    w.Write(6);
                    w.Write(Win1251.GetBytes("Лавка" + shop));
                    w.Write(90);
                    w.Write(110);
                    w.Write(shop);
                    for (int i = 0; i < shop; i++) w.Write(500 + i);
                }
            });

            Assert.Equal(new[] { "Лавка3", "Лавка4" }, read.Select(s => s.Name));
            Assert.Equal(new[] { 110, 110 }, read.Select(s => s.BuyRate));
            Assert.Equal(new[] { 500, 501, 502, 503 }, read[1].SellItems);
        }

        [Fact]
        public void StructArraysAndHeaders()
        {
            // A count, Index 12, four bytes of which IconCol reads the third (3), then 21 ints
            // forming seven NeedItems triples, the last being 18, 19, 20.
            var collection = Read<ItemCollectionLod>(w => {
                w.Write(1);
                w.Write(12);
                w.Write(new byte[] { 1, 2, 3, 0 });
                for (int i = 0; i < 21; i++) w.Write(i);
            }).Single();
            Assert.Equal(new object[] { 12, (byte)3 }, new object[] { collection.Index, collection.IconCol });
            Assert.Equal(7, collection.NeedItems.Length);
            Assert.Equal(new[] { 18, 19, 20 }, new[] { collection.NeedItems[6].ItemType, collection.NeedItems[6].ItemIndex, collection.NeedItems[6].ItemNum });

            // ItemExchangeLod: an extra int before the count, then a counted struct array.
            var exchange = Read<ItemExchangeLod>(w => {
                w.Write(99);
                w.Write(1);
                // Index, NpcIndex, ResultItemIdx and ResultItemCount are 5 to 8, then a count of 2
                // and two source pairs.
                foreach (int v in new[] { 5, 6, 7, 8, 2, 71, 72, 81, 82 }) w.Write(v);
            }).Single();
            Assert.Equal(new[] { 5, 6, 7, 8 }, new[] { exchange.Index, exchange.NpcIndex, exchange.ResultItemIdx, exchange.ResultItemCount });
            Assert.Equal(new[] { "{SourceItemIndex=71;SourceItemCount=72}", "{SourceItemIndex=81;SourceItemCount=82}" }, exchange.SourceItems.Select(Describe));

            // MoonStoneLod: no count, five counted arrays a record, read to the end.
            var stones = Read<MoonStoneLod>(w => {
                // No count: each record has five lists of lengths 0 to 4 holding record * 10 + i,
                // so record 1's longest list is 10 to 13 and its first is empty.
                for (int record = 0; record < 2; record++)
                    for (int list = 0; list < 5; list++)
                    {
                        w.Write(list);
                        for (int i = 0; i < list; i++) w.Write(record * 10 + i);
                    }
            });
            Assert.Equal(2, stones.Count);
            Assert.Equal(new[] { 10, 11, 12, 13 }, stones[1].PerfectStoneIndexes);
            Assert.Empty(stones[1].PoorStoneIndexes);

            // NpcId is an int and both flags are eight-byte longs; 1L << 40 would not survive a
            // four-byte read.
            var zone = Read<ZoneFlagLod>(w => { w.Write(1); w.Write(40); w.Write(1L << 40); w.Write(-2L); }).Single();
            Assert.Equal(new object[] { 40, 1L << 40, -2L }, new object[] { zone.NpcId, zone.Flag, zone.ExtraFlag });

            // A missing file raises FileNotFoundException rather than giving an empty list.
            Assert.Throws<FileNotFoundException>(() => LodReader.ReadLod<ItemAllLod>(TempFile("missing.lod")));
        }

        [Fact]
        public void SkillsReadBackWhatSaveSkillsWrote()
        {
            var skills = new List<SkillsLod>();
            foreach (int index in new[] { 40, 12 })
            {
                var skill = (SkillsLod)Fill(typeof(SkillsLod), index);
                skill.Index = index;
                // MaxLevel is set to the number of levels given.
                skill.SkillLevels = new[] { (SkillLevel)Fill(typeof(SkillLevel), index), (SkillLevel)Fill(typeof(SkillLevel), index + 1) };
                skill.MaxLevel = 2;
                skills.Add(skill);
            }
            string path = TempFile("skills.lod");
            LodReader.SaveSkills(path, skills);

            var read = LodReader.ReadSkills(path);
            Assert.Equal(Describe(skills), Describe(read));
            using (var r = new BinaryReader(File.OpenRead(path)))
                Assert.Equal(40, r.ReadInt32());

            // Saving an empty list over the same path must read back as an empty list.
            LodReader.SaveSkills(path, new List<SkillsLod>());
            Assert.Empty(LodReader.ReadSkills(path));
        }

        [Fact]
        public void FileNamesAndTypesMapBothWays()
        {
            // Every LodFile value must survive the round trip from type to name and back, so no
            // two types may share a name.
            foreach (LodFile type in Enum.GetValues(typeof(LodFile)))
                Assert.Equal(type, LodReader.GetFileTypeByName(LodReader.GetFileNameByType(type)));
        }
    }
}
