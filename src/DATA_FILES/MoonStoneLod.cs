namespace Torvorio.DATA_FILES
{
    /// <summary>
    /// All five arrays have no fixed length, and their members are private, so only reflection can
    /// set them.
    /// </summary>
    public class MoonStoneLod : BaseLod
    {
        [LodIntArray(0)]
        int[] PoorStoneIndexes { get; set; }
        [LodIntArray(0)]
        int[] AverageStoneIndexes { get; set; }
        [LodIntArray(0)]
        int[] MoonstoneIndexes { get; set; }
        [LodIntArray(0)]
        int[] GoodStoneIndexes { get; set; }
        [LodIntArray(0)]
        int[] PerfectStoneIndexes { get; set; }
    }
}
