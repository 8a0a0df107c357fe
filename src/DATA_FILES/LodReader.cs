/*
 * Reads and writes the .lod data tables as little-endian binary through BinaryReader and
 * BinaryWriter. ReadLod and SaveLod are generic: they lay out each record by walking T's public
 * properties, and each property carries a BaseAttribute that reads or writes its own value, with
 * strings in windows-1251. A few types change the framing: ItemExchangeLod has an extra leading
 * int32, MoonStoneLod has no count header, and ShopAllLod is read to the end of the stream. Skills
 * use a hand-written layout with length-prefixed strings and a per-skill list of level blocks, and
 * ReadSkills and SaveSkills must keep the same field order. Two helpers map between LodFile
 * members and file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;

namespace Torvorio.DATA_FILES
{


    /// <summary>
    /// Has no fields; every method opens its own file, so calls do not depend on each other.
    /// </summary>
    public static class LodReader
    {
        /// <summary>
        /// Builds one T per record by filling each public property through its attribute, and
        /// throws FileNotFoundException before opening anything when the path is absent.
        /// </summary>
        public static List<T> ReadLod<T>(string path) where T : BaseLod
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("", path);

            var type = typeof(T);
            // The order GetProperties returns is the order in which fields are read, so it fixes a
            // record's byte layout; every property must carry a BaseAttribute, and the first one
            // returned is the one used.
            var properties = type.GetProperties();
            var lodList = new List<T>();

            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                int count = 0;

                // ItemExchangeLod files start with an extra int32 before the count, which is read
                // and discarded; SaveLod writes the record count into that slot.
                if (type == typeof(ItemExchangeLod))
                    r.ReadInt32();

                // MoonStoneLod has no count header, so count stays 0 and the stream-length loop
                // below is used instead.
                if (type != typeof(MoonStoneLod))

                    count = r.ReadInt32();

                // ShopAllLod still consumes its count but ignores it and, like MoonStoneLod, reads
                // records until the stream ends. Every other type reads exactly count records, so
                // with a header of 3 only three records are read even if more bytes follow.
                if (type != typeof(ShopAllLod) && type != typeof(MoonStoneLod))

                    for (int i = 0; i < count; i++)
                    {
                        // T needs a public parameterless constructor for Activator.CreateInstance.
                        var obj = (T)Activator.CreateInstance(typeof(T));

                        foreach (var prop in properties)
                        {

                            var attr = (BaseAttribute)prop.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                            // String attributes get the windows-1251 encoding set just before use;
                            // SaveLod sets the same encoding, so text read here is written back
                            // with the same bytes per character.
                            if (attr is LodStringAttribute)
                                ((LodStringAttribute)attr)._enc = Encoding.GetEncoding("windows-1251");

                            // ReadValue advances the shared reader, so each property consumes its
                            // bytes directly after the previous property's bytes.
                            prop.SetValue(obj, attr.ReadValue(r), null);
                        }

                        lodList.Add(obj);
                    }
                else
                {
                    // The position is checked only between records, so the file must end exactly
                    // on a record boundary for this loop to finish cleanly.
                    while (r.BaseStream.Position < r.BaseStream.Length)
                    {
                        var obj = (T)Activator.CreateInstance(typeof(T));

                        foreach (var prop in properties)
                        {
                            var attr = (BaseAttribute)prop.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                            if (attr is LodStringAttribute)
                                ((LodStringAttribute)attr)._enc = Encoding.GetEncoding("windows-1251");
                            prop.SetValue(obj, attr.ReadValue(r), null);
                        }

                        lodList.Add(obj);
                    }

                }
            }
            GC.Collect();
            return lodList;
        }


        /// <summary>
        /// Writes values in list order through the same per-property attributes as ReadLod, so a
        /// list read by ReadLod&lt;T&gt; keeps its layout when saved; File.Create replaces any
        /// existing file.
        /// </summary>
        public static void SaveLod<T>(string path, List<T> values) where T : BaseLod
        {
            var type = typeof(T);
            var properties = type.GetProperties();

            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {


                // ItemExchangeLod gets the count twice: once in the leading slot that ReadLod
                // skips, and once as the real count below.
                if (type == typeof(ItemExchangeLod))
                    w.Write(values.Count);

                // MoonStoneLod is written with no header, matching ReadLod; ShopAllLod still gets
                // a count, which ReadLod reads and then ignores.
                if (type != typeof(MoonStoneLod))
                    w.Write(values.Count);

                foreach (var value in values)
                {
                    foreach (var prop in properties)
                    {
                        var attr = (BaseAttribute)prop.GetCustomAttributes(typeof(BaseAttribute), false).FirstOrDefault();
                        if (attr is LodStringAttribute)
                            ((LodStringAttribute)attr)._enc = Encoding.GetEncoding("windows-1251");

                        // The value is passed as object, and each attribute's WriteValue decides
                        // its byte form, so it must mirror that attribute's ReadValue.
                        attr.WriteValue(w, (prop.GetValue(value, null)));

                    }

                }
            }
            GC.Collect();


        }




        /// <summary>
        /// Parses the skills file field by field; the order of reads here is the file layout and
        /// must stay in step with SaveSkills.
        /// </summary>
        public static List<SkillsLod> ReadSkills(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("", path);

            var lodList = new List<SkillsLod>();

            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                var eng = Encoding.GetEncoding("windows-1251");
                // The leading int32 is skipped; SaveSkills writes the largest Index there, so it
                // is not used as a record count.
                r.ReadInt32();


                // The loop runs only while more than 8 bytes remain: in a 1000-byte file a record
                // starts only while Position < 992, so a tail of up to 8 bytes is never parsed as
                // a skill.
                while (r.BaseStream.Position < r.BaseStream.Length - 8)
                {

                    var skill = new SkillsLod();

                    skill.Index = r.ReadInt32();
                    skill.Job = r.ReadInt32();
                    skill.Job2 = r.ReadInt32();
                    skill.PetIndex = r.ReadInt32();
                    skill.Type = r.ReadByte();
                    skill.Flag = r.ReadInt32();
                    skill.SorcererFlag = r.ReadInt32();
                    // MaxLevel is a single byte (0 to 255) and gives how many SkillLevel blocks
                    // follow the icon fields.
                    skill.MaxLevel = r.ReadByte();

                    skill.AppRange = r.ReadSingle();
                    skill.FireRange = r.ReadSingle();
                    skill.FireRange2 = r.ReadSingle();
                    skill.TargetType = r.ReadByte();
                    skill.UseState = r.ReadInt32();
                    skill.UseWeaponType0 = r.ReadInt32();
                    skill.UseWeaponType1 = r.ReadInt32();
                    skill.UseMagicIndex1 = r.ReadInt32();
                    skill.UseMagicLevel1 = r.ReadByte();
                    skill.UseMagicIndex2 = r.ReadInt32();
                    skill.UseMagicLevel2 = r.ReadByte();
                    skill.UseMagicIndex3 = r.ReadInt32();
                    skill.UseMagicLevel3 = r.ReadByte();
                    skill.SoulConsum = r.ReadInt32();
                    skill.AppState = r.ReadInt32();
                    skill.ReadyTime = r.ReadInt32();
                    skill.StillTime = r.ReadInt32();
                    skill.FireTime = r.ReadInt32();
                    skill.ReuseTime = r.ReadInt32();

                    // Each string is a one-byte length followed by that many windows-1251 bytes,
                    // one byte per character, so it holds at most 255 characters; a zero length
                    // yields an empty string.
                    skill.A_ReadyAnimation = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_ReadyEffect = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_StillAnimation = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_FireAnimation = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_FireEffect1 = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_FireEffect2 = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_FireEffect3 = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.A_FireObjectType = r.ReadByte();
                    skill.A_FireObjectSpeed = r.ReadSingle();
                    skill.A_FireObjectX = r.ReadSingle();
                    skill.A_FireObjectZ = r.ReadSingle();
                    skill.A_FireObjectH = r.ReadSingle();
                    skill.A_FireObjectCoord = r.ReadByte();
                    // The delay count is stored as data only; all four delay floats are read
                    // regardless of its value.
                    skill.A_FireObjectDelayCount = r.ReadByte();
                    skill.A_FireObjectDelay0 = r.ReadSingle();
                    skill.A_FireObjectDelay1 = r.ReadSingle();
                    skill.A_FireObjectDelay2 = r.ReadSingle();
                    skill.A_FireObjectDelay3 = r.ReadSingle();
                    skill.A_FireDestAnimation = r.ReadSingle();
                    skill.B_ReadyAnimation = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_ReadyEffect = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_StillAnimation = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_FireAnimation = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_FireEffect1 = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_FireEffect2 = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_FireEffect3 = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.B_FireObjectType = r.ReadByte();
                    skill.B_FireObjectSpeed = r.ReadSingle();
                    skill.B_FireObjectX = r.ReadSingle();
                    skill.B_FireObjectZ = r.ReadSingle();
                    skill.B_FireObjectH = r.ReadSingle();
                    skill.B_FireObjectCoord = r.ReadByte();
                    skill.B_FireObjectDelayCount = r.ReadByte();
                    skill.B_FireObjectDelay0 = r.ReadSingle();
                    skill.B_FireObjectDelay1 = r.ReadSingle();
                    skill.B_FireObjectDelay2 = r.ReadSingle();
                    skill.B_FireObjectDelay3 = r.ReadSingle();
                    skill.B_FireDestAnimation = r.ReadSingle();
                    skill.ExtraEffect = eng.GetString(r.ReadBytes(r.ReadByte()));
                    skill.IconId = r.ReadInt32();
                    skill.IconRow = r.ReadInt32();
                    skill.IconCol = r.ReadInt32();
                    var levels = new List<SkillLevel>();



                    // Reads MaxLevel level blocks; with MaxLevel 0 the skill gets an empty
                    // SkillLevels array.
                    for (int i = 0; i < skill.MaxLevel; i++)
                    {


                        // Object-initializer members are evaluated in textual order, so the reads
                        // follow the order written here. Each block takes 32 int32 reads and 13
                        // byte reads, 141 bytes in all, so MaxLevel 10 means 1410 bytes of levels
                        // after IconCol.
                        levels.Add(new SkillLevel() { NeedHP = r.ReadInt32(), NeedMP = r.ReadInt32(), NeedGP = r.ReadInt32(), DurationTime = r.ReadInt32(), DummyPower = r.ReadInt32(), NeedItemIndex1 = r.ReadInt32(), NeedItemCount1 = r.ReadInt32(), NeedItemIndex2 = r.ReadInt32(), NeedItemCount2 = r.ReadInt32(), LearnLevel = r.ReadInt32(), LearnSP = r.ReadInt32(), LearnSkillIndex1 = r.ReadInt32(), LearnSkillLevel1 = r.ReadByte(), LearnSkillIndex2 = r.ReadInt32(), LearnSkillLevel2 = r.ReadByte(), LearnSkillIndex3 = r.ReadInt32(), LearnSkillLevel3 = r.ReadByte(), LearnItemIndex1 = r.ReadInt32(), LearnItemCount1 = r.ReadInt32(), LearnItemIndex2 = r.ReadInt32(), LearnItemCount2 = r.ReadInt32(), LearnItemIndex3 = r.ReadInt32(), LearnItemCount3 = r.ReadInt32(), LearnSTR = r.ReadInt32(), LearnDEX = r.ReadInt32(), LearnINT = r.ReadInt32(), LearnCON = r.ReadInt32(), AppMagicIndex1 = r.ReadInt32(), AppMagicLevel1 = r.ReadByte(), AppMagicIndex2 = r.ReadInt32(), AppMagicLevel2 = r.ReadByte(), AppMagicIndex3 = r.ReadInt32(), AppMagicLevel3 = r.ReadByte(), MagicIndex1 = r.ReadInt32(), MagicLevel1 = r.ReadByte(), MagicIndex2 = r.ReadInt32(), MagicLevel2 = r.ReadByte(), MagicIndex3 = r.ReadInt32(), MagicLevel3 = r.ReadByte(), LearnGP = r.ReadInt32(), AttackSubType = r.ReadByte(), AttackPower = r.ReadByte(), DefenceSubType = r.ReadByte(), DefencePower = r.ReadByte(), TargetNum = r.ReadInt32() });

                    }

                    // SaveSkills writes SkillLevels.Length back as the level count, not MaxLevel.
                    skill.SkillLevels = levels.ToArray();
                    lodList.Add(skill);
                }
            }
            GC.Collect();
            return lodList;
        }

 
        /// <summary>
        /// Writes skills in list order in the exact layout ReadSkills reads. The Write overload for
        /// each field is chosen by that property's declared type, so those types fix the byte
        /// widths and must match the Read calls in ReadSkills.
        /// </summary>
        public static void SaveSkills(string path, List<SkillsLod> values)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                var eng = Encoding.GetEncoding("windows-1251");

               // The header is the largest Index, not the number of skills.
               w.Write(values.Select(p => p.Index).DefaultIfEmpty().Max());

                foreach (var skill in values)
                {
                    w.Write(skill.Index);
                    w.Write(skill.Job);
                    w.Write(skill.Job2);
                    w.Write(skill.PetIndex);
                    w.Write(skill.Type);
                    w.Write(skill.Flag);
                    w.Write(skill.SorcererFlag);
                    // The level count comes from the array length, so MaxLevel is not consulted on
                    // save. SkillLevels may hold at most 255 entries, because the cast keeps only
                    // the low 8 bits: 256 levels would write 0.
                    w.Write((byte)skill.SkillLevels.Length);

                    w.Write(skill.AppRange);
                    w.Write(skill.FireRange);
                    w.Write(skill.FireRange2);
                    w.Write(skill.TargetType);
                    w.Write(skill.UseState);
                    w.Write(skill.UseWeaponType0);
                    w.Write(skill.UseWeaponType1);
                    w.Write(skill.UseMagicIndex1);
                    w.Write(skill.UseMagicLevel1);
                    w.Write(skill.UseMagicIndex2);
                    w.Write(skill.UseMagicLevel2);
                    w.Write(skill.UseMagicIndex3);
                    w.Write(skill.UseMagicLevel3);
                    w.Write(skill.SoulConsum);
                    w.Write(skill.AppState);
                    w.Write(skill.ReadyTime);
                    w.Write(skill.StillTime);
                    w.Write(skill.FireTime);
                    w.Write(skill.ReuseTime);
                    // Each length prefix is the character count cast to byte, which with
                    // windows-1251 equals the number of bytes GetBytes emits. Strings must stay at
                    // or under 255 characters for the prefix to cover them; 300 characters gives a
                    // prefix of 44.
                    w.Write((byte)skill.A_ReadyAnimation.Length);
                    w.Write(eng.GetBytes(skill.A_ReadyAnimation));
                    w.Write((byte)skill.A_ReadyEffect.Length);
                    w.Write(eng.GetBytes(skill.A_ReadyEffect));
                    w.Write((byte)skill.A_StillAnimation.Length);
                    w.Write(eng.GetBytes(skill.A_StillAnimation));
                    w.Write((byte)skill.A_FireAnimation.Length);
                    w.Write(eng.GetBytes(skill.A_FireAnimation));
                    w.Write((byte)skill.A_FireEffect1.Length);
                    w.Write(eng.GetBytes(skill.A_FireEffect1));
                    w.Write((byte)skill.A_FireEffect2.Length);
                    w.Write(eng.GetBytes(skill.A_FireEffect2));
                    w.Write((byte)skill.A_FireEffect3.Length);
                    w.Write(eng.GetBytes(skill.A_FireEffect3));
                    w.Write(skill.A_FireObjectType);
                    w.Write(skill.A_FireObjectSpeed);
                    w.Write(skill.A_FireObjectX);
                    w.Write(skill.A_FireObjectZ);
                    w.Write(skill.A_FireObjectH);
                    w.Write(skill.A_FireObjectCoord);
                    w.Write(skill.A_FireObjectDelayCount);
                    w.Write(skill.A_FireObjectDelay0);
                    w.Write(skill.A_FireObjectDelay1);
                    w.Write(skill.A_FireObjectDelay2);
                    w.Write(skill.A_FireObjectDelay3);
                    w.Write(skill.A_FireDestAnimation);
                    w.Write((byte)skill.B_ReadyAnimation.Length);
                    w.Write(eng.GetBytes(skill.B_ReadyAnimation));
                    w.Write((byte)skill.B_ReadyEffect.Length);
                    w.Write(eng.GetBytes(skill.B_ReadyEffect));
                    w.Write((byte)skill.B_StillAnimation.Length);
                    w.Write(eng.GetBytes(skill.B_StillAnimation));
                    w.Write((byte)skill.B_FireAnimation.Length);
                    w.Write(eng.GetBytes(skill.B_FireAnimation));
                    w.Write((byte)skill.B_FireEffect1.Length);
                    w.Write(eng.GetBytes(skill.B_FireEffect1));
                    w.Write((byte)skill.B_FireEffect2.Length);
                    w.Write(eng.GetBytes(skill.B_FireEffect2));
                    w.Write((byte)skill.B_FireEffect3.Length);
                    w.Write(eng.GetBytes(skill.B_FireEffect3));
                    w.Write(skill.B_FireObjectType);
                    w.Write(skill.B_FireObjectSpeed);
                    w.Write(skill.B_FireObjectX);
                    w.Write(skill.B_FireObjectZ);
                    w.Write(skill.B_FireObjectH);
                    w.Write(skill.B_FireObjectCoord);
                    w.Write(skill.B_FireObjectDelayCount);
                    w.Write(skill.B_FireObjectDelay0);
                    w.Write(skill.B_FireObjectDelay1);
                    w.Write(skill.B_FireObjectDelay2);
                    w.Write(skill.B_FireObjectDelay3);
                    w.Write(skill.B_FireDestAnimation);
                    w.Write((byte)skill.ExtraEffect.Length);
                    w.Write(eng.GetBytes(skill.ExtraEffect));
                    // The icon triple closes the fixed part, and the level blocks follow directly
                    // with no count of their own beyond the byte written earlier.
                    w.Write(skill.IconId);
                    w.Write(skill.IconRow);
                    w.Write(skill.IconCol);



                    // Level fields are written in the same order as the initializer in ReadSkills.
                    foreach (var level in skill.SkillLevels)
                    {


                        w.Write(level.NeedHP);
                        w.Write(level.NeedMP);
                        w.Write(level.NeedGP);
                        w.Write(level.DurationTime);
                        w.Write(level.DummyPower);
                        w.Write(level.NeedItemIndex1);
                        w.Write(level.NeedItemCount1);
                        w.Write(level.NeedItemIndex2);
                        w.Write(level.NeedItemCount2);
                        w.Write(level.LearnLevel);
                        w.Write(level.LearnSP);
                        w.Write(level.LearnSkillIndex1);
                        w.Write(level.LearnSkillLevel1);
                        w.Write(level.LearnSkillIndex2);
                        w.Write(level.LearnSkillLevel2);
                        w.Write(level.LearnSkillIndex3);
                        w.Write(level.LearnSkillLevel3);
                        w.Write(level.LearnItemIndex1);
                        w.Write(level.LearnItemCount1);
                        w.Write(level.LearnItemIndex2);
                        w.Write(level.LearnItemCount2);
                        w.Write(level.LearnItemIndex3);
                        w.Write(level.LearnItemCount3);
                        w.Write(level.LearnSTR);
                        w.Write(level.LearnDEX);
                        w.Write(level.LearnINT);
                        w.Write(level.LearnCON);
                        w.Write(level.AppMagicIndex1);
                        w.Write(level.AppMagicLevel1);
                        w.Write(level.AppMagicIndex2);
                        w.Write(level.AppMagicLevel2);
                        w.Write(level.AppMagicIndex3);
                        w.Write(level.AppMagicLevel3);
                        w.Write(level.MagicIndex1);
                        w.Write(level.MagicLevel1);
                        w.Write(level.MagicIndex2);
                        w.Write(level.MagicLevel2);
                        w.Write(level.MagicIndex3);
                        w.Write(level.MagicLevel3);
                        w.Write(level.LearnGP);
                        w.Write(level.AttackSubType);
                        w.Write(level.AttackPower);
                        w.Write(level.DefenceSubType);
                        w.Write(level.DefencePower);
                        w.Write(level.TargetNum);
                    }


                }
            }
            GC.Collect();
        }


        /// <summary>
        /// Maps a file name to its LodFile member by removing every ".lod" and upper-casing, so
        /// "item_exchange.lod" becomes ITEM_EXCHANGE and "itemAll.lod" becomes ITEMALL; Enum.Parse
        /// throws ArgumentException for a name with no matching member.
        /// </summary>
        public static LodFile GetFileTypeByName(string name)
        {
            return (LodFile)Enum.Parse(typeof(LodFile), name.Replace(".lod", "").ToUpper());
        }

        /// <summary>
        /// The inverse of GetFileTypeByName for the listed members. The returned names keep their
        /// mixed case: ITEMALL gives "itemAll.lod", and upper-casing that name leads back to the
        /// same member.
        /// </summary>
        public static string GetFileNameByType(LodFile type)
        {
            switch (type)
            {
                case LodFile.ACTIONS: return "actions.lod";
                case LodFile.AFFINITY: return "affinity.lod";
                case LodFile.BIGPET: return "bigpet.lod";
                case LodFile.CATALOG: return "catalog.lod";
                case LodFile.COMBO: return "combo.lod";
                case LodFile.ITEM_EXCHANGE: return "item_exchange.lod";
                case LodFile.ITEMALL: return "itemAll.lod";
                case LodFile.ITEMCOLLECTION: return "itemCollection.lod";
                case LodFile.ITEMFORTUNE: return "itemFortune.lod";
                case LodFile.JEWELCOMPOS: return "JewelCompos.lod";
                case LodFile.MOBALL: return "mobAll.lod";
                case LodFile.MOBHELP: return "mobhelp.lod";
                case LodFile.MOONSTONE: return "moonstone.lod";
                case LodFile.NOTICE: return "notice.lod";
                case LodFile.NPCHELP: return "npchelp.lod";
                case LodFile.OPTION: return "option.lod";
                case LodFile.QUESTALL: return "questAll.lod";
                case LodFile.RAIDOBJECTLIST: return "raidobjectlist.lod";
                case LodFile.RAREOPTION: return "rareoption.lod";
                case LodFile.SETITEMALL: return "setItemALL.lod";
                case LodFile.SHOPALL: return "shopAll.lod";
                case LodFile.SKILLS: return "skills.lod";
                case LodFile.SMC: return "smc.lod";
                case LodFile.SSKILL: return "sskill.lod";
                case LodFile.TITLETOOL: return "titletool.lod";
                case LodFile.ZONEFLAG: return "ZoneFlag.lod";

                // A LodFile value with no case here yields an empty string rather than an
                // exception.
                default: return "";
            }
        }
    }
}
