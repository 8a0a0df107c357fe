/*
 * One entry in AffinityLod.RewardItems: an item index and its points.
 */
namespace Torvorio.DATA_FILES
{
    public class AffinityRewardItem : BaseLod
    {
        [LodInt]
        public int ItemIdx { get; set; }
        [LodInt]
        public int Points { get; set; }
    }
}
