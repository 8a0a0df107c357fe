/*
 * One entry in AffinityLod.ContributeItems: an item index and the points it contributes.
 */
namespace Torvorio.DATA_FILES
{
    public class AffinityContributeItem : BaseLod
    {
        [LodInt]
        public int ItemIdx { get; set; }
        [LodInt]
        public int ContributePoints { get; set; }
    }
}
