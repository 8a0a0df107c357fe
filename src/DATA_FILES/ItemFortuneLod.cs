/*
 * One fortune entry: a skill ID and level, a string index and a probability value, all ints.
 */
namespace Torvorio.DATA_FILES
{
    public class ItemFortuneLod : BaseLod
    {
        [LodInt]
        public int SkillID { get; set; }
        [LodInt]
        public int SkillLevel { get; set; }
        [LodInt]
        public int StringIndex { get; set; }
        [LodInt]
        public int Prob { get; set; }
    }
}
