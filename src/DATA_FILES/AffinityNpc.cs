/*
 * One entry in AffinityLod.Npcs: an NPC index, a flag and a string index.
 */
namespace Torvorio.DATA_FILES
{
    public class AffinityNpc : BaseLod
    {
        [LodInt]
        public int NpcIdx { get; set; }
        [LodInt]
        public int Flag { get; set; }
        [LodInt]
        public int StringIdx { get; set; }
    }
}
