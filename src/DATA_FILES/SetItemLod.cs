/*
 * One set record: index, job and an OptCount int, followed by the Items array and four
 * option-related arrays sized as the class summary states.
 */
using System;

namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// Items holds 12 entries, and the option arrays hold 11 each.
    /// </summary>
    public class SetItemLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int Job { get; set; }
        [LodInt]
        public int OptCount { get; set; }
        [LodIntArray(12)]
        public int[] Items { get; set; }
        /// <summary>
        /// WearCounts, OptTypes, OptIdxs and OptLevels share one size, so each slot index exists in
        /// all four.
        /// </summary>
        [LodIntArray(11)]
        public int[] WearCounts { get; set; }
        [LodIntArray(11)]
        public int[] OptTypes { get; set; }
        [LodIntArray(11)]
        public int[] OptIdxs { get; set; }
        [LodIntArray(11)]
        public int[] OptLevels { get; set; }
    }
}
