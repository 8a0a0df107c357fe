/*
 * One source item and its count inside ItemExchangeLod.SourceItems.
 */
namespace Torvorio.DATA_FILES
{
    public class SourceExchangeItem : BaseLod
    {
        [LodInt]
        public int SourceItemIndex { get; set; }
        [LodInt]
        public int SourceItemCount { get; set; }
    }
}
