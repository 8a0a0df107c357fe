/*
 * An option ID and level pair; RareOptionLod holds ten of them.
 */
namespace Torvorio.DATA_FILES
{
    public class OptionStruct : BaseLod
    {
        [LodInt]
        public int OptionID { get; set; }
        [LodInt]
        public int Level { get; set; }
    }
}
