/*
 * One big-pet record. It holds int fields for the index, type, item, AI slot, mounts and summon
 * skills, then a name, model and animation strings, a flag, four BigpetEv entries and four
 * acceleration ints at the end. Every string attribute here gives an explicit length of 20, 64 or
 * 32, unlike the length-free LodString used in some other records. Many fields come in pairs
 * suffixed 1 and 2.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class BigpetLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodString(20)]
        public string Name { get; set; }
        [LodInt]
        public int Type { get; set; }
        [LodInt]
        public int ItemIdx { get; set; }
        [LodInt]
        public int AISlot { get; set; }
        [LodInt]
        public int Mount1 { get; set; }
        [LodInt]
        public int Mount2 { get; set; }
        [LodInt]
        public int SummonSkill1 { get; set; }
        [LodInt]
        public int SummonSkill2 { get; set; }
        /// <summary>
        /// The two SMC strings take length 64, twice the 32 used by the animation strings below.
        /// </summary>
        [LodString(64)]
        public string SMC1 { get; set; }
        [LodString(64)]
        public string SMC2 { get; set; }
        /// <summary>
        /// The animation strings run in pairs: Idle and Attack each have four entries (1_1, 1_2,
        /// 2_1, 2_2). Damage, Die, Walk, Run and LevelUp each have a 1 and a 2. All are declared
        /// with length 32.
        /// </summary>
        [LodString(32)]
        public string Idle1_1 { get; set; }
        [LodString(32)]
        public string Idle1_2 { get; set; }
        [LodString(32)]
        public string Idle2_1 { get; set; }
        [LodString(32)]
        public string Idle2_2 { get; set; }
        [LodString(32)]
        public string Attack1_1 { get; set; }
        [LodString(32)]
        public string Attacl1_2 { get; set; }
        [LodString(32)]
        public string Attack2_1 { get; set; }
        [LodString(32)]
        public string Attacl2_2 { get; set; }
        [LodString(32)]
        public string Damage1 { get; set; }
        [LodString(32)]
        public string Damage2 { get; set; }
        [LodString(32)]
        public string Die1 { get; set; }
        [LodString(32)]
        public string Die2 { get; set; }
        [LodString(32)]
        public string Walk1 { get; set; }
        [LodString(32)]
        public string Walk2 { get; set; }
        [LodString(32)]
        public string Run1 { get; set; }
        [LodString(32)]
        public string Run2 { get; set; }
        [LodString(32)]
        public string LevelUp1 { get; set; }
        [LodString(32)]
        public string LevelUp2 { get; set; }
        [LodInt]
        public int Flag { get; set; }
        /// <summary>
        /// The four evolution stages, with no count before them.
        /// </summary>
        [LodStruct(4, typeof(BigpetEv))]
        public BigpetEv[] Evs { get; set; }
        /// <summary>
        /// Four acceleration parameters close the record, after the fixed Evs block.
        /// </summary>
        [LodInt]
        public int MaxAccParam1 { get; set; }
        [LodInt]
        public int MaxAccParam2 { get; set; }
        [LodInt]
        public int AccRateParam1 { get; set; }
        [LodInt]
        public int AccRateParam2 { get; set; }
    }
}
