/*
 * One item record. It holds classification and requirement ints, and two ten-slot arrays for
 * needed items and their counts. Two skill id/level pairs, a texture triple, four num ints, a
 * price and five set ints follow. Model and effect strings, a rare-option block with two ten-slot
 * arrays, RvR value and grade, a CastleWar byte and a fortune index complete it.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class ItemAllLod : BaseLod
    {
        [LodInt]
        public int ItemID { get; set; }
        [LodInt]
        public int JobFlag { get; set; }
        [LodInt]
        public int Weight { get; set; }
        [LodInt]
        public int MaxUse { get; set; }
        [LodInt]
        public int Level { get; set; }
        [LodInt]
        public int Flag { get; set; }
        [LodInt]
        public int Position { get; set; }
        [LodInt]
        public int Wearing { get; set; }
        [LodInt]
        public int Type { get; set; }
        [LodInt]
        public int SubType { get; set; }
        /// <summary>
        /// NeedItem and NeedItemCount are both sized 10 and are declared as a matching pair of
        /// equal length.
        /// </summary>
        [LodIntArray(10)]
        public int[] NeedItem { get; set; }
        [LodIntArray(10)]
        public int[] NeedItemCount { get; set; }
        /// <summary>
        /// Two SSkillId and SSkillLevel pairs follow, all plain ints.
        /// </summary>
        [LodInt]
        public int SSkillId1 { get; set; }
        [LodInt]
        public int SSkillLevel1 { get; set; }
        [LodInt]
        public int SSkillId2 { get; set; }
        [LodInt]
        public int SSkillLevel2 { get; set; }
        [LodInt]
        public int TexID { get; set; }
        [LodInt]
        public int TexRow { get; set; }
        [LodInt]
        public int TexCol { get; set; }
        [LodInt]
        public int num0 { get; set; }
        [LodInt]
        public int num1 { get; set; }
        [LodInt]
        public int num2 { get; set; }
        [LodInt]
        public int num3 { get; set; }
        [LodInt]
        public int Price { get; set; }
        [LodInt]
        public int set1 { get; set; }
        [LodInt]
        public int set2 { get; set; }
        [LodInt]
        public int set3 { get; set; }
        [LodInt]
        public int set4 { get; set; }
        [LodInt]
        public int set5 { get; set; }
        /// <summary>
        /// SMC is declared with length 64 and each Effect string with 32.
        /// </summary>
        [LodString(64)]
        public string SMC { get; set; }
        [LodString(32)]
        public string Effect1 { get; set; }
        [LodString(32)]
        public string Effect2 { get; set; }
        [LodString(32)]
        public string Effect3 { get; set; }
        [LodInt]
        public int RareOption { get; set; }
        [LodInt]
        public int RareChances { get; set; }
        /// <summary>
        /// RareIndexes and RareProbs match in size, 10 each, and follow the RareOption and
        /// RareChances ints.
        /// </summary>
        [LodIntArray(10)]
        public int[] RareIndexes { get; set; }
        [LodIntArray(10)]
        public int[] RareProbs { get; set; }
        [LodInt]
        public int RvRValue { get; set; }
        [LodInt]
        public int RvRGrade { get; set; }
        /// <summary>
        /// CastleWar is the only byte field in this record; all other numbers are ints.
        /// </summary>
        [LodByte]
        public byte CastleWar { get; set; }
        [LodInt]
        public int FortuneIndex { get; set; }
    }
}
