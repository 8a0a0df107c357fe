/*
 * One exchange recipe: an index, an NPC index, and the result item and its count. A
 * SourceExchangeItem list whose LodStruct count is 0 follows.
 */
using System;
using System.Windows.Forms;

namespace Torvorio.DATA_FILES
{
    public class ItemExchangeLod : BaseLod
    {
        [LodInt]
        public int Index { get; set; }
        [LodInt]
        public int NpcIndex { get; set; }
        [LodInt]
        public int ResultItemIdx { get; set; }
        [LodInt]
        public int ResultItemCount { get; set; }
        [LodStruct(0, typeof(SourceExchangeItem))]
        public SourceExchangeItem[] SourceItems { get; set; }
    }
}
