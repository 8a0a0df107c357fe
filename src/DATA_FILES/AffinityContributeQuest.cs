/*
 * One entry in AffinityLod.ContributeQuests: a quest index and the points it contributes.
 */
namespace Torvorio.DATA_FILES
{
    public class AffinityContributeQuest : BaseLod
    {
        [LodInt]
        public int QuestIdx { get; set; }
        [LodInt]
        public int ContributePoints { get; set; }
    }
}
