using System;

namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// The members are public fields rather than properties, so any decoder that looks only at
    /// properties will skip them.
    /// </summary>
    public class QuestAllLod : BaseLod
    {
        [LodInt]
        public int Index;
        [LodInt]
        public int Type1;
        [LodInt]
        public int Type2;
        [LodInt]
        public int StartType;
        [LodInt]
        public int StartNpc;
        [LodInt]
        public int PrizeNpc;
        [LodInt]
        public int PrequestNum;
        [LodInt]
        public int StartNpcZoneNum;
        [LodInt]
        public int PrizeNpcZoneNum;
        [LodInt]
        public int NeedExp;
        [LodInt]
        public int NeedMinLevel;
        [LodInt]
        public int NeedMaxLevel;
        [LodInt]
        public int NeedJob;
        [LodInt]
        public int NeedMinPinalty;
        [LodInt]
        public int NeedMaxPinalty;
        /// <summary>
        /// NeedItemsIdx and NeedItemsCount are read as parallel arrays of five entries each.
        /// </summary>
        [LodIntArray(5)]
        public int[] NeedItemsIdx;
        [LodIntArray(5)]
        public int[] NeedItemsCount;
        [LodInt]
        public int NeedRvRType;
        [LodInt]
        public int NeedRvrGrade;
        [LodIntArray(3)]
        public int[] ConditionType;
        [LodIntArray(3)]
        public int[] ConditionIndex;
        [LodIntArray(3)]
        public int[] ConditionNum;
        /// <summary>
        /// The ConditionData arrays hold four entries each, while the condition arrays above them
        /// hold three.
        /// </summary>
        [LodIntArray(4)]
        public int[] ConditionData0;
        [LodIntArray(4)]
        public int[] ConditionData1;
        [LodIntArray(4)]
        public int[] ConditionData2;

        [LodIntArray(5)]
        public int[] PrizeType;
        [LodIntArray(5)]
        public int[] PrizeIndex;
        /// <summary>
        /// PrizeData holds eight-byte long values, unlike the int prize arrays around it.
        /// </summary>
        [LodLongArray(5)]
        public long[] PrizeData;
        [LodInt]
        public int OptionPrize;
        /// <summary>
        /// The four OptionPrize arrays are parallel and hold seven entries each.
        /// </summary>
        [LodIntArray(7)]
        public int[] OptionPrizeType;
        [LodIntArray(7)]
        public int[] OptionPrizeIndex;
        [LodIntArray(7)]
        public int[] OptionPrizeData;
        [LodIntArray(7)]
        public int[] OptionPrizePlus;
        [LodInt]
        public int PartyScale;
        [LodInt]
        public int OnlyOptionPrize;

    }
}
