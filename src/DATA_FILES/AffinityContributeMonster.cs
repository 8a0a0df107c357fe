/*
 * One entry in AffinityLod.ContributeMonsters: an NPC index, its contribute points, and the
 * IconId, IconRow, IconCol triple that other records also carry.
 */
namespace Torvorio.DATA_FILES
{
    public class AffinityContributeMonster : BaseLod
    {
        [LodInt]
        public int NpcIdx { get; set; }
        [LodInt]
        public int ContributePoints { get; set; }
        [LodInt]
        public int IconId { get; set; }
        [LodInt]
        public int IconRow { get; set; }
        [LodInt]
        public int IconCol { get; set; }
    }
}
