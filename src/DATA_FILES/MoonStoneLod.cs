namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// All five arrays have no fixed length: each starts with its count.
    /// </summary>
    public class MoonStoneLod : BaseLod
    {
        [LodIntArray(0)]
        public int[] PoorStoneIndexes { get; set; }
        [LodIntArray(0)]
        public int[] AverageStoneIndexes { get; set; }
        [LodIntArray(0)]
        public int[] MoonstoneIndexes { get; set; }
        [LodIntArray(0)]
        public int[] GoodStoneIndexes { get; set; }
        [LodIntArray(0)]
        public int[] PerfectStoneIndexes { get; set; }
    }
}
