/*
 * One SSkill record: index, type, max level and preference, then five-slot need-level and need-SP
 * arrays. A prerequisite SSkill and its level, and an icon triple, follow; all are ints.
 */
using System;

namespace Torvorio.DATA_FILES
{
    public class SSkillLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int Type { get; set; }
        [LodInt]
        public int MaxLevel { get; set; }
        [LodInt]
        public int Preference { get; set; }
        /// <summary>
        /// NeedLevels and NeedSPs are both fixed at five slots.
        /// </summary>
        [LodIntArray(5)]
        public int[] NeedLevels { get; set; }
        [LodIntArray(5)]
        public int[] NeedSPs { get; set; }
        [LodInt]
        public int NeedSSkill { get; set; }
        [LodInt]
        public int NeedSSkillLevel { get; set; }
        [LodInt]
        public int IconID { get; set; }
        [LodInt]
        public int IconRow { get; set; }
        [LodInt]
        public int IconCol { get; set; }
    }
}
