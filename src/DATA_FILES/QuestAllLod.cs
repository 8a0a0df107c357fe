/*
 * One quest record. It covers start and prize NPCs with their zones, the needed experience, level,
 * job and penalty limits, five needed items, and RvR requirements. Three condition slots, five
 * prizes and seven optional prizes follow, each group held in fixed-size arrays. Only PrizeData
 * uses long values; every other field is an int.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class QuestAllLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int Type1 { get; set; }
        [LodInt]
        public int Type2 { get; set; }
        [LodInt]
        public int StartType { get; set; }
        [LodInt]
        public int StartNpc { get; set; }
        [LodInt]
        public int PrizeNpc { get; set; }
        [LodInt]
        public int PrequestNum { get; set; }
        [LodInt]
        public int StartNpcZoneNum { get; set; }
        [LodInt]
        public int PrizeNpcZoneNum { get; set; }
        [LodInt]
        public int NeedExp { get; set; }
        [LodInt]
        public int NeedMinLevel { get; set; }
        [LodInt]
        public int NeedMaxLevel { get; set; }
        [LodInt]
        public int NeedJob { get; set; }
        [LodInt]
        public int NeedMinPinalty { get; set; }
        [LodInt]
        public int NeedMaxPinalty { get; set; }
        /// <summary>
        /// NeedItemsIdx and NeedItemsCount both have five slots.
        /// </summary>
        [LodIntArray(5)]
        public int[] NeedItemsIdx { get; set; }
        [LodIntArray(5)]
        public int[] NeedItemsCount { get; set; }
        [LodInt]
        public int NeedRvRType { get; set; }
        [LodInt]
        public int NeedRvrGrade { get; set; }
        /// <summary>
        /// ConditionType, ConditionIndex and ConditionNum each hold three slots, while the three
        /// ConditionData arrays below hold four each.
        /// </summary>
        [LodIntArray(3)]
        public int[] ConditionType { get; set; }
        [LodIntArray(3)]
        public int[] ConditionIndex { get; set; }
        [LodIntArray(3)]
        public int[] ConditionNum { get; set; }
        [LodIntArray(4)]
        public int[] ConditionData0 { get; set; }
        [LodIntArray(4)]
        public int[] ConditionData1 { get; set; }
        [LodIntArray(4)]
        public int[] ConditionData2 { get; set; }

        [LodIntArray(5)]
        public int[] PrizeType { get; set; }
        [LodIntArray(5)]
        public int[] PrizeIndex { get; set; }
        /// <summary>
        /// PrizeData is a five-slot long array, unlike the int OptionPrizeData.
        /// </summary>
        [LodLongArray(5)]
        public long[] PrizeData { get; set; }
        [LodInt]
        public int OptionPrize { get; set; }
        /// <summary>
        /// The four OptionPrize arrays share a length of seven and follow the single OptionPrize
        /// int.
        /// </summary>
        [LodIntArray(7)]
        public int[] OptionPrizeType { get; set; }
        [LodIntArray(7)]
        public int[] OptionPrizeIndex { get; set; }
        [LodIntArray(7)]
        public int[] OptionPrizeData { get; set; }
        [LodIntArray(7)]
        public int[] OptionPrizePlus { get; set; }
        /// <summary>
        /// PartyScale and OnlyOptionPrize are plain ints that end the record.
        /// </summary>
        [LodInt]
        public int PartyScale { get; set; }
        [LodInt]
        public int OnlyOptionPrize { get; set; }

    }
}
