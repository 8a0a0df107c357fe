/*
 * One item line inside CatalogLod.Items: an item ID with its level, plus value, option and amount.
 */
namespace Torvorio.DATA_FILES
{
    public class CatalogItem : BaseLod
    {
        [LodInt]
        public int ItemID { get; set; }
        [LodInt]
        public int Level { get; set; }
        [LodInt]
        public int Plus { get; set; }
        [LodInt]
        public int Option { get; set; }
        [LodInt]
        public int Amount { get; set; }
    }
}
